/*
 * Declares the protobuf-net message contracts for requests, answers and notifications, as plain
 * data classes with no behaviour of their own. Each class carries ProtoContract, and each public
 * field carries ProtoMember, whose number identifies the field on the wire. Messages nest inside
 * one another: EnterRoomAnswer carries RemoteRoomInfo, ServerInfo and RemotePlayer lists, and the
 * card messages reuse MJCardInfo or YDRLongCardInfo. Every class implements IExtensible. Fields a
 * class does not declare are kept in a store that is created only when needed, so they survive a
 * decode followed by a re-encode.
 */
namespace Network.Message
{
	using global::System.Collections.Generic;

	[global::ProtoBuf.ProtoContractAttribute(Name = @"AddFriendRequest")]
	public partial class AddFriendRequest : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// Holds only a uid at field 1. With uid = 300 the body is the three bytes 08 AC 02. Key
		/// byte 08 is field 1 with the varint wire type. 300 then splits into its low seven bits
		/// 0x2C with the continuation bit set (0xAC), followed by 0x02. Under protobuf-net's
		/// default zero handling a uid of 0 is not written at all, so the body is then empty.
		/// </summary>
		[global::ProtoBuf.ProtoMemberAttribute(1, Name = @"uid")]
		public int uid;
		/// <summary>
		/// Slot for unknown fields. It stays null until protobuf-net asks for it with
		/// createIfMissing set, which happens when a decoded stream contains a field number this
		/// class does not declare.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;
		/// <summary>
		/// Explicit IExtensible member that forwards to Extensible.GetExtensionObject. That call
		/// allocates a store into extensionObject only when createIfMissing is true, and otherwise
		/// returns whatever is there, possibly null. The same pattern closes every class in this
		/// namespace. Because each class is partial, another declaration can add helpers without
		/// touching these fields.
		/// </summary>
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::ProtoBuf.ProtoContractAttribute(Name = @"AlertNotify")]
	public partial class AlertNotify : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// Pairs an AlertType at field 1 with two extra payloads, a string at field 2 and an int at
		/// field 3. An absent extStr decodes as null and an absent extInt as 0, so readers must
		/// treat both as optional.
		/// </summary>
		[global::ProtoBuf.ProtoMemberAttribute(1, Name = @"alertId")]
		public AlertType alertId;
		[global::ProtoBuf.ProtoMemberAttribute(2, Name = @"extStr")]
		public string extStr;
		[global::ProtoBuf.ProtoMemberAttribute(3, Name = @"extInt")]
		public int extInt;
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::ProtoBuf.ProtoContractAttribute(Name = @"AllDismissRoomVoteInfoNotify")]
	public partial class AllDismissRoomVoteInfoNotify : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// Repeated field 1, where each DismissRoomVoteInfo is written as its own length-delimited
		/// entry with key byte 0x0A. Decoding appends entries to this list. Because of the
		/// initializer, a message with no votes yields an empty list rather than null, so callers
		/// can iterate without a null check.
		/// </summary>
		[global::ProtoBuf.ProtoMemberAttribute(1, Name = @"allResult")]
		public List<DismissRoomVoteInfo> allResult = new List<DismissRoomVoteInfo>();
		private global::ProtoBuf.IExtension extensionObject;
		/// <summary>
		/// Any vote data sent under an undeclared number lands here rather than in allResult.
		/// </summary>
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::ProtoBuf.ProtoContractAttribute(Name = @"AnswerAddFriendMAnswer")]
	public partial class AnswerAddFriendMAnswer : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// Holds the target uid, an isSuccess flag kept as an int rather than a bool, and a nested
		/// FriendData at field 3. The nested record is null after decoding whenever the sender
		/// omitted field 3, so code reading friend must check it before use.
		/// </summary>
		[global::ProtoBuf.ProtoMemberAttribute(1, Name = @"uid")]
		public int uid;
		[global::ProtoBuf.ProtoMemberAttribute(2, Name = @"isSuccess")]
		public int isSuccess;
		/// <summary>
		/// Field 3 is a length-delimited submessage with key byte 0x1A (3 &lt;&lt; 3 | 2), followed
		/// by the FriendData bytes and their length.
		/// </summary>
		[global::ProtoBuf.ProtoMemberAttribute(3, Name = @"friend")]
		public FriendData friend;
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::ProtoBuf.ProtoContractAttribute(Name = @"AnswerAddFriendNotify")]
	public partial class AnswerAddFriendNotify : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// Holds the same isSuccess and FriendData pair as AnswerAddFriendMAnswer, but at fields 1
		/// and 2 instead of 2 and 3. The two classes are therefore not wire-compatible, even though
		/// their content overlaps.
		/// </summary>
		[global::ProtoBuf.ProtoMemberAttribute(1, Name = @"isSuccess")]
		public int isSuccess;
		[global::ProtoBuf.ProtoMemberAttribute(2, Name = @"friend")]
		public FriendData friend;
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::ProtoBuf.ProtoContractAttribute(Name = @"AnswerAddFriendRequest")]
	public partial class AnswerAddFriendRequest : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// Holds the uid being answered and isAgree as an int flag. Zero is the default and is
		/// skipped on encode, so a request with isAgree = 0 produces a body holding only the uid
		/// key and value.
		/// </summary>
		[global::ProtoBuf.ProtoMemberAttribute(1, Name = @"uid")]
		public int uid;
		[global::ProtoBuf.ProtoMemberAttribute(2, Name = @"isAgree")]
		public int isAgree;
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::ProtoBuf.ProtoContractAttribute(Name = @"BattleDetailVo")]
	public partial class BattleDetailVo : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// Per-entry record: uid, name, headUrl, a money int and a nested CardDetailsInfo. It is
		/// the element type of MJSettlementNotify.battleDetailList, so a change to its numbering
		/// alters that message too.
		/// </summary>
		[global::ProtoBuf.ProtoMemberAttribute(1, Name = @"uid")]
		public int uid;
		[global::ProtoBuf.ProtoMemberAttribute(2, Name = @"name")]
		public string name;
		[global::ProtoBuf.ProtoMemberAttribute(3, Name = @"headUrl")]
		public string headUrl;
		[global::ProtoBuf.ProtoMemberAttribute(4, Name = @"money")]
		public int money;
		/// <summary>
		/// Nested message at field 5 with key byte 0x2A (5 &lt;&lt; 3 | 2). It is null when absent;
		/// when present it brings six card lists of its own.
		/// </summary>
		[global::ProtoBuf.ProtoMemberAttribute(5, Name = @"cardDetailsInfo")]
		public CardDetailsInfo cardDetailsInfo;
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::ProtoBuf.ProtoContractAttribute(Name = @"BindGameAccountNotify")]
	public partial class BindGameAccountNotify : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// Single bool at field 1. true encodes as 08 01. false equals the default and is left out,
		/// so an empty body decodes to bind == false.
		/// </summary>
		[global::ProtoBuf.ProtoMemberAttribute(1, Name = @"bind")]
		public bool bind;
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::ProtoBuf.ProtoContractAttribute(Name = @"BuyGoodsAnswer")]
	public partial class BuyGoodsAnswer : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// Single int result at field 1. The code fixes no meaning for its values, and an absent
		/// field decodes as 0.
		/// </summary>
		[global::ProtoBuf.ProtoMemberAttribute(1, Name = @"result")]
		public int result;
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::ProtoBuf.ProtoContractAttribute(Name = @"BuyGoodsRequest")]
	public partial class BuyGoodsRequest : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// Holds an item code as a string and an int count. With code "A1" and count 2, the body is
		/// 0A 02 41 31 10 02: key, length and UTF-8 bytes for the string, then key 0x10 and the
		/// varint 2.
		/// </summary>
		[global::ProtoBuf.ProtoMemberAttribute(1, Name = @"code")]
		public string code;
		[global::ProtoBuf.ProtoMemberAttribute(2, Name = @"count")]
		public int count;
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::ProtoBuf.ProtoContractAttribute(Name = @"CardDetailsInfo")]
	public partial class CardDetailsInfo : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// Holds six separate card lists at fields 1 to 6, each a repeated MJCardInfo. They all
		/// start empty, so a kind with no cards simply has a zero-length list. The lists do not
		/// share state on the wire, and entries within each list keep the order in which they
		/// arrived.
		/// </summary>
		[global::ProtoBuf.ProtoMemberAttribute(1, Name = @"holdsCardList")]
		public List<MJCardInfo> holdsCardList = new List<MJCardInfo>();
		[global::ProtoBuf.ProtoMemberAttribute(2, Name = @"pengCardList")]
		public List<MJCardInfo> pengCardList = new List<MJCardInfo>();
		[global::ProtoBuf.ProtoMemberAttribute(3, Name = @"anGangCardList")]
		public List<MJCardInfo> anGangCardList = new List<MJCardInfo>();
		[global::ProtoBuf.ProtoMemberAttribute(4, Name = @"mingGangCardList")]
		public List<MJCardInfo> mingGangCardList = new List<MJCardInfo>();
		[global::ProtoBuf.ProtoMemberAttribute(5, Name = @"baGangCardList")]
		public List<MJCardInfo> baGangCardList = new List<MJCardInfo>();
		/// <summary>
		/// Last of the six lists. A reader that walks all of them should not assume any one list is
		/// non-empty, since each can be absent independently.
		/// </summary>
		[global::ProtoBuf.ProtoMemberAttribute(6, Name = @"huCardList")]
		public List<MJCardInfo> huCardList = new List<MJCardInfo>();
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::ProtoBuf.ProtoContractAttribute(Name = @"CreateGroupAnswer")]
	public partial class CreateGroupAnswer : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// Holds a result code and a GroupBaseData. groupInfo is null whenever field 2 is absent,
		/// so it has to be checked whatever result says.
		/// </summary>
		[global::ProtoBuf.ProtoMemberAttribute(1, Name = @"result")]
		public int result;
		[global::ProtoBuf.ProtoMemberAttribute(2, Name = @"groupInfo")]
		public GroupBaseData groupInfo;
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::ProtoBuf.ProtoContractAttribute(Name = @"CreateGroupRequest")]
	public partial class CreateGroupRequest : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// Holds only the group name at field 1, as a length-prefixed UTF-8 string. A null name
		/// writes nothing.
		/// </summary>
		[global::ProtoBuf.ProtoMemberAttribute(1, Name = @"name")]
		public string name;
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::ProtoBuf.ProtoContractAttribute(Name = @"CreateRoleAnswer")]
	public partial class CreateRoleAnswer : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// The only declared member is field number 2. A uid that a peer writes under field 1 would
		/// go to the extension store instead of here, so this number has to match the other side's
		/// schema.
		/// </summary>
		[global::ProtoBuf.ProtoMemberAttribute(2, Name = @"uid")]
		public int uid;
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::ProtoBuf.ProtoContractAttribute(Name = @"CreateRoleRequest")]
	public partial class CreateRoleRequest : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// Holds two strings, userInfo and ssoType. Their content is opaque to this class, which
		/// carries only their bytes and lengths.
		/// </summary>
		[global::ProtoBuf.ProtoMemberAttribute(1, Name = @"userInfo")]
		public string userInfo;
		[global::ProtoBuf.ProtoMemberAttribute(2, Name = @"ssoType")]
		public string ssoType;
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::ProtoBuf.ProtoContractAttribute(Name = @"CreateRoomAnswer")]
	public partial class CreateRoomAnswer : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// Holds a result code, the room id, a nested RemoteRoomInfo and a needEnterRoom flag.
		/// RemoteRoomInfo also carries a roomId of its own. The two are written independently, and
		/// nothing here keeps them equal.
		/// </summary>
		[global::ProtoBuf.ProtoMemberAttribute(1, Name = @"result")]
		public int result;
		[global::ProtoBuf.ProtoMemberAttribute(2, Name = @"roomId")]
		public int roomId;
		[global::ProtoBuf.ProtoMemberAttribute(3, Name = @"roomInfo")]
		public RemoteRoomInfo roomInfo;
		/// <summary>
		/// false is the default and is not written. A body without field 4 therefore means
		/// needEnterRoom == false.
		/// </summary>
		[global::ProtoBuf.ProtoMemberAttribute(4, Name = @"needEnterRoom")]
		public bool needEnterRoom;
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::ProtoBuf.ProtoContractAttribute(Name = @"CreateRoomInfoGroupNotify")]
	public partial class CreateRoomInfoGroupNotify : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// Fields 1 to 5 have the same numbers and types as in CreateRoomRequest. At field 6 this
		/// class puts an int roomId where the request has the string gId, so the two layouts agree
		/// only through field 5.
		/// </summary>
		[global::ProtoBuf.ProtoMemberAttribute(1, Name = @"type")]
		public int type;
		[global::ProtoBuf.ProtoMemberAttribute(2, Name = @"subtype")]
		public int subtype;
		/// <summary>
		/// protobuf-net writes a List&lt;int&gt; unpacked by default, one key per element. The list
		/// [1, 2] becomes 18 01 18 02, and decoding appends each value to the list in order.
		/// </summary>
		[global::ProtoBuf.ProtoMemberAttribute(3, Name = @"playtype")]
		public List<int> playtype = new List<int>();
		[global::ProtoBuf.ProtoMemberAttribute(4, Name = @"basescore")]
		public int basescore;
		[global::ProtoBuf.ProtoMemberAttribute(5, Name = @"maxplayer")]
		public int maxplayer;
		[global::ProtoBuf.ProtoMemberAttribute(6, Name = @"roomId")]
		public int roomId;
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::ProtoBuf.ProtoContractAttribute(Name = @"CreateRoomRequest")]
	public partial class CreateRoomRequest : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// Holds the room parameters: type, subtype, a playtype list, basescore, maxplayer and a
		/// string gId. Int fields set to 0 are skipped on encode, so a receiver cannot tell an
		/// explicit 0 from an omitted value.
		/// </summary>
		[global::ProtoBuf.ProtoMemberAttribute(1, Name = @"type")]
		public int type;
		[global::ProtoBuf.ProtoMemberAttribute(2, Name = @"subtype")]
		public int subtype;
		[global::ProtoBuf.ProtoMemberAttribute(3, Name = @"playtype")]
		public List<int> playtype = new List<int>();
		[global::ProtoBuf.ProtoMemberAttribute(4, Name = @"basescore")]
		public int basescore;
		[global::ProtoBuf.ProtoMemberAttribute(5, Name = @"maxplayer")]
		public int maxplayer;
		/// <summary>
		/// Length-delimited string with key byte 0x32. A null gId means the field is not written at
		/// all.
		/// </summary>
		[global::ProtoBuf.ProtoMemberAttribute(6, Name = @"gId")]
		public string gId;
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::ProtoBuf.ProtoContractAttribute(Name = @"DeleteFriendAnswer")]
	public partial class DeleteFriendAnswer : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// Holds a single uid at field 1. Its layout is byte-for-byte that of DeleteFriendRequest,
		/// AddFriendRequest and GetFriendDataRequest, so only the type the receiver decodes into
		/// tells them apart.
		/// </summary>
		[global::ProtoBuf.ProtoMemberAttribute(1, Name = @"uid")]
		public int uid;
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::ProtoBuf.ProtoContractAttribute(Name = @"DeleteFriendRequest")]
	public partial class DeleteFriendRequest : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// A negative uid would take ten bytes here, because int fields use plain sign-extended
		/// varints rather than zigzag encoding.
		/// </summary>
		[global::ProtoBuf.ProtoMemberAttribute(1, Name = @"uid")]
		public int uid;
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::ProtoBuf.ProtoContractAttribute(Name = @"DismissRoomNotity")]
	public partial class DismissRoomNotity : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// Holds only a roomId. A roomId of 0 produces an empty body.
		/// </summary>
		[global::ProtoBuf.ProtoMemberAttribute(1, Name = @"roomId")]
		public int roomId;
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::ProtoBuf.ProtoContractAttribute(Name = @"DismissRoomVoteInfo")]
	public partial class DismissRoomVoteInfo : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// One entry per voter: a uid plus a bool result. Lists of these travel in
		/// AllDismissRoomVoteInfoNotify.allResult.
		/// </summary>
		[global::ProtoBuf.ProtoMemberAttribute(1, Name = @"uid")]
		public int uid;
		[global::ProtoBuf.ProtoMemberAttribute(2, Name = @"result")]
		public bool result;
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::ProtoBuf.ProtoContractAttribute(Name = @"DismissRoomVoteResultNotity")]
	public partial class DismissRoomVoteResultNotity : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// Single bool at field 1. An empty body decodes to false, the same as an explicit false.
		/// </summary>
		[global::ProtoBuf.ProtoMemberAttribute(1, Name = @"result")]
		public bool result;
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::ProtoBuf.ProtoContractAttribute(Name = @"DynamicVars")]
	public partial class DynamicVars : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// Holds three repeated key-value lists split by value type: bool pairs at field 1, int
		/// pairs at field 2 and string pairs at field 3. Nothing here enforces unique keys, so a
		/// duplicated key arrives as two separate entries, and the reader decides which one counts.
		/// </summary>
		[global::ProtoBuf.ProtoMemberAttribute(1, Name = @"boolVars")]
		public List<StrBoolME> boolVars = new List<StrBoolME>();
		[global::ProtoBuf.ProtoMemberAttribute(2, Name = @"intVars")]
		public List<StrIntME> intVars = new List<StrIntME>();
		[global::ProtoBuf.ProtoMemberAttribute(3, Name = @"strVars")]
		public List<StrStrME> strVars = new List<StrStrME>();
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::ProtoBuf.ProtoContractAttribute(Name = @"EnterGameHallAnswer")]
	public partial class EnterGameHallAnswer : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// Holds a LocalPlayerInfo, a failureReason string, and the waiting fields isWaiting,
		/// waitingTotal and waitingIndex. Zero or false values among these are omitted, so a
		/// missing waitingIndex reads as 0, exactly like an explicit 0.
		/// </summary>
		[global::ProtoBuf.ProtoMemberAttribute(1, Name = @"player")]
		public LocalPlayerInfo player;
		[global::ProtoBuf.ProtoMemberAttribute(2, Name = @"failureReason")]
		public string failureReason;
		[global::ProtoBuf.ProtoMemberAttribute(3, Name = @"isWaiting")]
		public bool isWaiting;
		[global::ProtoBuf.ProtoMemberAttribute(4, Name = @"waitingTotal")]
		public int waitingTotal;
		[global::ProtoBuf.ProtoMemberAttribute(5, Name = @"waitingIndex")]
		public int waitingIndex;
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::ProtoBuf.ProtoContractAttribute(Name = @"EnterGameHallRequest")]
	public partial class EnterGameHallRequest : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// Declares no fields. A new instance encodes to zero bytes, so this message is recognised
		/// only by the type the receiver decodes it as. Any fields a peer does send are kept in
		/// extensionObject.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::ProtoBuf.ProtoContractAttribute(Name = @"EnterRoomAnswer")]
	public partial class EnterRoomAnswer : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// Holds a result code, a ServerInfo under the field name severInfo, a RemoteRoomInfo, and
		/// three lists for other players, watchers and seat directions. The lists are independent.
		/// Only a matching uid value links an allPlayerDirs entry to a RemotePlayer.
		/// </summary>
		[global::ProtoBuf.ProtoMemberAttribute(1, Name = @"result")]
		public int result;
		[global::ProtoBuf.ProtoMemberAttribute(2, Name = @"severInfo")]
		public ServerInfo severInfo;
		[global::ProtoBuf.ProtoMemberAttribute(3, Name = @"roomInfo")]
		public RemoteRoomInfo roomInfo;
		/// <summary>
		/// Repeated nested messages at field 4, with key byte 0x22 per entry. Each RemotePlayer is
		/// length-prefixed, and if the field is absent the list stays as its empty initial value.
		/// </summary>
		[global::ProtoBuf.ProtoMemberAttribute(4, Name = @"otherPlayer")]
		public List<RemotePlayer> otherPlayer = new List<RemotePlayer>();
		[global::ProtoBuf.ProtoMemberAttribute(5, Name = @"watcherPlayer")]
		public List<RemotePlayer> watcherPlayer = new List<RemotePlayer>();
		/// <summary>
		/// Each PlayerRoomDirInfo entry stands alone. The list's order need not match otherPlayer's
		/// order, so entries should be paired by uid rather than by index.
		/// </summary>
		[global::ProtoBuf.ProtoMemberAttribute(6, Name = @"allPlayerDirs")]
		public List<PlayerRoomDirInfo> allPlayerDirs = new List<PlayerRoomDirInfo>();
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::ProtoBuf.ProtoContractAttribute(Name = @"EnterRoomRequest")]
	public partial class EnterRoomRequest : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// Holds roomId at field 1 and an int type at field 2. With roomId 123456, the varint takes
		/// three bytes: C0 C4 07.
		/// </summary>
		[global::ProtoBuf.ProtoMemberAttribute(1, Name = @"roomId")]
		public int roomId;
		[global::ProtoBuf.ProtoMemberAttribute(2, Name = @"type")]
		public int type;
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::ProtoBuf.ProtoContractAttribute(Name = @"EnterRoundNotify")]
	public partial class EnterRoundNotify : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// Declares no fields and, like EnterGameHallRequest, encodes to an empty body.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::ProtoBuf.ProtoContractAttribute(Name = @"FindRoleByNameAnswer")]
	public partial class FindRoleByNameAnswer : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// Repeated SearchRoleData under the field name friends, one entry per result. An answer
		/// with no entries leaves the list empty rather than null.
		/// </summary>
		[global::ProtoBuf.ProtoMemberAttribute(1, Name = @"friends")]
		public List<SearchRoleData> friends = new List<SearchRoleData>();
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::ProtoBuf.ProtoContractAttribute(Name = @"FindRoleByNameRequest")]
	public partial class FindRoleByNameRequest : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// Name to search by. A null name writes nothing, giving an empty body.
		/// </summary>
		[global::ProtoBuf.ProtoMemberAttribute(1, Name = @"name")]
		public string name;
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::ProtoBuf.ProtoContractAttribute(Name = @"FriendData")]
	public partial class FriendData : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// Five-field record: uid, name, portrait, sex and online, with sex and online as ints.
		/// GetFriendDataAnswer, SearchRoleData and the first five fields of GroupMemberData use the
		/// same numbers and types, so their bytes decode into one another.
		/// </summary>
		[global::ProtoBuf.ProtoMemberAttribute(1, Name = @"uid")]
		public int uid;
		[global::ProtoBuf.ProtoMemberAttribute(2, Name = @"name")]
		public string name;
		[global::ProtoBuf.ProtoMemberAttribute(3, Name = @"portrait")]
		public string portrait;
		[global::ProtoBuf.ProtoMemberAttribute(4, Name = @"sex")]
		public int sex;
		[global::ProtoBuf.ProtoMemberAttribute(5, Name = @"online")]
		public int online;
		/// <summary>
		/// Fields a peer adds beyond field 5 are kept here when decoding into FriendData.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::ProtoBuf.ProtoContractAttribute(Name = @"GameLoginAnswer")]
	public partial class GameLoginAnswer : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// Holds a state code, a roleId and a nowSid string. A roleId of 0 cannot be told apart
		/// from an omitted one, because zero values are not written.
		/// </summary>
		[global::ProtoBuf.ProtoMemberAttribute(1, Name = @"state")]
		public int state;
		[global::ProtoBuf.ProtoMemberAttribute(2, Name = @"roleId")]
		public int roleId;
		[global::ProtoBuf.ProtoMemberAttribute(3, Name = @"nowSid")]
		public string nowSid;
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::ProtoBuf.ProtoContractAttribute(Name = @"GameLoginRequest")]
	public partial class GameLoginRequest : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// Holds three strings: sessionId, param and ssoType. sessionId has the same string type as
		/// LoginAnswer.sessionId, so that value can be copied in without conversion.
		/// </summary>
		[global::ProtoBuf.ProtoMemberAttribute(1, Name = @"sessionId")]
		public string sessionId;
		[global::ProtoBuf.ProtoMemberAttribute(2, Name = @"param")]
		public string param;
		[global::ProtoBuf.ProtoMemberAttribute(3, Name = @"ssoType")]
		public string ssoType;
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::ProtoBuf.ProtoContractAttribute(Name = @"GamePingEcho")]
	public partial class GamePingEcho : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// Single int timestamp. Being an int, it must fit in 32 bits (at most 2,147,483,647),
		/// unlike the long time fields used elsewhere in this namespace.
		/// </summary>
		[global::ProtoBuf.ProtoMemberAttribute(1, Name = @"timestamp")]
		public int timestamp;
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::ProtoBuf.ProtoContractAttribute(Name = @"GetFriendDataAnswer")]
	public partial class GetFriendDataAnswer : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// A flat copy of FriendData's five fields instead of a nested FriendData. A
		/// GetFriendDataAnswer therefore encodes to the same bytes as a FriendData with equal
		/// values.
		/// </summary>
		[global::ProtoBuf.ProtoMemberAttribute(1, Name = @"uid")]
		public int uid;
		[global::ProtoBuf.ProtoMemberAttribute(2, Name = @"name")]
		public string name;
		[global::ProtoBuf.ProtoMemberAttribute(3, Name = @"portrait")]
		public string portrait;
		[global::ProtoBuf.ProtoMemberAttribute(4, Name = @"sex")]
		public int sex;
		[global::ProtoBuf.ProtoMemberAttribute(5, Name = @"online")]
		public int online;
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::ProtoBuf.ProtoContractAttribute(Name = @"GetFriendDataRequest")]
	public partial class GetFriendDataRequest : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// Holds the requested uid. Same bytes as DeleteFriendRequest for the same value.
		/// </summary>
		[global::ProtoBuf.ProtoMemberAttribute(1, Name = @"uid")]
		public int uid;
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::ProtoBuf.ProtoContractAttribute(Name = @"GetFriendListAnswer")]
	public partial class GetFriendListAnswer : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// Repeated FriendData at field 1, with key 0x0A per entry. An empty friend list and an
		/// absent field both decode to an empty List.
		/// </summary>
		[global::ProtoBuf.ProtoMemberAttribute(1, Name = @"listData")]
		public List<FriendData> listData = new List<FriendData>();
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::ProtoBuf.ProtoContractAttribute(Name = @"GetFriendListRequest")]
	public partial class GetFriendListRequest : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// Declares no fields and encodes to zero bytes.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::ProtoBuf.ProtoContractAttribute(Name = @"GetStrangersAnswer")]
	public partial class GetStrangersAnswer : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// Same shape as GetFriendListAnswer (repeated FriendData at field 1) under a different
		/// field name. Field names do not affect encoding, so the two are wire-identical.
		/// </summary>
		[global::ProtoBuf.ProtoMemberAttribute(1, Name = @"friends")]
		public List<FriendData> friends = new List<FriendData>();
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::ProtoBuf.ProtoContractAttribute(Name = @"GetStrangersRequest")]
	public partial class GetStrangersRequest : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// Request with no declared fields. Anything a peer adds is kept in the extension store.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::ProtoBuf.ProtoContractAttribute(Name = @"GiftToFriendAnswer")]
	public partial class GiftToFriendAnswer : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// Single int result code. An absent field decodes as 0.
		/// </summary>
		[global::ProtoBuf.ProtoMemberAttribute(1, Name = @"result")]
		public int result;
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::ProtoBuf.ProtoContractAttribute(Name = @"GiftToFriendRequset")]
	public partial class GiftToFriendRequset : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// Holds the recipient uid and a gold amount, both ints. A gold value of 0 is not written,
		/// leaving only the sendToUid key and value in the body.
		/// </summary>
		[global::ProtoBuf.ProtoMemberAttribute(1, Name = @"sendToUid")]
		public int sendToUid;
		[global::ProtoBuf.ProtoMemberAttribute(2, Name = @"gold")]
		public int gold;
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::ProtoBuf.ProtoContractAttribute(Name = @"GiftToRoleLog")]
	public partial class GiftToRoleLog : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// One log row: sender uid and name, recipient uid and name, a currencyType int, an amount
		/// and a long time. It is the element type of PlayGiftLogAnswer.logs.
		/// </summary>
		[global::ProtoBuf.ProtoMemberAttribute(1, Name = @"sendUid")]
		public int sendUid;
		[global::ProtoBuf.ProtoMemberAttribute(2, Name = @"sendRoleName")]
		public string sendRoleName;
		[global::ProtoBuf.ProtoMemberAttribute(3, Name = @"toUid")]
		public int toUid;
		[global::ProtoBuf.ProtoMemberAttribute(4, Name = @"toRoleName")]
		public string toRoleName;
		[global::ProtoBuf.ProtoMemberAttribute(5, Name = @"currencyType")]
		public int currencyType;
		[global::ProtoBuf.ProtoMemberAttribute(6, Name = @"amount")]
		public int amount;
		/// <summary>
		/// Only 64-bit field in the row, written as a varint. A value around 1.7 trillion needs 41
		/// bits and so takes six varint bytes.
		/// </summary>
		[global::ProtoBuf.ProtoMemberAttribute(7, Name = @"time")]
		public long time;
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::ProtoBuf.ProtoContractAttribute(Name = @"GroupBaseData")]
	public partial class GroupBaseData : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// Holds gid and groupName strings, a uid, a creatorid, a notice string and a count.
		/// CreateGroupAnswer, GroupInfoAnswer, GroupListAnswer and PlayerJoinGroupNotify all nest
		/// this type, so renumbering a field here changes all four on the wire.
		/// </summary>
		[global::ProtoBuf.ProtoMemberAttribute(1, Name = @"gid")]
		public string gid;
		[global::ProtoBuf.ProtoMemberAttribute(2, Name = @"groupName")]
		public string groupName;
		[global::ProtoBuf.ProtoMemberAttribute(3, Name = @"uid")]
		public int uid;
		[global::ProtoBuf.ProtoMemberAttribute(4, Name = @"creatorid")]
		public int creatorid;
		[global::ProtoBuf.ProtoMemberAttribute(5, Name = @"notice")]
		public string notice;
		/// <summary>
		/// A plain int written independently of any member list. Nothing in this class derives it
		/// or checks it.
		/// </summary>
		[global::ProtoBuf.ProtoMemberAttribute(6, Name = @"count")]
		public int count;
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::ProtoBuf.ProtoContractAttribute(Name = @"GroupInfoAnswer")]
	public partial class GroupInfoAnswer : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// Holds a GroupBaseData plus its GroupMemberData list. groupInfo.count and members.Count
		/// are written separately, and nothing here forces them to agree.
		/// </summary>
		[global::ProtoBuf.ProtoMemberAttribute(1, Name = @"groupInfo")]
		public GroupBaseData groupInfo;
		[global::ProtoBuf.ProtoMemberAttribute(2, Name = @"members")]
		public List<GroupMemberData> members = new List<GroupMemberData>();
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::ProtoBuf.ProtoContractAttribute(Name = @"GroupInfoRequest")]
	public partial class GroupInfoRequest : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// Holds an int gid at field 1. A gid of 0 yields an empty body.
		/// </summary>
		[global::ProtoBuf.ProtoMemberAttribute(1, Name = @"gid")]
		public int gid;
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::ProtoBuf.ProtoContractAttribute(Name = @"GroupListAnswer")]
	public partial class GroupListAnswer : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// Holds repeated GroupBaseData at field 1 and a separate count varint at field 2. The
		/// count is not computed from groups, so code that uses it should not assume it equals
		/// groups.Count.
		/// </summary>
		[global::ProtoBuf.ProtoMemberAttribute(1, Name = @"groups")]
		public List<GroupBaseData> groups = new List<GroupBaseData>();
		[global::ProtoBuf.ProtoMemberAttribute(2, Name = @"count")]
		public int count;
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::ProtoBuf.ProtoContractAttribute(Name = @"GroupListRequest")]
	public partial class GroupListRequest : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// Declares no fields and encodes to zero bytes.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::ProtoBuf.ProtoContractAttribute(Name = @"GroupMemberData")]
	public partial class GroupMemberData : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// Uses the FriendData layout at fields 1 to 5 and adds a long joinTime at field 6. If
		/// these bytes are decoded as FriendData, joinTime ends up in FriendData's extension store
		/// instead of being lost.
		/// </summary>
		[global::ProtoBuf.ProtoMemberAttribute(1, Name = @"uid")]
		public int uid;
		[global::ProtoBuf.ProtoMemberAttribute(2, Name = @"name")]
		public string name;
		[global::ProtoBuf.ProtoMemberAttribute(3, Name = @"portrait")]
		public string portrait;
		[global::ProtoBuf.ProtoMemberAttribute(4, Name = @"sex")]
		public int sex;
		[global::ProtoBuf.ProtoMemberAttribute(5, Name = @"online")]
		public int online;
		[global::ProtoBuf.ProtoMemberAttribute(6, Name = @"joinTime")]
		public long joinTime;
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::ProtoBuf.ProtoContractAttribute(Name = @"HoldCardsVo")]
	public partial class HoldCardsVo : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// Holds a uid and its MJCardInfo list. Each card entry is a nested message with count,
		/// index and cardColor.
		/// </summary>
		[global::ProtoBuf.ProtoMemberAttribute(1, Name = @"uid")]
		public int uid;
		[global::ProtoBuf.ProtoMemberAttribute(2, Name = @"cardInfo")]
		public List<MJCardInfo> cardInfo = new List<MJCardInfo>();
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::ProtoBuf.ProtoContractAttribute(Name = @"IntIntME")]
	public partial class IntIntME : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// Int key and int value. A list of these is an ordered sequence, not a map, so duplicate
		/// keys survive encoding and decoding.
		/// </summary>
		[global::ProtoBuf.ProtoMemberAttribute(1, Name = @"key")]
		public int key;
		[global::ProtoBuf.ProtoMemberAttribute(2, Name = @"value")]
		public int value;
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::ProtoBuf.ProtoContractAttribute(Name = @"IntStrME")]
	public partial class IntStrME : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// Int key and string value. A null value is omitted, leaving only the key.
		/// </summary>
		[global::ProtoBuf.ProtoMemberAttribute(1, Name = @"key")]
		public int key;
		[global::ProtoBuf.ProtoMemberAttribute(2, Name = @"value")]
		public string value;
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::ProtoBuf.ProtoContractAttribute(Name = @"InviteJoinGroupRequest")]
	public partial class InviteJoinGroupRequest : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// Holds a string groupid and an int uid. The group id is a string here, matching the type
		/// of GroupBaseData.gid.
		/// </summary>
		[global::ProtoBuf.ProtoMemberAttribute(1, Name = @"groupid")]
		public string groupid;
		[global::ProtoBuf.ProtoMemberAttribute(2, Name = @"uid")]
		public int uid;
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::ProtoBuf.ProtoContractAttribute(Name = @"InviteJoinGroupRequestAnswer")]
	public partial class InviteJoinGroupRequestAnswer : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// Holds a uid and a result code, both ints at fields 1 and 2.
		/// </summary>
		[global::ProtoBuf.ProtoMemberAttribute(1, Name = @"uid")]
		public int uid;
		[global::ProtoBuf.ProtoMemberAttribute(2, Name = @"result")]
		public int result;
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::ProtoBuf.ProtoContractAttribute(Name = @"KickGroupMemberNotify")]
	public partial class KickGroupMemberNotify : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// Holds only the string groupid. It has the same bytes as MemberExitGroupNotify for the
		/// same id.
		/// </summary>
		[global::ProtoBuf.ProtoMemberAttribute(1, Name = @"groupid")]
		public string groupid;
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::ProtoBuf.ProtoContractAttribute(Name = @"KickGroupMemberRequest")]
	public partial class KickGroupMemberRequest : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// Same numbers and types as InviteJoinGroupRequest (string groupid at 1, int uid at 2), so
		/// the two encode identically for equal values.
		/// </summary>
		[global::ProtoBuf.ProtoMemberAttribute(1, Name = @"groupid")]
		public string groupid;
		[global::ProtoBuf.ProtoMemberAttribute(2, Name = @"uid")]
		public int uid;
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::ProtoBuf.ProtoContractAttribute(Name = @"LocalPlayerInfo")]
	public partial class LocalPlayerInfo : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// Record with uid, name, sex, portrait, several int amounts, a long createTime, a roomId
		/// and three extra strings. The field numbers run from 1 to 14 without gaps and never
		/// exceed 15, so every key fits in one byte. For example, nimtoken at field 14 uses key
		/// 0x72 (14 &lt;&lt; 3 | 2).
		/// </summary>
		[global::ProtoBuf.ProtoMemberAttribute(1, Name = @"uid")]
		public int uid;
		[global::ProtoBuf.ProtoMemberAttribute(2, Name = @"name")]
		public string name;
		[global::ProtoBuf.ProtoMemberAttribute(3, Name = @"sex")]
		public int sex;
		[global::ProtoBuf.ProtoMemberAttribute(4, Name = @"portrait")]
		public string portrait;
		/// <summary>
		/// gold, money and roomcard are three separate ints at fields 5 to 7. Each value is written
		/// only when it is non-zero.
		/// </summary>
		[global::ProtoBuf.ProtoMemberAttribute(5, Name = @"gold")]
		public int gold;
		[global::ProtoBuf.ProtoMemberAttribute(6, Name = @"money")]
		public int money;
		[global::ProtoBuf.ProtoMemberAttribute(7, Name = @"roomcard")]
		public int roomcard;
		/// <summary>
		/// 64-bit varint. Values beyond int range need this long type.
		/// </summary>
		[global::ProtoBuf.ProtoMemberAttribute(8, Name = @"createTime")]
		public long createTime;
		/// <summary>
		/// A roomId of 0 is not written, so a decoded 0 may be either an explicit 0 or no value at
		/// all.
		/// </summary>
		[global::ProtoBuf.ProtoMemberAttribute(9, Name = @"roomId")]
		public int roomId;
		[global::ProtoBuf.ProtoMemberAttribute(10, Name = @"platAcctId")]
		public string platAcctId;
		/// <summary>
		/// commission_gold and commission_money are two more independent ints. Underscored field
		/// names have no effect on the encoding.
		/// </summary>
		[global::ProtoBuf.ProtoMemberAttribute(11, Name = @"commission_gold")]
		public int commission_gold;
		[global::ProtoBuf.ProtoMemberAttribute(12, Name = @"commission_money")]
		public int commission_money;
		[global::ProtoBuf.ProtoMemberAttribute(13, Name = @"accid")]
		public string accid;
		[global::ProtoBuf.ProtoMemberAttribute(14, Name = @"nimtoken")]
		public string nimtoken;
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::ProtoBuf.ProtoContractAttribute(Name = @"LoginAnswer")]
	public partial class LoginAnswer : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// Holds a state code, a sessionId string, an isTestAccounts bool, and the strings gameUser
		/// and extParameter. Strings that are not sent decode as null, not as empty strings.
		/// </summary>
		[global::ProtoBuf.ProtoMemberAttribute(1, Name = @"state")]
		public int state;
		[global::ProtoBuf.ProtoMemberAttribute(2, Name = @"sessionId")]
		public string sessionId;
		[global::ProtoBuf.ProtoMemberAttribute(3, Name = @"isTestAccounts")]
		public bool isTestAccounts;
		[global::ProtoBuf.ProtoMemberAttribute(4, Name = @"gameUser")]
		public string gameUser;
		[global::ProtoBuf.ProtoMemberAttribute(5, Name = @"extParameter")]
		public string extParameter;
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::ProtoBuf.ProtoContractAttribute(Name = @"LoginRequest")]
	public partial class LoginRequest : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// Holds three strings, user, password and ssoType, each written as length-prefixed UTF-8
		/// bytes under keys 0x0A, 0x12 and 0x1A.
		/// </summary>
		[global::ProtoBuf.ProtoMemberAttribute(1, Name = @"user")]
		public string user;
		[global::ProtoBuf.ProtoMemberAttribute(2, Name = @"password")]
		public string password;
		[global::ProtoBuf.ProtoMemberAttribute(3, Name = @"ssoType")]
		public string ssoType;
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::ProtoBuf.ProtoContractAttribute(Name = @"MJActivityNotify")]
	public partial class MJActivityNotify : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// Holds a uid, an int activity code, one MJCardInfo, a repeated gangCardList and an
		/// activityIndex at field 5. MJClientActivityRequest keeps its activityIndex at field 4, so
		/// the value can be copied across but the field numbers differ.
		/// </summary>
		[global::ProtoBuf.ProtoMemberAttribute(1, Name = @"uid")]
		public int uid;
		[global::ProtoBuf.ProtoMemberAttribute(2, Name = @"activity")]
		public int activity;
		[global::ProtoBuf.ProtoMemberAttribute(3, Name = @"cardInfo")]
		public MJCardInfo cardInfo;
		/// <summary>
		/// Unlike the single cardInfo at field 3, this field can carry any number of cards. With no
		/// entries it stays an empty list.
		/// </summary>
		[global::ProtoBuf.ProtoMemberAttribute(4, Name = @"gangCardList")]
		public List<MJCardInfo> gangCardList = new List<MJCardInfo>();
		[global::ProtoBuf.ProtoMemberAttribute(5, Name = @"activityIndex")]
		public int activityIndex;
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::ProtoBuf.ProtoContractAttribute(Name = @"MJBattleBillingDetailNotify")]
	public partial class MJBattleBillingDetailNotify : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// Holds a uid with a list of MJHurtVo entries at field 2.
		/// </summary>
		[global::ProtoBuf.ProtoMemberAttribute(1, Name = @"uid")]
		public int uid;
		[global::ProtoBuf.ProtoMemberAttribute(2, Name = @"hurtVoList")]
		public List<MJHurtVo> hurtVoList = new List<MJHurtVo>();
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::ProtoBuf.ProtoContractAttribute(Name = @"MJBattleBillingDetailRequest")]
	public partial class MJBattleBillingDetailRequest : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// Holds only a uid. It has the same bytes as MJBattleRecordRequest for the same value.
		/// </summary>
		[global::ProtoBuf.ProtoMemberAttribute(1, Name = @"uid")]
		public int uid;
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::ProtoBuf.ProtoContractAttribute(Name = @"MJBattleOfItem")]
	public partial class MJBattleOfItem : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// Per-entry row: uid, name, headUrl, an int deltaMoney and a bigWinner flag. A deltaMoney
		/// of -1 encodes as ten bytes, FF FF FF FF FF FF FF FF FF 01, because int uses
		/// sign-extended varints.
		/// </summary>
		[global::ProtoBuf.ProtoMemberAttribute(1, Name = @"uid")]
		public int uid;
		[global::ProtoBuf.ProtoMemberAttribute(2, Name = @"name")]
		public string name;
		[global::ProtoBuf.ProtoMemberAttribute(3, Name = @"headUrl")]
		public string headUrl;
		[global::ProtoBuf.ProtoMemberAttribute(4, Name = @"deltaMoney")]
		public int deltaMoney;
		/// <summary>
		/// false is not written, so only rows with the flag set carry field 5.
		/// </summary>
		[global::ProtoBuf.ProtoMemberAttribute(5, Name = @"bigWinner")]
		public bool bigWinner;
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::ProtoBuf.ProtoContractAttribute(Name = @"MJBattleRecordAnswer")]
	public partial class MJBattleRecordAnswer : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// Holds a uid, countHurt and the MJHurtVo list. countHurt is its own field and is not
		/// derived from the list here.
		/// </summary>
		[global::ProtoBuf.ProtoMemberAttribute(1, Name = @"uid")]
		public int uid;
		[global::ProtoBuf.ProtoMemberAttribute(2, Name = @"countHurt")]
		public int countHurt;
		[global::ProtoBuf.ProtoMemberAttribute(3, Name = @"hurtVoList")]
		public List<MJHurtVo> hurtVoList = new List<MJHurtVo>();
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::ProtoBuf.ProtoContractAttribute(Name = @"MJBattleRecordRequest")]
	public partial class MJBattleRecordRequest : global::ProtoBuf.IExtensible
	{
		[global::ProtoBuf.ProtoMemberAttribute(1, Name = @"uid")]
		public int uid;
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::ProtoBuf.ProtoContractAttribute(Name = @"MJBattleResultsNotify")]
	public partial class MJBattleResultsNotify : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// Holds a uid plus one MJBattleOfItem per entry in battleOfItem.
		/// </summary>
		[global::ProtoBuf.ProtoMemberAttribute(1, Name = @"uid")]
		public int uid;
		[global::ProtoBuf.ProtoMemberAttribute(2, Name = @"battleOfItem")]
		public List<MJBattleOfItem> battleOfItem = new List<MJBattleOfItem>();
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::ProtoBuf.ProtoContractAttribute(Name = @"MJBattleResultsRequest")]
	public partial class MJBattleResultsRequest : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// Holds roomID at field 1. The capital ID spelling used by several messages here is only a
		/// field name and does not affect encoding.
		/// </summary>
		[global::ProtoBuf.ProtoMemberAttribute(1, Name = @"roomID")]
		public int roomID;
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::ProtoBuf.ProtoContractAttribute(Name = @"MJCalculationResults")]
	public partial class MJCalculationResults : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// Holds a uid, gold and deltaGold. The two gold values are separate ints, and nothing here
		/// checks that one follows from the other. It is the element type of
		/// MJClientHurtInfoNotify.hurtsInfo.
		/// </summary>
		[global::ProtoBuf.ProtoMemberAttribute(1, Name = @"uid")]
		public int uid;
		[global::ProtoBuf.ProtoMemberAttribute(2, Name = @"gold")]
		public int gold;
		[global::ProtoBuf.ProtoMemberAttribute(3, Name = @"deltaGold")]
		public int deltaGold;
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::ProtoBuf.ProtoContractAttribute(Name = @"MJCardInfo")]
	public partial class MJCardInfo : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// Card record reused throughout the MJ messages: count, index, and a cardColor of type
		/// MJCardColor at field 3. A card with count 0 and index 0 writes neither of those two
		/// values.
		/// </summary>
		[global::ProtoBuf.ProtoMemberAttribute(1, Name = @"count")]
		public int count;
		[global::ProtoBuf.ProtoMemberAttribute(2, Name = @"index")]
		public int index;
		/// <summary>
		/// MJCardColor's numbering comes from that type's own declaration, and both peers have to
		/// agree on it.
		/// </summary>
		[global::ProtoBuf.ProtoMemberAttribute(3, Name = @"cardColor")]
		public MJCardColor cardColor;
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::ProtoBuf.ProtoContractAttribute(Name = @"MJChangeCardInfoNotify")]
	public partial class MJChangeCardInfoNotify : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// Holds only a list of changeCards at field 1.
		/// </summary>
		[global::ProtoBuf.ProtoMemberAttribute(1, Name = @"changeCards")]
		public List<MJCardInfo> changeCards = new List<MJCardInfo>();
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::ProtoBuf.ProtoContractAttribute(Name = @"MJChangeCardNotify")]
	public partial class MJChangeCardNotify : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// Holds a uid, a roomId, an MJChangeCardsWay value and the changeCards list at field 4.
		/// MJChangeCardRequest carries a list of the same name at field 3, so the numbers must not
		/// be copied between the two.
		/// </summary>
		[global::ProtoBuf.ProtoMemberAttribute(1, Name = @"uid")]
		public int uid;
		[global::ProtoBuf.ProtoMemberAttribute(2, Name = @"roomId")]
		public int roomId;
		[global::ProtoBuf.ProtoMemberAttribute(3, Name = @"changeCardsWay")]
		public MJChangeCardsWay changeCardsWay;
		[global::ProtoBuf.ProtoMemberAttribute(4, Name = @"changeCards")]
		public List<MJCardInfo> changeCards = new List<MJCardInfo>();
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::ProtoBuf.ProtoContractAttribute(Name = @"MJChangeCardRequest")]
	public partial class MJChangeCardRequest : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// Holds a uid, a roomId and changeCards at fields 1 to 3. MJChangeCardNotify puts
		/// changeCardsWay at 3 and moves the list to 4.
		/// </summary>
		[global::ProtoBuf.ProtoMemberAttribute(1, Name = @"uid")]
		public int uid;
		[global::ProtoBuf.ProtoMemberAttribute(2, Name = @"roomId")]
		public int roomId;
		[global::ProtoBuf.ProtoMemberAttribute(3, Name = @"changeCards")]
		public List<MJCardInfo> changeCards = new List<MJCardInfo>();
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::ProtoBuf.ProtoContractAttribute(Name = @"MJClientActivityNotify")]
	public partial class MJClientActivityNotify : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// Holds a uid, a uidList, an activity code, one card and cardPlayerUid. uidList is a
		/// repeated int written with one key per element, so three uids take three keys.
		/// </summary>
		[global::ProtoBuf.ProtoMemberAttribute(1, Name = @"uid")]
		public int uid;
		[global::ProtoBuf.ProtoMemberAttribute(2, Name = @"uidList")]
		public List<int> uidList = new List<int>();
		[global::ProtoBuf.ProtoMemberAttribute(3, Name = @"activity")]
		public int activity;
		/// <summary>
		/// Nested MJCardInfo at field 4. It is null when absent, so code reading card must check
		/// it.
		/// </summary>
		[global::ProtoBuf.ProtoMemberAttribute(4, Name = @"card")]
		public MJCardInfo card;
		[global::ProtoBuf.ProtoMemberAttribute(5, Name = @"cardPlayerUid")]
		public int cardPlayerUid;
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::ProtoBuf.ProtoContractAttribute(Name = @"MJClientActivityRequest")]
	public partial class MJClientActivityRequest : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// Holds a uid, an activity code, a gangCard and activityIndex. gangCard is null when field
		/// 3 is not sent.
		/// </summary>
		[global::ProtoBuf.ProtoMemberAttribute(1, Name = @"uid")]
		public int uid;
		[global::ProtoBuf.ProtoMemberAttribute(2, Name = @"activity")]
		public int activity;
		[global::ProtoBuf.ProtoMemberAttribute(3, Name = @"gangCard")]
		public MJCardInfo gangCard;
		[global::ProtoBuf.ProtoMemberAttribute(4, Name = @"activityIndex")]
		public int activityIndex;
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::ProtoBuf.ProtoContractAttribute(Name = @"MJClientHurtInfoNotify")]
	public partial class MJClientHurtInfoNotify : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// Holds only a list of MJCalculationResults at field 1.
		/// </summary>
		[global::ProtoBuf.ProtoMemberAttribute(1, Name = @"hurtsInfo")]
		public List<MJCalculationResults> hurtsInfo = new List<MJCalculationResults>();
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::ProtoBuf.ProtoContractAttribute(Name = @"MJCurrenyType")]
	public partial class MJCurrenyType : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// Holds three int amounts: gold, money and integral at fields 1 to 3.
		/// </summary>
		[global::ProtoBuf.ProtoMemberAttribute(1, Name = @"gold")]
		public int gold;
		[global::ProtoBuf.ProtoMemberAttribute(2, Name = @"money")]
		public int money;
		[global::ProtoBuf.ProtoMemberAttribute(3, Name = @"integral")]
		public int integral;
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::ProtoBuf.ProtoContractAttribute(Name = @"MJHoldCardsNotify")]
	public partial class MJHoldCardsNotify : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// Holds the own cards as a full MJCardInfo list, the other hands as MJOtherPlayerCards
		/// entries, a count int list and a bossUid. MJOtherPlayerCards holds only a uid and
		/// holdCardSize, so other hands travel as sizes, not as cards.
		/// </summary>
		[global::ProtoBuf.ProtoMemberAttribute(1, Name = @"cardInfoList")]
		public List<MJCardInfo> cardInfoList = new List<MJCardInfo>();
		[global::ProtoBuf.ProtoMemberAttribute(2, Name = @"mjOtherPlayerCardList")]
		public List<MJOtherPlayerCards> mjOtherPlayerCardList = new List<MJOtherPlayerCards>();
		/// <summary>
		/// A List&lt;int&gt; named count. It is repeated, unlike the scalar count inside
		/// MJCardInfo, and starts empty.
		/// </summary>
		[global::ProtoBuf.ProtoMemberAttribute(3, Name = @"count")]
		public List<int> count = new List<int>();
		[global::ProtoBuf.ProtoMemberAttribute(4, Name = @"bossUid")]
		public int bossUid;
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::ProtoBuf.ProtoContractAttribute(Name = @"MJHuInfo")]
	public partial class MJHuInfo : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// Holds a card, an MJHuPosition value and an int activityType. It is the element type of
		/// MJPlayerScenesInfo.mjHuList.
		/// </summary>
		[global::ProtoBuf.ProtoMemberAttribute(1, Name = @"hu")]
		public MJCardInfo hu;
		[global::ProtoBuf.ProtoMemberAttribute(2, Name = @"huPosition")]
		public MJHuPosition huPosition;
		[global::ProtoBuf.ProtoMemberAttribute(3, Name = @"activityType")]
		public int activityType;
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::ProtoBuf.ProtoContractAttribute(Name = @"MJHurtVo")]
	public partial class MJHurtVo : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// Holds the ints action, fan and money plus a repeated uids list, so one entry can refer
		/// to several uids at once.
		/// </summary>
		[global::ProtoBuf.ProtoMemberAttribute(1, Name = @"action")]
		public int action;
		[global::ProtoBuf.ProtoMemberAttribute(2, Name = @"fan")]
		public int fan;
		[global::ProtoBuf.ProtoMemberAttribute(3, Name = @"money")]
		public int money;
		[global::ProtoBuf.ProtoMemberAttribute(4, Name = @"uids")]
		public List<int> uids = new List<int>();
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::ProtoBuf.ProtoContractAttribute(Name = @"MJOtherPlayerCards")]
	public partial class MJOtherPlayerCards : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// Holds a uid and holdCardSize. YDROtherPlayerCards has the same numbers and types.
		/// </summary>
		[global::ProtoBuf.ProtoMemberAttribute(1, Name = @"uid")]
		public int uid;
		[global::ProtoBuf.ProtoMemberAttribute(2, Name = @"holdCardSize")]
		public int holdCardSize;
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::ProtoBuf.ProtoContractAttribute(Name = @"MJOutCardActivityRequest")]
	public partial class MJOutCardActivityRequest : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// Holds uid at field 1 and outCard at field 3, with no field 2 declared. The out card is a
		/// nested MJCardInfo with key byte 0x1A.
		/// </summary>
		[global::ProtoBuf.ProtoMemberAttribute(1, Name = @"uid")]
		public int uid;
		[global::ProtoBuf.ProtoMemberAttribute(3, Name = @"outCard")]
		public MJCardInfo outCard;
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::ProtoBuf.ProtoContractAttribute(Name = @"MJPlayerGameStatus")]
	public partial class MJPlayerGameStatus : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// Holds a uid and an MJPlayerStatus. MJStatusNotify declares the same two fields with the
		/// same numbers, so the bytes are interchangeable.
		/// </summary>
		[global::ProtoBuf.ProtoMemberAttribute(1, Name = @"uid")]
		public int uid;
		[global::ProtoBuf.ProtoMemberAttribute(2, Name = @"status")]
		public MJPlayerStatus status;
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::ProtoBuf.ProtoContractAttribute(Name = @"MJPlayerLoseNotify")]
	public partial class MJPlayerLoseNotify : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// Holds only a uid. An empty body decodes to uid 0.
		/// </summary>
		[global::ProtoBuf.ProtoMemberAttribute(1, Name = @"uid")]
		public int uid;
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::ProtoBuf.ProtoContractAttribute(Name = @"MJPlayerOperableCard")]
	public partial class MJPlayerOperableCard : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// Holds a uid plus operableCard, an MJCardInfo. It is nested in MJScenesInfoNotify at
		/// field 2.
		/// </summary>
		[global::ProtoBuf.ProtoMemberAttribute(1, Name = @"uid")]
		public int uid;
		[global::ProtoBuf.ProtoMemberAttribute(2, Name = @"operableCard")]
		public MJCardInfo operableCard;
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::ProtoBuf.ProtoContractAttribute(Name = @"MJPlayerQueInfo")]
	public partial class MJPlayerQueInfo : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// Holds a uid with an MJCardColor. Lists of these appear in MJScenesInfoNotify.queInfos
		/// and MJSureQueNotify.queInfos.
		/// </summary>
		[global::ProtoBuf.ProtoMemberAttribute(1, Name = @"uid")]
		public int uid;
		[global::ProtoBuf.ProtoMemberAttribute(2, Name = @"cardColor")]
		public MJCardColor cardColor;
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::ProtoBuf.ProtoContractAttribute(Name = @"MJPlayerScenesInfo")]
	public partial class MJPlayerScenesInfo : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// Holds a uid at field 1, then fields 3 to 8: four MJRecoverCardsInfoVo lists, an MJHuInfo
		/// list and a plain MJCardInfo list. No field 2 is declared, so a field-2 value from a peer
		/// would end up in the extension store.
		/// </summary>
		[global::ProtoBuf.ProtoMemberAttribute(1, Name = @"uid")]
		public int uid;
		[global::ProtoBuf.ProtoMemberAttribute(3, Name = @"mjPengList")]
		public List<MJRecoverCardsInfoVo> mjPengList = new List<MJRecoverCardsInfoVo>();
		[global::ProtoBuf.ProtoMemberAttribute(4, Name = @"mjMingGangList")]
		public List<MJRecoverCardsInfoVo> mjMingGangList = new List<MJRecoverCardsInfoVo>();
		[global::ProtoBuf.ProtoMemberAttribute(5, Name = @"mjAnGangList")]
		public List<MJRecoverCardsInfoVo> mjAnGangList = new List<MJRecoverCardsInfoVo>();
		[global::ProtoBuf.ProtoMemberAttribute(6, Name = @"mjBaGangList")]
		public List<MJRecoverCardsInfoVo> mjBaGangList = new List<MJRecoverCardsInfoVo>();
		/// <summary>
		/// Unlike the four lists above, each entry here is an MJHuInfo, which adds a position and
		/// an activityType to the card.
		/// </summary>
		[global::ProtoBuf.ProtoMemberAttribute(7, Name = @"mjHuList")]
		public List<MJHuInfo> mjHuList = new List<MJHuInfo>();
		[global::ProtoBuf.ProtoMemberAttribute(8, Name = @"mjOutCardList")]
		public List<MJCardInfo> mjOutCardList = new List<MJCardInfo>();
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::ProtoBuf.ProtoContractAttribute(Name = @"MJReadyAllInfoNotify")]
	public partial class MJReadyAllInfoNotify : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// Holds a status list plus crrentJu and maxJu at fields 2 and 3, the same numbers
		/// MJSyncCrrentJuNotify uses for those values. Nothing here checks that crrentJu does not
		/// exceed maxJu.
		/// </summary>
		[global::ProtoBuf.ProtoMemberAttribute(1, Name = @"mjPlayerGameStatusList")]
		public List<MJPlayerGameStatus> mjPlayerGameStatusList = new List<MJPlayerGameStatus>();
		[global::ProtoBuf.ProtoMemberAttribute(2, Name = @"crrentJu")]
		public int crrentJu;
		[global::ProtoBuf.ProtoMemberAttribute(3, Name = @"maxJu")]
		public int maxJu;
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::ProtoBuf.ProtoContractAttribute(Name = @"MJReadyRequest")]
	public partial class MJReadyRequest : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// Holds a uid and roomID. YDRReadyRequest is identical on the wire.
		/// </summary>
		[global::ProtoBuf.ProtoMemberAttribute(1, Name = @"uid")]
		public int uid;
		[global::ProtoBuf.ProtoMemberAttribute(2, Name = @"roomID")]
		public int roomID;
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::ProtoBuf.ProtoContractAttribute(Name = @"MJRecoverCardsInfoVo")]
	public partial class MJRecoverCardsInfoVo : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// Holds a uid plus one MJCardInfo. It is the element type of the four recover lists in
		/// MJPlayerScenesInfo.
		/// </summary>
		[global::ProtoBuf.ProtoMemberAttribute(1, Name = @"uid")]
		public int uid;
		[global::ProtoBuf.ProtoMemberAttribute(2, Name = @"card")]
		public MJCardInfo card;
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::ProtoBuf.ProtoContractAttribute(Name = @"MJScenesInfoNotify")]
	public partial class MJScenesInfoNotify : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// Holds a per-uid MJPlayerScenesInfo list, an operable-card entry, a long passTime, the
		/// que infos, operablePlayerUid and clickOutCard. operablePlayerUid and
		/// mjPlayerOperableCard.uid are separate fields, and both can be set.
		/// </summary>
		[global::ProtoBuf.ProtoMemberAttribute(1, Name = @"mjPlayerScenesInfos")]
		public List<MJPlayerScenesInfo> mjPlayerScenesInfos = new List<MJPlayerScenesInfo>();
		[global::ProtoBuf.ProtoMemberAttribute(2, Name = @"mjPlayerOperableCard")]
		public MJPlayerOperableCard mjPlayerOperableCard;
		/// <summary>
		/// Long varint. A passTime of 0 is not written.
		/// </summary>
		[global::ProtoBuf.ProtoMemberAttribute(3, Name = @"passTime")]
		public long passTime;
		[global::ProtoBuf.ProtoMemberAttribute(4, Name = @"queInfos")]
		public List<MJPlayerQueInfo> queInfos = new List<MJPlayerQueInfo>();
		[global::ProtoBuf.ProtoMemberAttribute(5, Name = @"operablePlayerUid")]
		public int operablePlayerUid;
		[global::ProtoBuf.ProtoMemberAttribute(6, Name = @"clickOutCard")]
		public bool clickOutCard;
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::ProtoBuf.ProtoContractAttribute(Name = @"MJSettlementNotify")]
	public partial class MJSettlementNotify : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// Holds a roomID, a long battleCastTime, an isLastJu flag and one BattleDetailVo per
		/// entry. Each BattleDetailVo nests a CardDetailsInfo, so one message can carry six card
		/// lists per entry.
		/// </summary>
		[global::ProtoBuf.ProtoMemberAttribute(1, Name = @"roomID")]
		public int roomID;
		[global::ProtoBuf.ProtoMemberAttribute(2, Name = @"battleCastTime")]
		public long battleCastTime;
		[global::ProtoBuf.ProtoMemberAttribute(3, Name = @"isLastJu")]
		public bool isLastJu;
		[global::ProtoBuf.ProtoMemberAttribute(4, Name = @"battleDetailList")]
		public List<BattleDetailVo> battleDetailList = new List<BattleDetailVo>();
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::ProtoBuf.ProtoContractAttribute(Name = @"MJStatusNotify")]
	public partial class MJStatusNotify : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// Same field layout as MJPlayerGameStatus: a uid at 1 and an MJPlayerStatus at 2.
		/// </summary>
		[global::ProtoBuf.ProtoMemberAttribute(1, Name = @"uid")]
		public int uid;
		[global::ProtoBuf.ProtoMemberAttribute(2, Name = @"status")]
		public MJPlayerStatus status;
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::ProtoBuf.ProtoContractAttribute(Name = @"MJSureQueInfoNotify")]
	public partial class MJSureQueInfoNotify : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// Holds a single MJCardColor at field 1.
		/// </summary>
		[global::ProtoBuf.ProtoMemberAttribute(1, Name = @"cardColor")]
		public MJCardColor cardColor;
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::ProtoBuf.ProtoContractAttribute(Name = @"MJSureQueNotify")]
	public partial class MJSureQueNotify : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// Holds only a list of MJPlayerQueInfo.
		/// </summary>
		[global::ProtoBuf.ProtoMemberAttribute(1, Name = @"queInfos")]
		public List<MJPlayerQueInfo> queInfos = new List<MJPlayerQueInfo>();
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::ProtoBuf.ProtoContractAttribute(Name = @"MJSureQueRequest")]
	public partial class MJSureQueRequest : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// Holds a uid, a roomId and an MJCardColor. Its field 3 has the same type as
		/// MJPlayerQueInfo.cardColor, which sits at field 2 there.
		/// </summary>
		[global::ProtoBuf.ProtoMemberAttribute(1, Name = @"uid")]
		public int uid;
		[global::ProtoBuf.ProtoMemberAttribute(2, Name = @"roomId")]
		public int roomId;
		[global::ProtoBuf.ProtoMemberAttribute(3, Name = @"cardColor")]
		public MJCardColor cardColor;
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::ProtoBuf.ProtoContractAttribute(Name = @"MJSyncCardNumberNotify")]
	public partial class MJSyncCardNumberNotify : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// Holds a roomID and lastCardNumber, the same layout as YDRSyncCardNumberNotify. A
		/// lastCardNumber of 0 is omitted and reads back as 0.
		/// </summary>
		[global::ProtoBuf.ProtoMemberAttribute(1, Name = @"roomID")]
		public int roomID;
		[global::ProtoBuf.ProtoMemberAttribute(2, Name = @"lastCardNumber")]
		public int lastCardNumber;
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::ProtoBuf.ProtoContractAttribute(Name = @"MJSyncCrrentJuNotify")]
	public partial class MJSyncCrrentJuNotify : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// Holds roomID, crrentJu and maxJu. With roomID 5, crrentJu 2 and maxJu 8 the body is 08
		/// 05 10 02 18 08.
		/// </summary>
		[global::ProtoBuf.ProtoMemberAttribute(1, Name = @"roomID")]
		public int roomID;
		[global::ProtoBuf.ProtoMemberAttribute(2, Name = @"crrentJu")]
		public int crrentJu;
		[global::ProtoBuf.ProtoMemberAttribute(3, Name = @"maxJu")]
		public int maxJu;
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::ProtoBuf.ProtoContractAttribute(Name = @"MJSyncRoomStatusNotify")]
	public partial class MJSyncRoomStatusNotify : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// Holds a roomID and an MJRoomStatus value.
		/// </summary>
		[global::ProtoBuf.ProtoMemberAttribute(1, Name = @"roomID")]
		public int roomID;
		[global::ProtoBuf.ProtoMemberAttribute(2, Name = @"roomStatus")]
		public MJRoomStatus roomStatus;
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::ProtoBuf.ProtoContractAttribute(Name = @"MemberExitGroupNotify")]
	public partial class MemberExitGroupNotify : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// Holds only the string groupid. It has the same bytes as MemberExitGroupRequest and
		/// KickGroupMemberNotify for the same id.
		/// </summary>
		[global::ProtoBuf.ProtoMemberAttribute(1, Name = @"groupid")]
		public string groupid;
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::ProtoBuf.ProtoContractAttribute(Name = @"MemberExitGroupRequest")]
	public partial class MemberExitGroupRequest : global::ProtoBuf.IExtensible
	{
		[global::ProtoBuf.ProtoMemberAttribute(1, Name = @"groupid")]
		public string groupid;
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::ProtoBuf.ProtoContractAttribute(Name = @"ModifyAttribAnswer")]
	public partial class ModifyAttribAnswer : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// Holds a uid, an AtrribType and a long data value. Because data is 64-bit, one field can
		/// carry int-sized and larger values alike.
		/// </summary>
		[global::ProtoBuf.ProtoMemberAttribute(1, Name = @"uid")]
		public int uid;
		[global::ProtoBuf.ProtoMemberAttribute(2, Name = @"type")]
		public AtrribType type;
		[global::ProtoBuf.ProtoMemberAttribute(3, Name = @"data")]
		public long data;
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::ProtoBuf.ProtoContractAttribute(Name = @"NewMemberJoinGroupNotify")]
	public partial class NewMemberJoinGroupNotify : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// Holds a string groupid and a nested GroupMemberData. member is null if field 2 is
		/// absent.
		/// </summary>
		[global::ProtoBuf.ProtoMemberAttribute(1, Name = @"groupid")]
		public string groupid;
		[global::ProtoBuf.ProtoMemberAttribute(2, Name = @"member")]
		public GroupMemberData member;
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::ProtoBuf.ProtoContractAttribute(Name = @"NimAddFriendAnswer")]
	public partial class NimAddFriendAnswer : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// Holds two ints, result and nim_result. Every Nim answer class here has this exact
		/// layout, so the bytes alone do not show which operation they belong to.
		/// </summary>
		[global::ProtoBuf.ProtoMemberAttribute(1, Name = @"result")]
		public int result;
		[global::ProtoBuf.ProtoMemberAttribute(2, Name = @"nim_result")]
		public int nim_result;
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::ProtoBuf.ProtoContractAttribute(Name = @"NimAgreeAddFriendRequest")]
	public partial class NimAgreeAddFriendRequest : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// Holds only a uid at field 1.
		/// </summary>
		[global::ProtoBuf.ProtoMemberAttribute(1, Name = @"uid")]
		public int uid;
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::ProtoBuf.ProtoContractAttribute(Name = @"NimCreateTeamAnswer")]
	public partial class NimCreateTeamAnswer : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// Same two-int layout as NimAddFriendAnswer.
		/// </summary>
		[global::ProtoBuf.ProtoMemberAttribute(1, Name = @"result")]
		public int result;
		[global::ProtoBuf.ProtoMemberAttribute(2, Name = @"nim_result")]
		public int nim_result;
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::ProtoBuf.ProtoContractAttribute(Name = @"NimCreateTeamRequest")]
	public partial class NimCreateTeamRequest : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// Holds tname at field number 2, with no field 1 declared.
		/// </summary>
		[global::ProtoBuf.ProtoMemberAttribute(2, Name = @"tname")]
		public string tname;
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::ProtoBuf.ProtoContractAttribute(Name = @"NimDelFriendAnswer")]
	public partial class NimDelFriendAnswer : global::ProtoBuf.IExtensible
	{
		[global::ProtoBuf.ProtoMemberAttribute(1, Name = @"result")]
		public int result;
		[global::ProtoBuf.ProtoMemberAttribute(2, Name = @"nim_result")]
		public int nim_result;
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::ProtoBuf.ProtoContractAttribute(Name = @"NimDelFriendRequest")]
	public partial class NimDelFriendRequest : global::ProtoBuf.IExtensible
	{
		[global::ProtoBuf.ProtoMemberAttribute(1, Name = @"uid")]
		public int uid;
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::ProtoBuf.ProtoContractAttribute(Name = @"NimInviteTeamAnswer")]
	public partial class NimInviteTeamAnswer : global::ProtoBuf.IExtensible
	{
		[global::ProtoBuf.ProtoMemberAttribute(1, Name = @"result")]
		public int result;
		[global::ProtoBuf.ProtoMemberAttribute(2, Name = @"nim_result")]
		public int nim_result;
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::ProtoBuf.ProtoContractAttribute(Name = @"NimInviteTeamRequest")]
	public partial class NimInviteTeamRequest : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// Holds a repeated uid list at field 1 and a string gid. Three uids are written as three
		/// separate 0x08 keys, one per value.
		/// </summary>
		[global::ProtoBuf.ProtoMemberAttribute(1, Name = @"uid")]
		public List<int> uid = new List<int>();
		[global::ProtoBuf.ProtoMemberAttribute(2, Name = @"gid")]
		public string gid;
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::ProtoBuf.ProtoContractAttribute(Name = @"NimKickMemeberAnswer")]
	public partial class NimKickMemeberAnswer : global::ProtoBuf.IExtensible
	{
		[global::ProtoBuf.ProtoMemberAttribute(1, Name = @"result")]
		public int result;
		[global::ProtoBuf.ProtoMemberAttribute(2, Name = @"nim_result")]
		public int nim_result;
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::ProtoBuf.ProtoContractAttribute(Name = @"NimKickMemeberRequest")]
	public partial class NimKickMemeberRequest : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// Holds a single int uid and a string gid. The invite request uses the same number 1 for a
		/// whole list of uids.
		/// </summary>
		[global::ProtoBuf.ProtoMemberAttribute(1, Name = @"uid")]
		public int uid;
		[global::ProtoBuf.ProtoMemberAttribute(2, Name = @"gid")]
		public string gid;
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::ProtoBuf.ProtoContractAttribute(Name = @"NimleaveTeamAnswer")]
	public partial class NimleaveTeamAnswer : global::ProtoBuf.IExtensible
	{
		[global::ProtoBuf.ProtoMemberAttribute(1, Name = @"result")]
		public int result;
		[global::ProtoBuf.ProtoMemberAttribute(2, Name = @"nim_result")]
		public int nim_result;
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::ProtoBuf.ProtoContractAttribute(Name = @"NimleaveTeamRequest")]
	public partial class NimleaveTeamRequest : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// Holds only the string gid.
		/// </summary>
		[global::ProtoBuf.ProtoMemberAttribute(1, Name = @"gid")]
		public string gid;
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::ProtoBuf.ProtoContractAttribute(Name = @"PlayGameLog")]
	public partial class PlayGameLog : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// One log row: uid, an int gid, roomid, gname, score, a long time, and the ints gameType
		/// and gameSubType. It is the element type of PlayGameLogAnswer.logs.
		/// </summary>
		[global::ProtoBuf.ProtoMemberAttribute(1, Name = @"uid")]
		public int uid;
		[global::ProtoBuf.ProtoMemberAttribute(2, Name = @"gid")]
		public int gid;
		[global::ProtoBuf.ProtoMemberAttribute(3, Name = @"roomid")]
		public int roomid;
		[global::ProtoBuf.ProtoMemberAttribute(4, Name = @"gname")]
		public string gname;
		[global::ProtoBuf.ProtoMemberAttribute(6, Name = @"score")]
		public int score;
		[global::ProtoBuf.ProtoMemberAttribute(6, Name = @"time")]
		public long time;
		[global::ProtoBuf.ProtoMemberAttribute(7, Name = @"gameType")]
		public int gameType;
		[global::ProtoBuf.ProtoMemberAttribute(8, Name = @"gameSubType")]
		public int gameSubType;
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::ProtoBuf.ProtoContractAttribute(Name = @"PlayGameLogAnswer")]
	public partial class PlayGameLogAnswer : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// Holds only a list of PlayGameLog rows. It stays empty when none arrive.
		/// </summary>
		[global::ProtoBuf.ProtoMemberAttribute(1, Name = @"logs")]
		public List<PlayGameLog> logs = new List<PlayGameLog>();
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::ProtoBuf.ProtoContractAttribute(Name = @"PlayGameLogRequest")]
	public partial class PlayGameLogRequest : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// Declares no fields and encodes to zero bytes.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::ProtoBuf.ProtoContractAttribute(Name = @"PlayGiftLogAnswer")]
	public partial class PlayGiftLogAnswer : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// Holds a type int and a GiftToRoleLog list. PlayerGiftLogRequest also carries a type int
		/// at field 1.
		/// </summary>
		[global::ProtoBuf.ProtoMemberAttribute(1, Name = @"type")]
		public int type;
		[global::ProtoBuf.ProtoMemberAttribute(2, Name = @"logs")]
		public List<GiftToRoleLog> logs = new List<GiftToRoleLog>();
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::ProtoBuf.ProtoContractAttribute(Name = @"PlayerDismissRoomAnswer")]
	public partial class PlayerDismissRoomAnswer : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// Holds a single result code.
		/// </summary>
		[global::ProtoBuf.ProtoMemberAttribute(1, Name = @"result")]
		public int result;
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::ProtoBuf.ProtoContractAttribute(Name = @"PlayerDismissRoomNotity")]
	public partial class PlayerDismissRoomNotity : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// Holds only a uid.
		/// </summary>
		[global::ProtoBuf.ProtoMemberAttribute(1, Name = @"uid")]
		public int uid;
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::ProtoBuf.ProtoContractAttribute(Name = @"PlayerDismissRoomReplyNotity")]
	public partial class PlayerDismissRoomReplyNotity : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// Holds a bool result and an int uid.
		/// </summary>
		[global::ProtoBuf.ProtoMemberAttribute(2, Name = @"result")]
		public bool result;
		[global::ProtoBuf.ProtoMemberAttribute(2, Name = @"uid")]
		public int uid;
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::ProtoBuf.ProtoContractAttribute(Name = @"PlayerDismissRoomReplyRequest")]
	public partial class PlayerDismissRoomReplyRequest : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// Single bool result. Sending false produces the same zero-byte body as sending nothing.
		/// </summary>
		[global::ProtoBuf.ProtoMemberAttribute(1, Name = @"result")]
		public bool result;
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::ProtoBuf.ProtoContractAttribute(Name = @"PlayerDismissRoomRequest")]
	public partial class PlayerDismissRoomRequest : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// Declares no fields.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::ProtoBuf.ProtoContractAttribute(Name = @"PlayerEnterRoomNotity")]
	public partial class PlayerEnterRoomNotity : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// Holds a type, a nested RemotePlayer and a dir int. The player object is null when field
		/// 2 is missing.
		/// </summary>
		[global::ProtoBuf.ProtoMemberAttribute(1, Name = @"type")]
		public int type;
		[global::ProtoBuf.ProtoMemberAttribute(2, Name = @"player")]
		public RemotePlayer player;
		[global::ProtoBuf.ProtoMemberAttribute(3, Name = @"dir")]
		public int dir;
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::ProtoBuf.ProtoContractAttribute(Name = @"PlayerExitRoomNotity")]
	public partial class PlayerExitRoomNotity : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// Holds a type, a uid and an isTrueLeave flag. false is the default and is not written.
		/// </summary>
		[global::ProtoBuf.ProtoMemberAttribute(1, Name = @"type")]
		public int type;
		[global::ProtoBuf.ProtoMemberAttribute(2, Name = @"uid")]
		public int uid;
		[global::ProtoBuf.ProtoMemberAttribute(3, Name = @"isTrueLeave")]
		public bool isTrueLeave;
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::ProtoBuf.ProtoContractAttribute(Name = @"PlayerExitRoomRequest")]
	public partial class PlayerExitRoomRequest : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// Declares no fields and encodes to zero bytes.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::ProtoBuf.ProtoContractAttribute(Name = @"PlayerGiftLogRequest")]
	public partial class PlayerGiftLogRequest : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// Holds a single type int at field 1.
		/// </summary>
		[global::ProtoBuf.ProtoMemberAttribute(1, Name = @"type")]
		public int type;
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::ProtoBuf.ProtoContractAttribute(Name = @"PlayerJoinGroupNotify")]
	public partial class PlayerJoinGroupNotify : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// Holds only a nested GroupBaseData.
		/// </summary>
		[global::ProtoBuf.ProtoMemberAttribute(1, Name = @"groupInfo")]
		public GroupBaseData groupInfo;
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::ProtoBuf.ProtoContractAttribute(Name = @"PlayerRoomDirInfo")]
	public partial class PlayerRoomDirInfo : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// Pairs a direction int with a uid. It is the element type of
		/// EnterRoomAnswer.allPlayerDirs.
		/// </summary>
		[global::ProtoBuf.ProtoMemberAttribute(2, Name = @"direction")]
		public int direction;
		[global::ProtoBuf.ProtoMemberAttribute(2, Name = @"uid")]
		public int uid;
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::ProtoBuf.ProtoContractAttribute(Name = @"QuickMessageNotify")]
	public partial class QuickMessageNotify : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// Holds msgId and uid ints. SendQuickMessageRequest carries only the msgId.
		/// </summary>
		[global::ProtoBuf.ProtoMemberAttribute(2, Name = @"msgId")]
		public int msgId;
		[global::ProtoBuf.ProtoMemberAttribute(2, Name = @"uid")]
		public int uid;
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::ProtoBuf.ProtoContractAttribute(Name = @"RemotePlayer")]
	public partial class RemotePlayer : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// Record with uid, name, sex, portrait, gold, money, an online bool and roomcard. Unlike
		/// FriendData, online is a bool here and sex comes before portrait, so the two records are
		/// not interchangeable.
		/// </summary>
		[global::ProtoBuf.ProtoMemberAttribute(1, Name = @"uid")]
		public int uid;
		[global::ProtoBuf.ProtoMemberAttribute(2, Name = @"name")]
		public string name;
		[global::ProtoBuf.ProtoMemberAttribute(3, Name = @"sex")]
		public int sex;
		[global::ProtoBuf.ProtoMemberAttribute(4, Name = @"portrait")]
		public string portrait;
		[global::ProtoBuf.ProtoMemberAttribute(6, Name = @"gold")]
		public int gold;
		[global::ProtoBuf.ProtoMemberAttribute(7, Name = @"money")]
		public int money;
		[global::ProtoBuf.ProtoMemberAttribute(8, Name = @"online")]
		public bool online;
		[global::ProtoBuf.ProtoMemberAttribute(8, Name = @"roomcard")]
		public int roomcard;
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::ProtoBuf.ProtoContractAttribute(Name = @"RemotePlayerExitGroupNotify")]
	public partial class RemotePlayerExitGroupNotify : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// Holds a string groupid, a uid and a name.
		/// </summary>
		[global::ProtoBuf.ProtoMemberAttribute(1, Name = @"groupid")]
		public string groupid;
		[global::ProtoBuf.ProtoMemberAttribute(2, Name = @"uid")]
		public int uid;
		[global::ProtoBuf.ProtoMemberAttribute(3, Name = @"name")]
		public string name;
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::ProtoBuf.ProtoContractAttribute(Name = @"RemoteRoomInfo")]
	public partial class RemoteRoomInfo : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// Holds roomId, gameSubType, gameType, a playType list, basescore, maxplayer, extId, the
		/// long values createTime and destroyTime, and extStrId. It is nested in both
		/// CreateRoomAnswer and EnterRoomAnswer.
		/// </summary>
		[global::ProtoBuf.ProtoMemberAttribute(1, Name = @"roomId")]
		public int roomId;
		[global::ProtoBuf.ProtoMemberAttribute(3, Name = @"gameSubType")]
		public int gameSubType;
		[global::ProtoBuf.ProtoMemberAttribute(3, Name = @"gameType")]
		public int gameType;
		/// <summary>
		/// Repeated int written with one key per element. It starts as an empty list.
		/// </summary>
		[global::ProtoBuf.ProtoMemberAttribute(4, Name = @"playType")]
		public List<int> playType = new List<int>();
		[global::ProtoBuf.ProtoMemberAttribute(6, Name = @"basescore")]
		public int basescore;
		[global::ProtoBuf.ProtoMemberAttribute(6, Name = @"maxplayer")]
		public int maxplayer;
		[global::ProtoBuf.ProtoMemberAttribute(7, Name = @"extId")]
		public int extId;
		/// <summary>
		/// createTime and destroyTime are both 64-bit varints. 0 is not written for either.
		/// </summary>
		[global::ProtoBuf.ProtoMemberAttribute(8, Name = @"createTime")]
		public long createTime;
		[global::ProtoBuf.ProtoMemberAttribute(9, Name = @"destroyTime")]
		public long destroyTime;
		[global::ProtoBuf.ProtoMemberAttribute(10, Name = @"extStrId")]
		public string extStrId;
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::ProtoBuf.ProtoContractAttribute(Name = @"SearchRoleData")]
	public partial class SearchRoleData : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// Same layout as FriendData. It is the element type of FindRoleByNameAnswer.friends.
		/// </summary>
		[global::ProtoBuf.ProtoMemberAttribute(1, Name = @"uid")]
		public int uid;
		[global::ProtoBuf.ProtoMemberAttribute(2, Name = @"name")]
		public string name;
		[global::ProtoBuf.ProtoMemberAttribute(3, Name = @"portrait")]
		public string portrait;
		[global::ProtoBuf.ProtoMemberAttribute(4, Name = @"sex")]
		public int sex;
		[global::ProtoBuf.ProtoMemberAttribute(5, Name = @"online")]
		public int online;
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::ProtoBuf.ProtoContractAttribute(Name = @"SendAddFriendBegNotify")]
	public partial class SendAddFriendBegNotify : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// Holds a single nested FriendData at field 1. It is null if absent.
		/// </summary>
		[global::ProtoBuf.ProtoMemberAttribute(1, Name = @"friend")]
		public FriendData friend;
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::ProtoBuf.ProtoContractAttribute(Name = @"SendQuickMessageRequest")]
	public partial class SendQuickMessageRequest : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// Holds only msgId.
		/// </summary>
		[global::ProtoBuf.ProtoMemberAttribute(1, Name = @"msgId")]
		public int msgId;
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::ProtoBuf.ProtoContractAttribute(Name = @"ServerInfo")]
	public partial class ServerInfo : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// Holds the strings serverId, serverName and serverIp, plus the ints serverport and
		/// serverOnline. A port value up to 65535 needs 16 bits and so at most three varint bytes.
		/// </summary>
		[global::ProtoBuf.ProtoMemberAttribute(1, Name = @"serverId")]
		public string serverId;
		[global::ProtoBuf.ProtoMemberAttribute(2, Name = @"serverName")]
		public string serverName;
		[global::ProtoBuf.ProtoMemberAttribute(3, Name = @"serverIp")]
		public string serverIp;
		[global::ProtoBuf.ProtoMemberAttribute(4, Name = @"serverport")]
		public int serverport;
		[global::ProtoBuf.ProtoMemberAttribute(5, Name = @"serverOnline")]
		public int serverOnline;
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::ProtoBuf.ProtoContractAttribute(Name = @"ServerNominateAnswer")]
	public partial class ServerNominateAnswer : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// Holds a single nested ServerInfo, the same type EnterRoomAnswer carries as severInfo.
		/// </summary>
		[global::ProtoBuf.ProtoMemberAttribute(1, Name = @"server")]
		public ServerInfo server;
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::ProtoBuf.ProtoContractAttribute(Name = @"ServerNominateRequest")]
	public partial class ServerNominateRequest : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// Declares no fields.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::ProtoBuf.ProtoContractAttribute(Name = @"StrBoolME")]
	public partial class StrBoolME : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// String key and bool value. It is the element type of DynamicVars.boolVars. A false value
		/// is not written, so the entry then carries only its key.
		/// </summary>
		[global::ProtoBuf.ProtoMemberAttribute(1, Name = @"key")]
		public string key;
		[global::ProtoBuf.ProtoMemberAttribute(2, Name = @"value")]
		public bool value;
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::ProtoBuf.ProtoContractAttribute(Name = @"StrIntME")]
	public partial class StrIntME : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// String key and int value. It is the element type of DynamicVars.intVars.
		/// </summary>
		[global::ProtoBuf.ProtoMemberAttribute(1, Name = @"key")]
		public string key;
		[global::ProtoBuf.ProtoMemberAttribute(2, Name = @"value")]
		public int value;
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::ProtoBuf.ProtoContractAttribute(Name = @"StrStrME")]
	public partial class StrStrME : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// String key and string value. It is the element type of DynamicVars.strVars.
		/// </summary>
		[global::ProtoBuf.ProtoMemberAttribute(1, Name = @"key")]
		public string key;
		[global::ProtoBuf.ProtoMemberAttribute(2, Name = @"value")]
		public string value;
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::ProtoBuf.ProtoContractAttribute(Name = @"SystemMsgNotify")]
	public partial class SystemMsgNotify : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// Holds a single string msg.
		/// </summary>
		[global::ProtoBuf.ProtoMemberAttribute(1, Name = @"msg")]
		public string msg;
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::ProtoBuf.ProtoContractAttribute(Name = @"WelcomeNotify")]
	public partial class WelcomeNotify : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// Holds two strings, key and needVer.
		/// </summary>
		[global::ProtoBuf.ProtoMemberAttribute(1, Name = @"key")]
		public string key;
		[global::ProtoBuf.ProtoMemberAttribute(2, Name = @"needVer")]
		public string needVer;
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::ProtoBuf.ProtoContractAttribute(Name = @"YDRActivityNotify")]
	public partial class YDRActivityNotify : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// Holds a uid, an activity code and one YDRLongCardInfo, without the list and index fields
		/// that MJActivityNotify has.
		/// </summary>
		[global::ProtoBuf.ProtoMemberAttribute(1, Name = @"uid")]
		public int uid;
		[global::ProtoBuf.ProtoMemberAttribute(2, Name = @"activity")]
		public int activity;
		[global::ProtoBuf.ProtoMemberAttribute(3, Name = @"cardInfo")]
		public YDRLongCardInfo cardInfo;
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::ProtoBuf.ProtoContractAttribute(Name = @"YDRClientActivityNotify")]
	public partial class YDRClientActivityNotify : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// Holds a uid, an activity, a single ydrLongCard, a ydrLongCardList and cardPlayerUid.
		/// </summary>
		[global::ProtoBuf.ProtoMemberAttribute(1, Name = @"uid")]
		public int uid;
		[global::ProtoBuf.ProtoMemberAttribute(2, Name = @"activity")]
		public int activity;
		[global::ProtoBuf.ProtoMemberAttribute(3, Name = @"ydrLongCard")]
		public YDRLongCardInfo ydrLongCard;
		[global::ProtoBuf.ProtoMemberAttribute(4, Name = @"ydrLongCardList")]
		public List<YDRLongCardInfo> ydrLongCardList = new List<YDRLongCardInfo>();
		[global::ProtoBuf.ProtoMemberAttribute(5, Name = @"cardPlayerUid")]
		public int cardPlayerUid;
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::ProtoBuf.ProtoContractAttribute(Name = @"YDRClientActivityRequest")]
	public partial class YDRClientActivityRequest : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// Holds a uid, an activity and a ydrLongCardList at field 3.
		/// </summary>
		[global::ProtoBuf.ProtoMemberAttribute(1, Name = @"uid")]
		public int uid;
		[global::ProtoBuf.ProtoMemberAttribute(2, Name = @"activity")]
		public int activity;
		[global::ProtoBuf.ProtoMemberAttribute(3, Name = @"ydrLongCardList")]
		public List<YDRLongCardInfo> ydrLongCardList = new List<YDRLongCardInfo>();
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::ProtoBuf.ProtoContractAttribute(Name = @"YDRGameStartNotify")]
	public partial class YDRGameStartNotify : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// Holds only roomID.
		/// </summary>
		[global::ProtoBuf.ProtoMemberAttribute(1, Name = @"roomID")]
		public int roomID;
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::ProtoBuf.ProtoContractAttribute(Name = @"YDRHurtVo")]
	public partial class YDRHurtVo : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// Holds a uid and one hurt int. It is the element type of
		/// YDRSettlementNotify.ydrHurtVoList.
		/// </summary>
		[global::ProtoBuf.ProtoMemberAttribute(1, Name = @"uid")]
		public int uid;
		[global::ProtoBuf.ProtoMemberAttribute(2, Name = @"hurt")]
		public int hurt;
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::ProtoBuf.ProtoContractAttribute(Name = @"YDRLongCardInfo")]
	public partial class YDRLongCardInfo : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// Card record for the YDR messages: cardLeft, cardRight, count and cardColor, all ints.
		/// Here cardColor is a plain int, not the MJCardColor type that MJCardInfo uses. A card
		/// with cardLeft 3 and cardRight 5, and the other two fields 0, encodes as 08 03 10 05.
		/// </summary>
		[global::ProtoBuf.ProtoMemberAttribute(1, Name = @"cardLeft")]
		public int cardLeft;
		[global::ProtoBuf.ProtoMemberAttribute(2, Name = @"cardRight")]
		public int cardRight;
		[global::ProtoBuf.ProtoMemberAttribute(3, Name = @"count")]
		public int count;
		[global::ProtoBuf.ProtoMemberAttribute(4, Name = @"cardColor")]
		public int cardColor;
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::ProtoBuf.ProtoContractAttribute(Name = @"YDROtherPlayerCards")]
	public partial class YDROtherPlayerCards : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// Holds a uid and holdCardSize, the same layout as MJOtherPlayerCards.
		/// </summary>
		[global::ProtoBuf.ProtoMemberAttribute(1, Name = @"uid")]
		public int uid;
		[global::ProtoBuf.ProtoMemberAttribute(2, Name = @"holdCardSize")]
		public int holdCardSize;
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::ProtoBuf.ProtoContractAttribute(Name = @"YDROutCardActivityRequest")]
	public partial class YDROutCardActivityRequest : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// Holds a uid, an activity and a single ydrLongCard.
		/// </summary>
		[global::ProtoBuf.ProtoMemberAttribute(1, Name = @"uid")]
		public int uid;
		[global::ProtoBuf.ProtoMemberAttribute(2, Name = @"activity")]
		public int activity;
		[global::ProtoBuf.ProtoMemberAttribute(3, Name = @"ydrLongCard")]
		public YDRLongCardInfo ydrLongCard;
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::ProtoBuf.ProtoContractAttribute(Name = @"YDRPlayerChiCardsInfo")]
	public partial class YDRPlayerChiCardsInfo : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// Wraps a list of YDRLongCardInfo so that YDRPlayerScenesInfo.ydrChiList can hold a list
		/// of lists. Protobuf has no nested repeated type, so each inner group travels as one
		/// message.
		/// </summary>
		[global::ProtoBuf.ProtoMemberAttribute(1, Name = @"ydrCardList")]
		public List<YDRLongCardInfo> ydrCardList = new List<YDRLongCardInfo>();
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::ProtoBuf.ProtoContractAttribute(Name = @"YDRPlayerGameStatus")]
	public partial class YDRPlayerGameStatus : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// Holds a uid and a YDRPlayerStatus. YDRStatusNotify has the same layout.
		/// </summary>
		[global::ProtoBuf.ProtoMemberAttribute(1, Name = @"uid")]
		public int uid;
		[global::ProtoBuf.ProtoMemberAttribute(2, Name = @"status")]
		public YDRPlayerStatus status;
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::ProtoBuf.ProtoContractAttribute(Name = @"YDRPlayerOperableCard")]
	public partial class YDRPlayerOperableCard : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// Holds a uid plus a YDRLongCardInfo. It is nested in YDRScenesInfoNotify.
		/// </summary>
		[global::ProtoBuf.ProtoMemberAttribute(1, Name = @"uid")]
		public int uid;
		[global::ProtoBuf.ProtoMemberAttribute(2, Name = @"operableCard")]
		public YDRLongCardInfo operableCard;
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::ProtoBuf.ProtoContractAttribute(Name = @"YDRPlayerScenesInfo")]
	public partial class YDRPlayerScenesInfo : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// Holds a uid, three flat YDRLongCardInfo lists and the grouped ydrChiList. The field
		/// numbers run from 1 to 5 without gaps, unlike MJPlayerScenesInfo.
		/// </summary>
		[global::ProtoBuf.ProtoMemberAttribute(1, Name = @"uid")]
		public int uid;
		[global::ProtoBuf.ProtoMemberAttribute(2, Name = @"ydrPengList")]
		public List<YDRLongCardInfo> ydrPengList = new List<YDRLongCardInfo>();
		[global::ProtoBuf.ProtoMemberAttribute(3, Name = @"ydrShaList")]
		public List<YDRLongCardInfo> ydrShaList = new List<YDRLongCardInfo>();
		[global::ProtoBuf.ProtoMemberAttribute(4, Name = @"ydrTuHuoList")]
		public List<YDRLongCardInfo> ydrTuHuoList = new List<YDRLongCardInfo>();
		[global::ProtoBuf.ProtoMemberAttribute(5, Name = @"ydrChiList")]
		public List<YDRPlayerChiCardsInfo> ydrChiList = new List<YDRPlayerChiCardsInfo>();
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::ProtoBuf.ProtoContractAttribute(Name = @"YDRReadyAllInfoNotify")]
	public partial class YDRReadyAllInfoNotify : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// Same shape as MJReadyAllInfoNotify, with YDRPlayerGameStatus entries and crrentJu and
		/// maxJu at 2 and 3.
		/// </summary>
		[global::ProtoBuf.ProtoMemberAttribute(1, Name = @"ydrPlayerGameStatusList")]
		public List<YDRPlayerGameStatus> ydrPlayerGameStatusList = new List<YDRPlayerGameStatus>();
		[global::ProtoBuf.ProtoMemberAttribute(2, Name = @"crrentJu")]
		public int crrentJu;
		[global::ProtoBuf.ProtoMemberAttribute(3, Name = @"maxJu")]
		public int maxJu;
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::ProtoBuf.ProtoContractAttribute(Name = @"YDRReadyRequest")]
	public partial class YDRReadyRequest : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// Same layout as MJReadyRequest.
		/// </summary>
		[global::ProtoBuf.ProtoMemberAttribute(1, Name = @"uid")]
		public int uid;
		[global::ProtoBuf.ProtoMemberAttribute(2, Name = @"roomID")]
		public int roomID;
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::ProtoBuf.ProtoContractAttribute(Name = @"YDRScenesInfoNotify")]
	public partial class YDRScenesInfoNotify : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// Holds per-uid scene lists, a shared ydrOutCardsInfo list and the operable-card entry.
		/// Out cards sit here at message level, whereas the MJ messages keep mjOutCardList per uid
		/// in MJPlayerScenesInfo.
		/// </summary>
		[global::ProtoBuf.ProtoMemberAttribute(1, Name = @"ydrPlayerScenesInfos")]
		public List<YDRPlayerScenesInfo> ydrPlayerScenesInfos = new List<YDRPlayerScenesInfo>();
		[global::ProtoBuf.ProtoMemberAttribute(2, Name = @"ydrOutCardsInfo")]
		public List<YDRLongCardInfo> ydrOutCardsInfo = new List<YDRLongCardInfo>();
		[global::ProtoBuf.ProtoMemberAttribute(3, Name = @"ydrPlayerOperableCard")]
		public YDRPlayerOperableCard ydrPlayerOperableCard;
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::ProtoBuf.ProtoContractAttribute(Name = @"YDRSettlementNotify")]
	public partial class YDRSettlementNotify : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// Holds a roomID, a YDRHurtVo list and a YDRoomStatus value, so one message carries both
		/// the per-uid amounts and the room status.
		/// </summary>
		[global::ProtoBuf.ProtoMemberAttribute(1, Name = @"roomID")]
		public int roomID;
		[global::ProtoBuf.ProtoMemberAttribute(2, Name = @"ydrHurtVoList")]
		public List<YDRHurtVo> ydrHurtVoList = new List<YDRHurtVo>();
		[global::ProtoBuf.ProtoMemberAttribute(3, Name = @"ydRoomStatus")]
		public YDRoomStatus ydRoomStatus;
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::ProtoBuf.ProtoContractAttribute(Name = @"YDRStatusNotify")]
	public partial class YDRStatusNotify : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// Same layout as YDRPlayerGameStatus.
		/// </summary>
		[global::ProtoBuf.ProtoMemberAttribute(1, Name = @"uid")]
		public int uid;
		[global::ProtoBuf.ProtoMemberAttribute(2, Name = @"status")]
		public YDRPlayerStatus status;
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::ProtoBuf.ProtoContractAttribute(Name = @"YDRSyncCardNumberNotify")]
	public partial class YDRSyncCardNumberNotify : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// Same layout as MJSyncCardNumberNotify.
		/// </summary>
		[global::ProtoBuf.ProtoMemberAttribute(1, Name = @"roomID")]
		public int roomID;
		[global::ProtoBuf.ProtoMemberAttribute(2, Name = @"lastCardNumber")]
		public int lastCardNumber;
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::ProtoBuf.ProtoContractAttribute(Name = @"YDRSyncCrrentJuNotify")]
	public partial class YDRSyncCrrentJuNotify : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// Same layout as MJSyncCrrentJuNotify.
		/// </summary>
		[global::ProtoBuf.ProtoMemberAttribute(1, Name = @"roomID")]
		public int roomID;
		[global::ProtoBuf.ProtoMemberAttribute(2, Name = @"crrentJu")]
		public int crrentJu;
		[global::ProtoBuf.ProtoMemberAttribute(3, Name = @"maxJu")]
		public int maxJu;
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::ProtoBuf.ProtoContractAttribute(Name = @"YDRSyncHoldCardsNotify")]
	public partial class YDRSyncHoldCardsNotify : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// Holds a uid, the own YDRLongCardInfo list, a YDROtherPlayerCards list and bossUid.
		/// Compared with MJHoldCardsNotify, it adds a uid at field 1 and has no count list. bossUid
		/// sits at field 4 in both.
		/// </summary>
		[global::ProtoBuf.ProtoMemberAttribute(1, Name = @"uid")]
		public int uid;
		[global::ProtoBuf.ProtoMemberAttribute(2, Name = @"ydrLongCardInfoList")]
		public List<YDRLongCardInfo> ydrLongCardInfoList = new List<YDRLongCardInfo>();
		[global::ProtoBuf.ProtoMemberAttribute(3, Name = @"ydrOtherPlayerCardList")]
		public List<YDROtherPlayerCards> ydrOtherPlayerCardList = new List<YDROtherPlayerCards>();
		[global::ProtoBuf.ProtoMemberAttribute(4, Name = @"bossUid")]
		public int bossUid;
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::ProtoBuf.ProtoContractAttribute(Name = @"YDRSyncRoomStatusNotify")]
	public partial class YDRSyncRoomStatusNotify : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// Holds a roomID and a YDRoomStatus, the same type YDRSettlementNotify carries at field 3.
		/// </summary>
		[global::ProtoBuf.ProtoMemberAttribute(1, Name = @"roomID")]
		public int roomID;
		[global::ProtoBuf.ProtoMemberAttribute(2, Name = @"ydRoomStatus")]
		public YDRoomStatus ydRoomStatus;
		private global::ProtoBuf.IExtension extensionObject;
		/// <summary>
		/// Like every class here, this one keeps unknown fields in extensionObject, so a decode and
		/// re-encode writes them back out.
		/// </summary>
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

}
