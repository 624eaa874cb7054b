/*
 * Defines the integer codes that protobuf-net reads and writes for this namespace: alert codes,
 * attribute kinds, two command-ID tables, and MJ-prefixed enums for card color, card-change way,
 * Hu position, player status and room status. Every member has a ProtoEnum attribute whose Value
 * equals its C# constant, so the number in code and the number on the wire are the same. The
 * encoded data carries only the number, so both ends must hold the same number for the same
 * member. The types hold no state and no methods.
 */
namespace Network.Message
{
	using global::System;
	using global::System.Text;
	using global::System.IO;
	using global::System.Collections.Generic;
	using global::ProtoBuf;

	/// <summary>
	/// Alert codes run consecutively from 1 to 27, with no member for 0. default(AlertType) in C#
	/// is 0, which matches no member, so Enum.IsDefined returns false for an unassigned value and
	/// ToString gives "0". Appending after 27 keeps the run unbroken. An existing number must keep
	/// its meaning, because encoded data holds only the number.
	/// </summary>
	[global::ProtoBuf.ProtoContractAttribute(Name = @"AlertType")]
	public enum AlertType {

		/// <summary>
		/// The attribute's Name and Value repeat the C# identifier and constant. Protobuf encodes
		/// an enum field as its integer in varint form, so this member's value part is the single
		/// byte 0x01.
		/// </summary>
		[global::ProtoBuf.ProtoEnumAttribute(Name = @"SYSTEMEROOR", Value = 1)]
		SYSTEMEROOR = 1,

		[global::ProtoBuf.ProtoEnumAttribute(Name = @"HAS_BEEN_FRIEND", Value = 2)]
		HAS_BEEN_FRIEND = 2,

		[global::ProtoBuf.ProtoEnumAttribute(Name = @"SEND_ADD_FRIEND_MSG_F", Value = 3)]
		SEND_ADD_FRIEND_MSG_F = 3,

		[global::ProtoBuf.ProtoEnumAttribute(Name = @"SEND_ADD_FRIEND_MSG_S", Value = 4)]
		SEND_ADD_FRIEND_MSG_S = 4,

		[global::ProtoBuf.ProtoEnumAttribute(Name = @"SEND_ADD_FRIEND_MSG_H", Value = 5)]
		SEND_ADD_FRIEND_MSG_H = 5,

		[global::ProtoBuf.ProtoEnumAttribute(Name = @"SYSTEM_BUSY", Value = 6)]
		SYSTEM_BUSY = 6,

		[global::ProtoBuf.ProtoEnumAttribute(Name = @"HAS_MAX_GROUP", Value = 7)]
		HAS_MAX_GROUP = 7,

		[global::ProtoBuf.ProtoEnumAttribute(Name = @"GROUP_NAME_NOT_VAILD", Value = 8)]
		GROUP_NAME_NOT_VAILD = 8,

		[global::ProtoBuf.ProtoEnumAttribute(Name = @"INVITE_HAS_MAX_GROUP", Value = 9)]
		INVITE_HAS_MAX_GROUP = 9,

		[global::ProtoBuf.ProtoEnumAttribute(Name = @"GROUP_MEMEBER_LIMIT", Value = 10)]
		GROUP_MEMEBER_LIMIT = 10,

		[global::ProtoBuf.ProtoEnumAttribute(Name = @"GIFT_FRIEND_GOLD_NOT_ENOUGH", Value = 11)]
		GIFT_FRIEND_GOLD_NOT_ENOUGH = 11,

		/// <summary>
		/// Codes 12 to 16 share the ENTER_ROOM_ prefix, but nothing in the type groups them. The
		/// grouping is by name only, and ENTER_ROOM_DISSMISS sits apart at 19.
		/// </summary>
		[global::ProtoBuf.ProtoEnumAttribute(Name = @"ENTER_ROOM_PLAYER_IN_OTHREROOM", Value = 12)]
		ENTER_ROOM_PLAYER_IN_OTHREROOM = 12,

		[global::ProtoBuf.ProtoEnumAttribute(Name = @"ENTER_ROOM_NOT_EXIST", Value = 13)]
		ENTER_ROOM_NOT_EXIST = 13,

		[global::ProtoBuf.ProtoEnumAttribute(Name = @"ENTER_ROOM_GOLD_NOT_ENOUGH", Value = 14)]
		ENTER_ROOM_GOLD_NOT_ENOUGH = 14,

		[global::ProtoBuf.ProtoEnumAttribute(Name = @"ENTER_ROOM_MONEY_NOT_ENOUGH", Value = 15)]
		ENTER_ROOM_MONEY_NOT_ENOUGH = 15,

		[global::ProtoBuf.ProtoEnumAttribute(Name = @"ENTER_ROOM_PLAYER_HAVE_ENOUGH", Value = 16)]
		ENTER_ROOM_PLAYER_HAVE_ENOUGH = 16,

		[global::ProtoBuf.ProtoEnumAttribute(Name = @"ADD_FRIEND_PLAYER_HAS_MAX", Value = 17)]
		ADD_FRIEND_PLAYER_HAS_MAX = 17,

		[global::ProtoBuf.ProtoEnumAttribute(Name = @"ADD_FRIEND_MY_FRIEND_HAS_MAX", Value = 18)]
		ADD_FRIEND_MY_FRIEND_HAS_MAX = 18,

		[global::ProtoBuf.ProtoEnumAttribute(Name = @"ENTER_ROOM_DISSMISS", Value = 19)]
		ENTER_ROOM_DISSMISS = 19,

		[global::ProtoBuf.ProtoEnumAttribute(Name = @"GIFT_FRIEND_GOLD_TIPS", Value = 20)]
		GIFT_FRIEND_GOLD_TIPS = 20,

		[global::ProtoBuf.ProtoEnumAttribute(Name = @"GIFT_FRIEND_MONEY_TIPS", Value = 21)]
		GIFT_FRIEND_MONEY_TIPS = 21,

		[global::ProtoBuf.ProtoEnumAttribute(Name = @"GIFT_FRIEND_ROOMCARD_TIPS", Value = 22)]
		GIFT_FRIEND_ROOMCARD_TIPS = 22,

		[global::ProtoBuf.ProtoEnumAttribute(Name = @"NO_BATTLE_RECORDE_TIPS", Value = 23)]
		NO_BATTLE_RECORDE_TIPS = 23,

		[global::ProtoBuf.ProtoEnumAttribute(Name = @"READY_GAME_MONEY_NOT_ENOUGH", Value = 24)]
		READY_GAME_MONEY_NOT_ENOUGH = 24,

		[global::ProtoBuf.ProtoEnumAttribute(Name = @"READY_GAME_GOLD_NOT_ENOUGH", Value = 25)]
		READY_GAME_GOLD_NOT_ENOUGH = 25,

		[global::ProtoBuf.ProtoEnumAttribute(Name = @"NO_EXITROOM_GAME_PLAYING", Value = 26)]
		NO_EXITROOM_GAME_PLAYING = 26,

		/// <summary>
		/// This is the highest alert code, 27, and the trailing member with no comma. Every
		/// AlertType value is below 128, so each one encodes as a one-byte varint.
		/// </summary>
		[global::ProtoBuf.ProtoEnumAttribute(Name = @"GROUP_NAME_IS_EXITS", Value = 27)]
		GROUP_NAME_IS_EXITS = 27
		
	}
	
	/// <summary>
	/// Five kinds numbered 1 to 5, again with no member for 0. A field of this type left at its C#
	/// default holds 0 and names none of them.
	/// </summary>
	[global::ProtoBuf.ProtoContractAttribute(Name = @"AtrribType")]
	public enum AtrribType {

		[global::ProtoBuf.ProtoEnumAttribute(Name = @"GOLD", Value = 1)]
		GOLD = 1,

		[global::ProtoBuf.ProtoEnumAttribute(Name = @"MONEY", Value = 2)]
		MONEY = 2,

		[global::ProtoBuf.ProtoEnumAttribute(Name = @"ROOMCARD", Value = 3)]
		ROOMCARD = 3,

		/// <summary>
		/// COMMISSION_GOLD and COMMISSION_MONEY take 4 and 5, after the three plain kinds. The link
		/// to GOLD and MONEY is by name only, since their numbers are unrelated.
		/// </summary>
		[global::ProtoBuf.ProtoEnumAttribute(Name = @"COMMISSION_GOLD", Value = 4)]
		COMMISSION_GOLD = 4,

		[global::ProtoBuf.ProtoEnumAttribute(Name = @"COMMISSION_MONEY", Value = 5)]
		COMMISSION_MONEY = 5
		
	}
	
	/// <summary>
	/// Command numbers fall into five runs: 1–9, 256–291, 512–513, 769–789 and 1042–1059. In
	/// hexadecimal the high byte of each run is 0, 1, 2, 3 and 4. Members are matched by Value, not
	/// by their declaration order, so reordering lines leaves the wire unchanged, while changing a
	/// number does not.
	/// </summary>
	[global::ProtoBuf.ProtoContractAttribute(Name = @"CommandID")]
	public enum CommandID {
		
		[global::ProtoBuf.ProtoEnumAttribute(Name = @"WELCOME_NOTIFY", Value = 1)]
		WELCOME_NOTIFY = 1,

		[global::ProtoBuf.ProtoEnumAttribute(Name = @"LOGIN_REQUEST", Value = 2)]
		LOGIN_REQUEST = 2,

		[global::ProtoBuf.ProtoEnumAttribute(Name = @"LOGIN_ANSWER", Value = 3)]
		LOGIN_ANSWER = 3,

		[global::ProtoBuf.ProtoEnumAttribute(Name = @"SERVER_NOMINATE_REQUEST", Value = 4)]
		SERVER_NOMINATE_REQUEST = 4,

		[global::ProtoBuf.ProtoEnumAttribute(Name = @"SERVER_NOMINATE_ANSWER", Value = 5)]
		SERVER_NOMINATE_ANSWER = 5,

		[global::ProtoBuf.ProtoEnumAttribute(Name = @"GAME_SYSTEM_MSG_NOTIFY", Value = 6)]
		GAME_SYSTEM_MSG_NOTIFY = 6,

		[global::ProtoBuf.ProtoEnumAttribute(Name = @"ALERT_NOTIFY", Value = 7)]
		ALERT_NOTIFY = 7,

		[global::ProtoBuf.ProtoEnumAttribute(Name = @"UNBIND_GAME_ACCOUNT_NOTIFY", Value = 8)]
		UNBIND_GAME_ACCOUNT_NOTIFY = 8,

		[global::ProtoBuf.ProtoEnumAttribute(Name = @"BIND_GAME_ACCOUNT_NOTIFY", Value = 9)]
		BIND_GAME_ACCOUNT_NOTIFY = 9,

		/// <summary>
		/// At 256 a value no longer fits in one varint byte. 256 has low seven bits 0, giving 0x80
		/// with the continuation bit set, and 256 &gt;&gt; 7 = 2, giving 0x02. From here on every
		/// command takes two bytes, against one for values 1 to 9.
		/// </summary>
		[global::ProtoBuf.ProtoEnumAttribute(Name = @"GAME_PING_ECHO", Value = 256)]
		GAME_PING_ECHO = 256,

		[global::ProtoBuf.ProtoEnumAttribute(Name = @"GAME_LOGIN_REQUEST", Value = 257)]
		GAME_LOGIN_REQUEST = 257,

		[global::ProtoBuf.ProtoEnumAttribute(Name = @"GAME_LOGIN_ANSWER", Value = 258)]
		GAME_LOGIN_ANSWER = 258,
		
		[global::ProtoBuf.ProtoEnumAttribute(Name = @"CREATE_ROLE_REQUEST", Value = 259)]
		CREATE_ROLE_REQUEST = 259,

		[global::ProtoBuf.ProtoEnumAttribute(Name = @"CREATE_ROLE_ANSWER", Value = 260)]
		CREATE_ROLE_ANSWER = 260,

		[global::ProtoBuf.ProtoEnumAttribute(Name = @"ENTER_GAMEHALL_REQUEST", Value = 261)]
		ENTER_GAMEHALL_REQUEST = 261,

		[global::ProtoBuf.ProtoEnumAttribute(Name = @"ENTER_GAMEHALL_ANSWER", Value = 262)]
		ENTER_GAMEHALL_ANSWER = 262,

		[global::ProtoBuf.ProtoEnumAttribute(Name = @"CREATE_ROOM_REQUEST", Value = 263)]
		CREATE_ROOM_REQUEST = 263,

		[global::ProtoBuf.ProtoEnumAttribute(Name = @"CREATE_ROOM_ANSWER", Value = 264)]
		CREATE_ROOM_ANSWER = 264,

		[global::ProtoBuf.ProtoEnumAttribute(Name = @"ENTER_ROOM_REQUEST", Value = 265)]
		ENTER_ROOM_REQUEST = 265,

		[global::ProtoBuf.ProtoEnumAttribute(Name = @"ENTER_ROOM_ANSWER", Value = 266)]
		ENTER_ROOM_ANSWER = 266,
		
		/// <summary>
		/// No member has 267 or 268, so PLAYER_ENTER_ROOM_NOTIFY follows ENTER_ROOM_ANSWER at 269.
		/// An incoming 267 or 268 matches nothing in this enum.
		/// </summary>
		[global::ProtoBuf.ProtoEnumAttribute(Name = @"PLAYER_ENTER_ROOM_NOTIFY", Value = 269)]
		PLAYER_ENTER_ROOM_NOTIFY = 269,

		[global::ProtoBuf.ProtoEnumAttribute(Name = @"PLAYER_EXIT_ROOM_NOTIFY", Value = 270)]
		PLAYER_EXIT_ROOM_NOTIFY = 270,

		/// <summary>
		/// 271 is likewise unassigned, between PLAYER_EXIT_ROOM_NOTIFY at 270 and this member at
		/// 272.
		/// </summary>
		[global::ProtoBuf.ProtoEnumAttribute(Name = @"PLAYER_MODIFY_ATTRIB_VALUE", Value = 272)]
		PLAYER_MODIFY_ATTRIB_VALUE = 272,

		[global::ProtoBuf.ProtoEnumAttribute(Name = @"ENTER_ROUND_NOTIFY", Value = 273)]
		ENTER_ROUND_NOTIFY = 273,
		
		[global::ProtoBuf.ProtoEnumAttribute(Name = @"PLAYER_EXIT_ROOM_REQUEST", Value = 274)]
		PLAYER_EXIT_ROOM_REQUEST = 274,
		
		[global::ProtoBuf.ProtoEnumAttribute(Name = @"PLAYER_DISMISS_ROOM_REQUEST", Value = 275)]
		PLAYER_DISMISS_ROOM_REQUEST = 275,

		[global::ProtoBuf.ProtoEnumAttribute(Name = @"PLAYER_DISMISS_ROOM_NOTITY", Value = 276)]
		PLAYER_DISMISS_ROOM_NOTITY = 276,

		[global::ProtoBuf.ProtoEnumAttribute(Name = @"PLAYER_DISMISS_ROOM_REPLY_REQUEST", Value = 277)]
		PLAYER_DISMISS_ROOM_REPLY_REQUEST = 277,

		[global::ProtoBuf.ProtoEnumAttribute(Name = @"PLAYER_DISMISS_ROOM_REPLY_NOTITY", Value = 278)]
		PLAYER_DISMISS_ROOM_REPLY_NOTITY = 278,

		[global::ProtoBuf.ProtoEnumAttribute(Name = @"DISMISS_ROOM_NOTITY", Value = 279)]
		DISMISS_ROOM_NOTITY = 279,
		
		[global::ProtoBuf.ProtoEnumAttribute(Name = @"DISMISS_ROOM_VOTE_RESULT_NOTIFY", Value = 280)]
		DISMISS_ROOM_VOTE_RESULT_NOTIFY = 280,

		[global::ProtoBuf.ProtoEnumAttribute(Name = @"PLAYER_ALL_DISMISS_ROOM_VOTE_RESULT_NOTIFY", Value = 281)]
		PLAYER_ALL_DISMISS_ROOM_VOTE_RESULT_NOTIFY = 281,
		
		/// <summary>
		/// 282 to 287 have no member. SEND_QUICK_MESSAGE_REQUEST resumes the run at 288, which is
		/// 0x120 in hexadecimal.
		/// </summary>
		[global::ProtoBuf.ProtoEnumAttribute(Name = @"SEND_QUICK_MESSAGE_REQUEST", Value = 288)]
		SEND_QUICK_MESSAGE_REQUEST = 288,

		[global::ProtoBuf.ProtoEnumAttribute(Name = @"QUICK_MESSAGE_NOTITY", Value = 289)]
		QUICK_MESSAGE_NOTITY = 289,
		
		/// <summary>
		/// The two FIND_ROLE_BY_NAME members are declared inside the 28x group, but their values
		/// belong to the 769–789 run, beside DEL_FRIEND_ANSWER at 774. 775 encodes as 0x87 0x06:
		/// 775 - 768 = 7 gives 0x87 with the continuation bit, and 775 &gt;&gt; 7 = 6 gives 0x06.
		/// </summary>
		[global::ProtoBuf.ProtoEnumAttribute(Name = @"FIND_ROLE_BY_NAME_REQUEST", Value = 775)]
		FIND_ROLE_BY_NAME_REQUEST = 775,

		[global::ProtoBuf.ProtoEnumAttribute(Name = @"FIND_ROLE_BY_NAME_ANSWER", Value = 776)]
		FIND_ROLE_BY_NAME_ANSWER = 776,

		/// <summary>
		/// PLAY_GAME_LOG_REQEUST and PLAY_GAME_LOG_ANSWER close the 256-based run at 290 and 291
		/// (0x122 and 0x123), even though they are declared after 775 and 776.
		/// </summary>
		[global::ProtoBuf.ProtoEnumAttribute(Name = @"PLAY_GAME_LOG_REQEUST", Value = 290)]
		PLAY_GAME_LOG_REQEUST = 290,

		[global::ProtoBuf.ProtoEnumAttribute(Name = @"PLAY_GAME_LOG_ANSWER", Value = 291)]
		PLAY_GAME_LOG_ANSWER = 291,
		
		/// <summary>
		/// 512 and 513 are the only members whose high byte is 2. 512 encodes as 0x80 0x04.
		/// </summary>
		[global::ProtoBuf.ProtoEnumAttribute(Name = @"BUY_GOODS_REQUEST", Value = 512)]
		BUY_GOODS_REQUEST = 512,

		[global::ProtoBuf.ProtoEnumAttribute(Name = @"BUY_GOODS_ANSWER", Value = 513)]
		BUY_GOODS_ANSWER = 513,
		
		/// <summary>
		/// The 769–789 run starts here. 775 and 776, declared earlier, fill the slot between
		/// DEL_FRIEND_ANSWER and ANSWER_ADD_FRIEND_REQUEST, so every number from 769 to 789 has
		/// exactly one member.
		/// </summary>
		[global::ProtoBuf.ProtoEnumAttribute(Name = @"GET_FRIENDS_REQUEST", Value = 769)]
		GET_FRIENDS_REQUEST = 769,

		[global::ProtoBuf.ProtoEnumAttribute(Name = @"GET_FRIENDS_ANSWER", Value = 770)]
		GET_FRIENDS_ANSWER = 770,

		[global::ProtoBuf.ProtoEnumAttribute(Name = @"ADD_FRIEND_REQUEST", Value = 771)]
		ADD_FRIEND_REQUEST = 771,

		[global::ProtoBuf.ProtoEnumAttribute(Name = @"ADD_FRIEND_ANSWER", Value = 772)]
		ADD_FRIEND_ANSWER = 772,

		[global::ProtoBuf.ProtoEnumAttribute(Name = @"DEL_FRIEND_REQUEST", Value = 773)]
		DEL_FRIEND_REQUEST = 773,

		[global::ProtoBuf.ProtoEnumAttribute(Name = @"DEL_FRIEND_ANSWER", Value = 774)]
		DEL_FRIEND_ANSWER = 774,

		[global::ProtoBuf.ProtoEnumAttribute(Name = @"ANSWER_ADD_FRIEND_REQUEST", Value = 777)]
		ANSWER_ADD_FRIEND_REQUEST = 777,

		[global::ProtoBuf.ProtoEnumAttribute(Name = @"ANSWER_ADD_FRIEND_ANSWER", Value = 778)]
		ANSWER_ADD_FRIEND_ANSWER = 778,

		[global::ProtoBuf.ProtoEnumAttribute(Name = @"SEND_ADD_FRIEND_BEG_NOTIFY", Value = 779)]
		SEND_ADD_FRIEND_BEG_NOTIFY = 779,

		[global::ProtoBuf.ProtoEnumAttribute(Name = @"GET_STRANGERS_REQUEST", Value = 780)]
		GET_STRANGERS_REQUEST = 780,

		[global::ProtoBuf.ProtoEnumAttribute(Name = @"GET_STRANGERS_ANSWER", Value = 781)]
		GET_STRANGERS_ANSWER = 781,

		[global::ProtoBuf.ProtoEnumAttribute(Name = @"DEL_FRIEND_NOTIFY", Value = 782)]
		DEL_FRIEND_NOTIFY = 782,
		
		[global::ProtoBuf.ProtoEnumAttribute(Name = @"GET_FRIEND_DATA_REQUEST", Value = 783)]
		GET_FRIEND_DATA_REQUEST = 783,

		[global::ProtoBuf.ProtoEnumAttribute(Name = @"GET_FRIEND_DATA_ANSWER", Value = 784)]
		GET_FRIEND_DATA_ANSWER = 784,
		
		[global::ProtoBuf.ProtoEnumAttribute(Name = @"ANSWER_ADD_FRIEND_NOTIFY", Value = 785)]
		ANSWER_ADD_FRIEND_NOTIFY = 785,

		/// <summary>
		/// GIFT_FIREND_GOLD_REQUEST and GIFT_FIREND_GOLD_ANSWER use the identifier spelling exactly
		/// as given in their Name strings. Renaming the C# identifier alone would leave the wire
		/// value 786 or 787 unchanged but would split the name from the attribute's Name.
		/// </summary>
		[global::ProtoBuf.ProtoEnumAttribute(Name = @"GIFT_FIREND_GOLD_REQUEST", Value = 786)]
		GIFT_FIREND_GOLD_REQUEST = 786,

		[global::ProtoBuf.ProtoEnumAttribute(Name = @"GIFT_FIREND_GOLD_ANSWER", Value = 787)]
		GIFT_FIREND_GOLD_ANSWER = 787,

		[global::ProtoBuf.ProtoEnumAttribute(Name = @"GIFT_LOG_REQEUST", Value = 788)]
		GIFT_LOG_REQEUST = 788,

		[global::ProtoBuf.ProtoEnumAttribute(Name = @"GIFT_LOG_ANSWER", Value = 789)]
		GIFT_LOG_ANSWER = 789,

		/// <summary>
		/// The 1042–1059 run starts at 0x412. 1042 encodes as 0x92 0x08: 1042 - 1024 = 18, with the
		/// continuation bit set, gives 0x92, and 1042 &gt;&gt; 7 = 8.
		/// </summary>
		[global::ProtoBuf.ProtoEnumAttribute(Name = @"CREATE_GROUP_REQUEST", Value = 1042)]
		CREATE_GROUP_REQUEST = 1042,
		
		[global::ProtoBuf.ProtoEnumAttribute(Name = @"CREATE_GROUP_ANSWER", Value = 1043)]
		CREATE_GROUP_ANSWER = 1043,

		[global::ProtoBuf.ProtoEnumAttribute(Name = @"GROUP_LIST_REQUEST", Value = 1044)]
		GROUP_LIST_REQUEST = 1044,

		[global::ProtoBuf.ProtoEnumAttribute(Name = @"GROUP_LIST_ANSWER", Value = 1045)]
		GROUP_LIST_ANSWER = 1045,

		[global::ProtoBuf.ProtoEnumAttribute(Name = @"GROUP_INFO_REQUEST", Value = 1046)]
		GROUP_INFO_REQUEST = 1046,
		
		[global::ProtoBuf.ProtoEnumAttribute(Name = @"GROUP_INFO_ANSWER", Value = 1047)]
		GROUP_INFO_ANSWER = 1047,

		[global::ProtoBuf.ProtoEnumAttribute(Name = @"INVITE_JION_GROUP_REQUEST", Value = 1048)]
		INVITE_JION_GROUP_REQUEST = 1048,

		[global::ProtoBuf.ProtoEnumAttribute(Name = @"INVITE_JION_GROUP_ANSWER", Value = 1049)]
		INVITE_JION_GROUP_ANSWER = 1049,
		
		[global::ProtoBuf.ProtoEnumAttribute(Name = @"NEW_MEMBER_JOIN_GROUP_NOTIFY", Value = 1050)]
		NEW_MEMBER_JOIN_GROUP_NOTIFY = 1050,
		
		[global::ProtoBuf.ProtoEnumAttribute(Name = @"KICK_GROUP_MEMBER_REQUEST", Value = 1051)]
		KICK_GROUP_MEMBER_REQUEST = 1051,

		[global::ProtoBuf.ProtoEnumAttribute(Name = @"KICK_GROUP_MEMBER_NOTIFY", Value = 1052)]
		KICK_GROUP_MEMBER_NOTIFY = 1052,

		[global::ProtoBuf.ProtoEnumAttribute(Name = @"GROUP_MEMBER_EXIT_REQUEST", Value = 1053)]
		GROUP_MEMBER_EXIT_REQUEST = 1053,

		[global::ProtoBuf.ProtoEnumAttribute(Name = @"GROUP_MEMBER_EXIT_NOTIFY", Value = 1054)]
		GROUP_MEMBER_EXIT_NOTIFY = 1054,
		
		/// <summary>
		/// 1055 has no member, so GROUP_CREATE_ROOM_INFO_NOTIFY at 1056 follows
		/// GROUP_MEMBER_EXIT_NOTIFY at 1054.
		/// </summary>
		[global::ProtoBuf.ProtoEnumAttribute(Name = @"GROUP_CREATE_ROOM_INFO_NOTIFY", Value = 1056)]
		GROUP_CREATE_ROOM_INFO_NOTIFY = 1056,

		[global::ProtoBuf.ProtoEnumAttribute(Name = @"CREATE_ROOM_INFO_GROUP_NOTIFY", Value = 1057)]
		CREATE_ROOM_INFO_GROUP_NOTIFY = 1057,

		[global::ProtoBuf.ProtoEnumAttribute(Name = @"REMOTE_PLAYER_MEMBER_EXIT_NOTIFY", Value = 1058)]
		REMOTE_PLAYER_MEMBER_EXIT_NOTIFY = 1058,
		
		/// <summary>
		/// At 1059 this is the highest CommandID. Every MaJiangCommandID value is 4608 or more, so
		/// the two enums share no number.
		/// </summary>
		[global::ProtoBuf.ProtoEnumAttribute(Name = @"PLAYER_JOIN_GROUP_NOTIFY", Value = 1059)]
		PLAYER_JOIN_GROUP_NOTIFY = 1059
		
	}

	/// <summary>
	/// The five enums from here through MJRoomStatus each declare a member for 0. A C# default or
	/// an unassigned field therefore names a real member, which is MJ_COLOR_NONE here.
	/// </summary>
	[global::ProtoBuf.ProtoContractAttribute(Name = @"MJCardColor")]
	public enum MJCardColor {
		
		[global::ProtoBuf.ProtoEnumAttribute(Name = @"MJ_COLOR_NONE", Value = 0)]
		MJ_COLOR_NONE = 0,
		[global::ProtoBuf.ProtoEnumAttribute(Name = @"WAN", Value = 1)]
		WAN = 1,
		[global::ProtoBuf.ProtoEnumAttribute(Name = @"TIAO", Value = 2)]
		TIAO = 2,
		[global::ProtoBuf.ProtoEnumAttribute(Name = @"TONG", Value = 3)]
		TONG = 3
		
	}
	
	/// <summary>
	/// Values 0 to 3 are separate choices. No Flags attribute is applied, and 3 has its own member,
	/// so ToString on 3 gives IS_ON rather than a combination of names.
	/// </summary>
	[global::ProtoBuf.ProtoContractAttribute(Name = @"MJChangeCardsWay")]
	public enum MJChangeCardsWay {
		
		[global::ProtoBuf.ProtoEnumAttribute(Name = @"MJ_CHANGE_NONE", Value = 0)]
		MJ_CHANGE_NONE = 0,
		[global::ProtoBuf.ProtoEnumAttribute(Name = @"CLOCK_WISE", Value = 1)]
		CLOCK_WISE = 1,
		[global::ProtoBuf.ProtoEnumAttribute(Name = @"COUNTER_CLOCK_WISE", Value = 2)]
		COUNTER_CLOCK_WISE = 2,
		[global::ProtoBuf.ProtoEnumAttribute(Name = @"IS_ON", Value = 3)]
		IS_ON = 3
		
	}
	
	/// <summary>
	/// Only two values are defined. MAIN is 0, so a field left at its C# default reads as MAIN, not
	/// as an absent choice.
	/// </summary>
	[global::ProtoBuf.ProtoContractAttribute(Name = @"MJHuPosition")]
	public enum MJHuPosition {
		
		[global::ProtoBuf.ProtoEnumAttribute(Name = @"MAIN", Value = 0)]
		MAIN = 0,
		[global::ProtoBuf.ProtoEnumAttribute(Name = @"VICE", Value = 1)]
		VICE = 1
		
	}
	
	/// <summary>
	/// Statuses run consecutively from 0 to 8, so a range test of 0 to 8 accepts exactly the
	/// defined members. Each _ING member is one less than its _OK partner: READY_ING 1 and READY_OK
	/// 2, CHANGE_CARD_ING 3 and CHANGE_CARD_OK 4, SURE_QUE_ING 5 and SURE_QUE_OK 6.
	/// </summary>
	[global::ProtoBuf.ProtoContractAttribute(Name = @"MJPlayerStatus")]
	public enum MJPlayerStatus {
		
		[global::ProtoBuf.ProtoEnumAttribute(Name = @"MJ_NONE", Value = 0)]
		MJ_NONE = 0,
		[global::ProtoBuf.ProtoEnumAttribute(Name = @"READY_ING", Value = 1)]
		READY_ING = 1,
		[global::ProtoBuf.ProtoEnumAttribute(Name = @"READY_OK", Value = 2)]
		READY_OK = 2,
		[global::ProtoBuf.ProtoEnumAttribute(Name = @"CHANGE_CARD_ING", Value = 3)]
		CHANGE_CARD_ING = 3,
		[global::ProtoBuf.ProtoEnumAttribute(Name = @"CHANGE_CARD_OK", Value = 4)]
		CHANGE_CARD_OK = 4,
		[global::ProtoBuf.ProtoEnumAttribute(Name = @"SURE_QUE_ING", Value = 5)]
		SURE_QUE_ING = 5,
		[global::ProtoBuf.ProtoEnumAttribute(Name = @"SURE_QUE_OK", Value = 6)]
		SURE_QUE_OK = 6,
		[global::ProtoBuf.ProtoEnumAttribute(Name = @"PLAYING", Value = 7)]
		PLAYING = 7,
		[global::ProtoBuf.ProtoEnumAttribute(Name = @"LOSE", Value = 8)]
		LOSE = 8
		
	}
	
	/// <summary>
	/// Room statuses run consecutively from 0 to 7, with MJR_NONE as the C# default. The names
	/// overlap with MJPlayerStatus, but the numbers differ: READY is 1 here, while in
	/// MJPlayerStatus 1 is READY_ING.
	/// </summary>
	[global::ProtoBuf.ProtoContractAttribute(Name = @"MJRoomStatus")]
	public enum MJRoomStatus {
		
		[global::ProtoBuf.ProtoEnumAttribute(Name = @"MJR_NONE", Value = 0)]
		MJR_NONE = 0,
		[global::ProtoBuf.ProtoEnumAttribute(Name = @"READY", Value = 1)]
		READY = 1,
		[global::ProtoBuf.ProtoEnumAttribute(Name = @"DISPATCHER_CARD", Value = 2)]
		DISPATCHER_CARD = 2,
		[global::ProtoBuf.ProtoEnumAttribute(Name = @"CHANGE_CARD", Value = 3)]
		CHANGE_CARD = 3,
		[global::ProtoBuf.ProtoEnumAttribute(Name = @"SURE_QUE", Value = 4)]
		SURE_QUE = 4,
		[global::ProtoBuf.ProtoEnumAttribute(Name = @"PLAY", Value = 5)]
		PLAY = 5,
		[global::ProtoBuf.ProtoEnumAttribute(Name = @"LIU_JU", Value = 6)]
		LIU_JU = 6,
		[global::ProtoBuf.ProtoEnumAttribute(Name = @"OVER", Value = 7)]
		OVER = 7
		
	}
	
	/// <summary>
	/// Values form three runs: 4608–4617, 4624–4633 and 4640–4646. In hexadecimal these are
	/// 0x1200–0x1209, 0x1210–0x1219 and 0x1220–0x1226, so the last hex digit stays within 0 to 9.
	/// 4608 encodes as the two-byte varint 0x80 0x24, because 4608 is 36 × 128 and 36 is 0x24.
	/// </summary>
	[global::ProtoBuf.ProtoContractAttribute(Name = @"MaJiangCommandID")]
	public enum MaJiangCommandID {
		
		[global::ProtoBuf.ProtoEnumAttribute(Name = @"MJ_READY_REQUEST", Value = 4608)]
		MJ_READY_REQUEST = 4608,

		[global::ProtoBuf.ProtoEnumAttribute(Name = @"MJ_STATUS_NOTIFY", Value = 4609)]
		MJ_STATUS_NOTIFY = 4609,
		
		[global::ProtoBuf.ProtoEnumAttribute(Name = @"MJ_HOLD_CARDS_NOTIFY", Value = 4610)]
		MJ_HOLD_CARDS_NOTIFY = 4610,
		
		[global::ProtoBuf.ProtoEnumAttribute(Name = @"MJ_SYNC_CRRENT_JU_NOTIFY", Value = 4611)]
		MJ_SYNC_CRRENT_JU_NOTIFY = 4611,

		[global::ProtoBuf.ProtoEnumAttribute(Name = @"MJ_SYNC_CARD_NUMBER_NOTIFY", Value = 4612)]
		MJ_SYNC_CARD_NUMBER_NOTIFY = 4612,
		
		[global::ProtoBuf.ProtoEnumAttribute(Name = @"MJ_SYNC_ROOM_STATUS_NOTIFY", Value = 4613)]
		MJ_SYNC_ROOM_STATUS_NOTIFY = 4613,

		[global::ProtoBuf.ProtoEnumAttribute(Name = @"MJ_CHANGE_CARD_REQUEST", Value = 4614)]
		MJ_CHANGE_CARD_REQUEST = 4614,

		[global::ProtoBuf.ProtoEnumAttribute(Name = @"MJ_CHANGE_CARD_NOTIFY", Value = 4615)]
		MJ_CHANGE_CARD_NOTIFY = 4615,
		
		[global::ProtoBuf.ProtoEnumAttribute(Name = @"MJ_SURE_QUE_REQUEST", Value = 4616)]
		MJ_SURE_QUE_REQUEST = 4616,
		
		[global::ProtoBuf.ProtoEnumAttribute(Name = @"MJ_SURE_QUE_NOTIFY", Value = 4617)]
		MJ_SURE_QUE_NOTIFY = 4617,

		/// <summary>
		/// 4618 to 4623 (0x120A–0x120F) have no member, so this run restarts at 4624, which is
		/// 0x1210.
		/// </summary>
		[global::ProtoBuf.ProtoEnumAttribute(Name = @"MJ_ACTIVITY_NOTIFY", Value = 4624)]
		MJ_ACTIVITY_NOTIFY = 4624,

		[global::ProtoBuf.ProtoEnumAttribute(Name = @"MJ_CLIENT_ACTIVITY_REQUEST", Value = 4625)]
		MJ_CLIENT_ACTIVITY_REQUEST = 4625,

		[global::ProtoBuf.ProtoEnumAttribute(Name = @"MJ_CLIENT_ACTIVITY_NOTIFY", Value = 4626)]
		MJ_CLIENT_ACTIVITY_NOTIFY = 4626,

		[global::ProtoBuf.ProtoEnumAttribute(Name = @"MJ_OUT_CARD_ACTIVITY_REQUEST", Value = 4627)]
		MJ_OUT_CARD_ACTIVITY_REQUEST = 4627,
		
		[global::ProtoBuf.ProtoEnumAttribute(Name = @"MJ_SETTLEMENT_NOTIFY", Value = 4628)]
		MJ_SETTLEMENT_NOTIFY = 4628,
		
		[global::ProtoBuf.ProtoEnumAttribute(Name = @"MJ_BATTLE_BILLING_DETAIL_REQUEST", Value = 4629)]
		MJ_BATTLE_BILLING_DETAIL_REQUEST = 4629,
		
		[global::ProtoBuf.ProtoEnumAttribute(Name = @"MJ_BATTLE_BILLING_DETAIL_NOTIFY", Value = 4630)]
		MJ_BATTLE_BILLING_DETAIL_NOTIFY = 4630,
		
		[global::ProtoBuf.ProtoEnumAttribute(Name = @"MJ_BATTLE_RESULTS_REQUEST", Value = 4631)]
		MJ_BATTLE_RESULTS_REQUEST = 4631,
		
		[global::ProtoBuf.ProtoEnumAttribute(Name = @"MJ_BATTLE_RESULTS_NOTIFY", Value = 4632)]
		MJ_BATTLE_RESULTS_NOTIFY = 4632,
		
		[global::ProtoBuf.ProtoEnumAttribute(Name = @"MJ_READY_ALL_INFO_NOTIFY", Value = 4633)]
		MJ_READY_ALL_INFO_NOTIFY = 4633,
		
		/// <summary>
		/// 4634 to 4639 are likewise unassigned. MJ_SCENES_INFO_NOTIFY opens the last run at 4640,
		/// which is 0x1220.
		/// </summary>
		[global::ProtoBuf.ProtoEnumAttribute(Name = @"MJ_SCENES_INFO_NOTIFY", Value = 4640)]
		MJ_SCENES_INFO_NOTIFY = 4640,
		
		[global::ProtoBuf.ProtoEnumAttribute(Name = @"MJ_CHANGE_CARD_INFO_NOTIFY", Value = 4641)]
		MJ_CHANGE_CARD_INFO_NOTIFY = 4641,
		
		[global::ProtoBuf.ProtoEnumAttribute(Name = @"MJ_SURE_QUE_INFO_NOTIFY", Value = 4642)]
		MJ_SURE_QUE_INFO_NOTIFY = 4642,

		[global::ProtoBuf.ProtoEnumAttribute(Name = @"MJ_BATTLE_RECORD_REQUEST", Value = 4643)]
		MJ_BATTLE_RECORD_REQUEST = 4643,

		[global::ProtoBuf.ProtoEnumAttribute(Name = @"MJ_BATTLE_RECORD_ANSWER", Value = 4644)]
		MJ_BATTLE_RECORD_ANSWER = 4644,

		[global::ProtoBuf.ProtoEnumAttribute(Name = @"MJ_CLIENT_HURTINFO_NOTIFY", Value = 4645)]
		MJ_CLIENT_HURTINFO_NOTIFY = 4645,
		
		/// <summary>
		/// 4646 is the highest value in this enum. It still encodes in two varint bytes, 0xA6 0x24:
		/// 4646 - 4608 = 38, with the continuation bit set, gives 0xA6, and 4646 &gt;&gt; 7 = 36.
		/// </summary>
		[global::ProtoBuf.ProtoEnumAttribute(Name = @"MJ_PLAYER_LOSE_NOTIFY", Value = 4646)]
		MJ_PLAYER_LOSE_NOTIFY = 4646
		
	}

}
