/*
 * Serializes and deserializes the login, ping, friend-query and gift messages with protobuf-net's
 * low-level ProtoWriter and ProtoReader. Each message type has one static Write and one static
 * Read overload, and overload resolution on the message argument picks between them. Each Write
 * rejects subclasses, emits its known fields in ascending field-number order as a header followed
 * by a value, and then appends any unknown fields kept from an earlier read. Each Read loops over
 * field headers until the reader reports the end, creates the message lazily and sends unknown
 * fields to extension data. The two list answers nest FriendData messages by calling FriendData's
 * Write and Read inside sub-item brackets.
 */
namespace Network.Message {
	public sealed partial class Serializer : ProtoBuf.Meta.TypeModel {
		/// <summary>
		/// Only a null name is skipped here. An empty string is still written as field 1 with
		/// length zero, unlike most string fields in this class, which also skip empty strings.
		/// </summary>
		private static void Write(FindRoleByNameRequest message, ProtoBuf.ProtoWriter writer) {
			// The test is on the exact type, so an instance of any class derived from
			// FindRoleByNameRequest throws instead of being written as the base type.
			if (message.GetType() != typeof(FindRoleByNameRequest)) {
				ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(FindRoleByNameRequest), message.GetType());
			}
			string name = message.name;
			if (name != null) {
				// Field 1 with wire type String means length-delimited, so in the protobuf format
				// the header byte is (1 << 3) | 2 = 0x0A. The UTF-8 byte length and then the bytes
				// follow it.
				ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
				ProtoBuf.ProtoWriter.WriteString(name, writer);
			}
			// Writes back fields that an earlier Read stored as extension data, so fields unknown
			// to this code survive a read-then-write round trip. They go after the known fields.
			ProtoBuf.ProtoWriter.AppendExtensionData(message, writer);
		}
		
		/// <summary>
		/// Merges into the passed message when it is non-null and otherwise builds a new one.
		/// Passing default(T) gives a fresh instance, which is how the list readers below use the
		/// Read overloads.
		/// </summary>
		private static FindRoleByNameRequest Read(FindRoleByNameRequest message, ProtoBuf.ProtoReader reader) {
			int field;
			// ReadFieldHeader returns 0 at the end of the data or of the enclosing sub-item, and
			// that ends the loop. Each positive value is a field number.
			while ((field = reader.ReadFieldHeader()) > 0) {
				switch (field) {
					default: {
						// The message is created on the first field seen rather than up front.
						// NoteObject registers the new object with the reader before any data is
						// read into it.
						if (message == null) {
							message = new FindRoleByNameRequest();
							ProtoBuf.ProtoReader.NoteObject(message, reader);
						}
						// Unknown field numbers are kept as raw extension data on the message
						// instead of being dropped, which lets Write emit them again.
						reader.AppendExtensionData(message);
						break;
					}
					case 1: {
						if (message == null) {
							message = new FindRoleByNameRequest();
							ProtoBuf.ProtoReader.NoteObject(message, reader);
						}
						string text = reader.ReadString();
						// A null result leaves any earlier name in place when data is being merged
						// into an existing message.
						if (text != null) {
							message.name = text;
						}
						break;
					}
				}
			}
			// An empty payload has no headers at all, so no case ran. This still returns a new
			// message instead of null.
			if (message == null) {
				message = new FindRoleByNameRequest();
				ProtoBuf.ProtoReader.NoteObject(message, reader);
			}
			return message;
		}
		
		private static void Write(FriendData message, ProtoBuf.ProtoWriter writer) {
			if (message.GetType() != typeof(FriendData)) {
				ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(FriendData), message.GetType());
			}
			int uid = message.uid;
			// Zero is skipped for uid, sex and online, so a zero value never reaches the wire.
			// Read then leaves the field untouched instead of assigning it.
			if (uid != 0) {
				ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
				// As a varint, uid 300 is written as the bytes 0xAC 0x02 after the header byte
				// 0x08. A negative int is sign-extended to 64 bits and takes ten bytes.
				ProtoBuf.ProtoWriter.WriteInt32(uid, writer);
			}
			string name = message.name;
			// Both null and empty strings are omitted, so an empty name is not sent and Read
			// leaves the target's name as it was.
			if (name != null && name != "") {
				ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
				ProtoBuf.ProtoWriter.WriteString(name, writer);
			}
			string portrait = message.portrait;
			if (portrait != null && portrait != "") {
				ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, writer);
				ProtoBuf.ProtoWriter.WriteString(portrait, writer);
			}
			int sex = message.sex;
			if (sex != 0) {
				ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, writer);
				ProtoBuf.ProtoWriter.WriteInt32(sex, writer);
			}
			int online = message.online;
			if (online != 0) {
				ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, writer);
				ProtoBuf.ProtoWriter.WriteInt32(online, writer);
			}
			ProtoBuf.ProtoWriter.AppendExtensionData(message, writer);
		}
		
		/// <summary>
		/// Also runs once for each element of the two FriendData lists. There it runs inside a
		/// sub-item, so ReadFieldHeader returns 0 at the end of the element rather than at the end
		/// of the outer message.
		/// </summary>
		private static FriendData Read(FriendData message, ProtoBuf.ProtoReader reader) {
			int field;
			while ((field = reader.ReadFieldHeader()) > 0) {
				switch (field) {
					case 1: {
						if (message == null) {
							message = new FriendData();
							ProtoBuf.ProtoReader.NoteObject(message, reader);
						}
						// If field 1 appears twice on the wire, the later value overwrites the
						// earlier one, so the last occurrence wins.
						message.uid = reader.ReadInt32();
						break;
					}
					case 2: {
						if (message == null) {
							message = new FriendData();
							ProtoBuf.ProtoReader.NoteObject(message, reader);
						}
						string text = reader.ReadString();
						if (text != null) {
							message.name = text;
						}
						break;
					}
					case 3: {
						if (message == null) {
							message = new FriendData();
							ProtoBuf.ProtoReader.NoteObject(message, reader);
						}
						string text = reader.ReadString();
						if (text != null) {
							message.portrait = text;
						}
						break;
					}
					case 4: {
						if (message == null) {
							message = new FriendData();
							ProtoBuf.ProtoReader.NoteObject(message, reader);
						}
						message.sex = reader.ReadInt32();
						break;
					}
					case 5: {
						if (message == null) {
							message = new FriendData();
							ProtoBuf.ProtoReader.NoteObject(message, reader);
						}
						message.online = reader.ReadInt32();
						break;
					}
					default: {
						if (message == null) {
							message = new FriendData();
							ProtoBuf.ProtoReader.NoteObject(message, reader);
						}
						reader.AppendExtensionData(message);
						break;
					}
				}
			}
			if (message == null) {
				message = new FriendData();
				ProtoBuf.ProtoReader.NoteObject(message, reader);
			}
			return message;
		}
		
		private static void Write(GameLoginAnswer message, ProtoBuf.ProtoWriter writer) {
			if (message.GetType() != typeof(GameLoginAnswer)) {
				ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(GameLoginAnswer), message.GetType());
			}
			// state is written even when it is zero, so field 1 always appears in this answer.
			// roleId and nowSid are written only when they are non-default.
			int state = message.state;
			ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
			ProtoBuf.ProtoWriter.WriteInt32(state, writer);
			int roleId = message.roleId;
			if (roleId != 0) {
				ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
				ProtoBuf.ProtoWriter.WriteInt32(roleId, writer);
			}
			string nowSid = message.nowSid;
			if (nowSid != null && nowSid != "") {
				ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, writer);
				ProtoBuf.ProtoWriter.WriteString(nowSid, writer);
			}
			ProtoBuf.ProtoWriter.AppendExtensionData(message, writer);
		}
		
		/// <summary>
		/// The cases match Write's numbering: 1 is state, 2 is roleId and 3 is nowSid. A field that
		/// is absent keeps whatever value the message already had.
		/// </summary>
		private static GameLoginAnswer Read(GameLoginAnswer message, ProtoBuf.ProtoReader reader) {
			int field;
			while ((field = reader.ReadFieldHeader()) > 0) {
				switch (field) {
					case 1: {
						if (message == null) {
							message = new GameLoginAnswer();
							ProtoBuf.ProtoReader.NoteObject(message, reader);
						}
						message.state = reader.ReadInt32();
						break;
					}
					case 2: {
						if (message == null) {
							message = new GameLoginAnswer();
							ProtoBuf.ProtoReader.NoteObject(message, reader);
						}
						message.roleId = reader.ReadInt32();
						break;
					}
					case 3: {
						if (message == null) {
							message = new GameLoginAnswer();
							ProtoBuf.ProtoReader.NoteObject(message, reader);
						}
						string text = reader.ReadString();
						if (text != null) {
							message.nowSid = text;
						}
						break;
					}
					default: {
						if (message == null) {
							message = new GameLoginAnswer();
							ProtoBuf.ProtoReader.NoteObject(message, reader);
						}
						reader.AppendExtensionData(message);
						break;
					}
				}
			}
			if (message == null) {
				message = new GameLoginAnswer();
				ProtoBuf.ProtoReader.NoteObject(message, reader);
			}
			return message;
		}
		
		private static void Write(GameLoginRequest message, ProtoBuf.ProtoWriter writer) {
			if (message.GetType() != typeof(GameLoginRequest)) {
				ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(GameLoginRequest), message.GetType());
			}
			string sessionId = message.sessionId;
			// sessionId is skipped only when it is null, so an empty session id still goes out as
			// a zero-length field 1. Empty param and ssoType are left out.
			if (sessionId != null) {
				ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
				ProtoBuf.ProtoWriter.WriteString(sessionId, writer);
			}
			string param = message.param;
			if (param != null && param != "") {
				ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
				ProtoBuf.ProtoWriter.WriteString(param, writer);
			}
			string ssoType = message.ssoType;
			if (ssoType != null && ssoType != "") {
				ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, writer);
				ProtoBuf.ProtoWriter.WriteString(ssoType, writer);
			}
			ProtoBuf.ProtoWriter.AppendExtensionData(message, writer);
		}
		
		/// <summary>
		/// Reads fields 1 to 3 into sessionId, param and ssoType. A string field repeated on the
		/// wire replaces the earlier value.
		/// </summary>
		private static GameLoginRequest Read(GameLoginRequest message, ProtoBuf.ProtoReader reader) {
			int field;
			while ((field = reader.ReadFieldHeader()) > 0) {
				switch (field) {
					case 1: {
						if (message == null) {
							message = new GameLoginRequest();
							ProtoBuf.ProtoReader.NoteObject(message, reader);
						}
						string text = reader.ReadString();
						if (text != null) {
							message.sessionId = text;
						}
						break;
					}
					case 2: {
						if (message == null) {
							message = new GameLoginRequest();
							ProtoBuf.ProtoReader.NoteObject(message, reader);
						}
						string text = reader.ReadString();
						if (text != null) {
							message.param = text;
						}
						break;
					}
					case 3: {
						if (message == null) {
							message = new GameLoginRequest();
							ProtoBuf.ProtoReader.NoteObject(message, reader);
						}
						string text = reader.ReadString();
						if (text != null) {
							message.ssoType = text;
						}
						break;
					}
					default: {
						if (message == null) {
							message = new GameLoginRequest();
							ProtoBuf.ProtoReader.NoteObject(message, reader);
						}
						reader.AppendExtensionData(message);
						break;
					}
				}
			}
			if (message == null) {
				message = new GameLoginRequest();
				ProtoBuf.ProtoReader.NoteObject(message, reader);
			}
			return message;
		}
		
		private static void Write(GamePingEcho message, ProtoBuf.ProtoWriter writer) {
			if (message.GetType() != typeof(GamePingEcho)) {
				ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(GamePingEcho), message.GetType());
			}
			int timestamp = message.timestamp;
			// timestamp is written even when it is zero, so every echo carries field 1. It is an
			// Int32 varint, so the value must fit the int range.
			ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
			ProtoBuf.ProtoWriter.WriteInt32(timestamp, writer);
			ProtoBuf.ProtoWriter.AppendExtensionData(message, writer);
		}
		
		private static GamePingEcho Read(GamePingEcho message, ProtoBuf.ProtoReader reader) {
			int field;
			while ((field = reader.ReadFieldHeader()) > 0) {
				switch (field) {
					// The default label comes first, but a C# switch matches by value, so field 1
					// still reaches its own case below.
					default: {
						if (message == null) {
							message = new GamePingEcho();
							ProtoBuf.ProtoReader.NoteObject(message, reader);
						}
						reader.AppendExtensionData(message);
						break;
					}
					case 1: {
						if (message == null) {
							message = new GamePingEcho();
							ProtoBuf.ProtoReader.NoteObject(message, reader);
						}
						message.timestamp = reader.ReadInt32();
						break;
					}
				}
			}
			if (message == null) {
				message = new GamePingEcho();
				ProtoBuf.ProtoReader.NoteObject(message, reader);
			}
			return message;
		}
		
		private static void Write(GetFriendDataAnswer message, ProtoBuf.ProtoWriter writer) {
			if (message.GetType() != typeof(GetFriendDataAnswer)) {
				ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(GetFriendDataAnswer), message.GetType());
			}
			// Uses the same field numbers and skip rules as FriendData, except that uid is written
			// even when it is zero, so this answer always carries field 1.
			int uid = message.uid;
			ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
			ProtoBuf.ProtoWriter.WriteInt32(uid, writer);
			string name = message.name;
			if (name != null && name != "") {
				ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
				ProtoBuf.ProtoWriter.WriteString(name, writer);
			}
			string portrait = message.portrait;
			if (portrait != null && portrait != "") {
				ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, writer);
				ProtoBuf.ProtoWriter.WriteString(portrait, writer);
			}
			int sex = message.sex;
			if (sex != 0) {
				ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, writer);
				ProtoBuf.ProtoWriter.WriteInt32(sex, writer);
			}
			int online = message.online;
			if (online != 0) {
				ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, writer);
				ProtoBuf.ProtoWriter.WriteInt32(online, writer);
			}
			ProtoBuf.ProtoWriter.AppendExtensionData(message, writer);
		}
		
		private static GetFriendDataAnswer Read(GetFriendDataAnswer message, ProtoBuf.ProtoReader reader) {
			int field;
			while ((field = reader.ReadFieldHeader()) > 0) {
				switch (field) {
					case 1: {
						if (message == null) {
							message = new GetFriendDataAnswer();
							ProtoBuf.ProtoReader.NoteObject(message, reader);
						}
						message.uid = reader.ReadInt32();
						break;
					}
					case 2: {
						if (message == null) {
							message = new GetFriendDataAnswer();
							ProtoBuf.ProtoReader.NoteObject(message, reader);
						}
						string text = reader.ReadString();
						if (text != null) {
							message.name = text;
						}
						break;
					}
					case 3: {
						if (message == null) {
							message = new GetFriendDataAnswer();
							ProtoBuf.ProtoReader.NoteObject(message, reader);
						}
						string text = reader.ReadString();
						if (text != null) {
							message.portrait = text;
						}
						break;
					}
					case 4: {
						if (message == null) {
							message = new GetFriendDataAnswer();
							ProtoBuf.ProtoReader.NoteObject(message, reader);
						}
						message.sex = reader.ReadInt32();
						break;
					}
					case 5: {
						if (message == null) {
							message = new GetFriendDataAnswer();
							ProtoBuf.ProtoReader.NoteObject(message, reader);
						}
						message.online = reader.ReadInt32();
						break;
					}
					default: {
						if (message == null) {
							message = new GetFriendDataAnswer();
							ProtoBuf.ProtoReader.NoteObject(message, reader);
						}
						reader.AppendExtensionData(message);
						break;
					}
				}
			}
			if (message == null) {
				message = new GetFriendDataAnswer();
				ProtoBuf.ProtoReader.NoteObject(message, reader);
			}
			return message;
		}
		
		private static void Write(GetFriendDataRequest message, ProtoBuf.ProtoWriter writer) {
			if (message.GetType() != typeof(GetFriendDataRequest)) {
				ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(GetFriendDataRequest), message.GetType());
			}
			// uid is always written, so a request for uid 0 still produces the two bytes 0x08
			// 0x00.
			int uid = message.uid;
			ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
			ProtoBuf.ProtoWriter.WriteInt32(uid, writer);
			ProtoBuf.ProtoWriter.AppendExtensionData(message, writer);
		}
		
		private static GetFriendDataRequest Read(GetFriendDataRequest message, ProtoBuf.ProtoReader reader) {
			int field;
			while ((field = reader.ReadFieldHeader()) > 0) {
				switch (field) {
					default: {
						if (message == null) {
							message = new GetFriendDataRequest();
							ProtoBuf.ProtoReader.NoteObject(message, reader);
						}
						reader.AppendExtensionData(message);
						break;
					}
					case 1: {
						if (message == null) {
							message = new GetFriendDataRequest();
							ProtoBuf.ProtoReader.NoteObject(message, reader);
						}
						message.uid = reader.ReadInt32();
						break;
					}
				}
			}
			if (message == null) {
				message = new GetFriendDataRequest();
				ProtoBuf.ProtoReader.NoteObject(message, reader);
			}
			return message;
		}
		
		private static void Write(GetFriendListAnswer message, ProtoBuf.ProtoWriter writer) {
			if (message.GetType() != typeof(GetFriendListAnswer)) {
				ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(GetFriendListAnswer), message.GetType());
			}
			global::System.Collections.Generic.List<FriendData> listData = message.listData;
			// A null list writes nothing, exactly as an empty list does, so a reader cannot tell
			// the two apart.
			if (listData != null) {
				foreach (FriendData current in listData) {
					// Each friend is its own occurrence of field 1 with wire type String, meaning
					// length-delimited. For example, three friends produce three headers, each
					// followed by one nested message.
					ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
					// StartSubItem opens a length-prefixed nested message, and EndSubItem uses the
					// token to close it once FriendData's Write has produced its bytes. Every
					// Start needs its matching End on the same writer.
					ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(current, writer);
					// Overload resolution picks the FriendData Write, which throws for any element
					// whose runtime type is a subclass of FriendData.
					Write(current, writer);
					ProtoBuf.ProtoWriter.EndSubItem(token, writer);
				}
			}
			ProtoBuf.ProtoWriter.AppendExtensionData(message, writer);
		}
		
		private static GetFriendListAnswer Read(GetFriendListAnswer message, ProtoBuf.ProtoReader reader) {
			int field;
			while ((field = reader.ReadFieldHeader()) > 0) {
				switch (field) {
					default: {
						if (message == null) {
							message = new GetFriendListAnswer();
							ProtoBuf.ProtoReader.NoteObject(message, reader);
						}
						reader.AppendExtensionData(message);
						break;
					}
					case 1: {
						if (message == null) {
							message = new GetFriendListAnswer();
							ProtoBuf.ProtoReader.NoteObject(message, reader);
						}
						// The list is taken from the message when one is already there, so a merge
						// appends to the existing entries rather than starting over.
						global::System.Collections.Generic.List<FriendData> list = message.listData;
						if (list == null) {
							list = new global::System.Collections.Generic.List<FriendData>();
						}
						// Stores the current field number so the do-while below keeps consuming
						// elements only while the very next header is the same field.
						int fieldNumber = reader.FieldNumber;
						// For example, three consecutive field-1 entries are all read in one pass
						// of this case. A field 1 that reappears after some other field re-enters
						// the case on a later pass of the outer loop.
						do {
							// StartSubItem reads the element's length prefix and limits the reader
							// to it. EndSubItem checks that the element was fully consumed and
							// restores the outer limit.
							ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
							// default(FriendData) is null, so FriendData's Read creates a new
							// object for each entry instead of merging them all into one shared
							// instance.
							FriendData item = Read(default(FriendData), reader);
							ProtoBuf.ProtoReader.EndSubItem(token, reader);
							list.Add(item);
						} while (reader.TryReadFieldHeader(fieldNumber));
						break;
					}
				}
			}
			if (message == null) {
				message = new GetFriendListAnswer();
				ProtoBuf.ProtoReader.NoteObject(message, reader);
			}
			return message;
		}
		
		private static void Write(GetFriendListRequest message, ProtoBuf.ProtoWriter writer) {
			if (message.GetType() != typeof(GetFriendListRequest)) {
				ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(GetFriendListRequest), message.GetType());
			}
			// This message defines no fields, so the only output is whatever extension data the
			// message carries.
			ProtoBuf.ProtoWriter.AppendExtensionData(message, writer);
		}
		
		private static GetFriendListRequest Read(GetFriendListRequest message, ProtoBuf.ProtoReader reader) {
			// With no known fields there is nothing to switch on, so every field that arrives is
			// stored as extension data.
			while (reader.ReadFieldHeader() > 0) {
				if (message == null) {
					message = new GetFriendListRequest();
					ProtoBuf.ProtoReader.NoteObject(message, reader);
				}
				reader.AppendExtensionData(message);
			}
			if (message == null) {
				message = new GetFriendListRequest();
				ProtoBuf.ProtoReader.NoteObject(message, reader);
			}
			return message;
		}
		
		private static void Write(GetStrangersAnswer message, ProtoBuf.ProtoWriter writer) {
			if (message.GetType() != typeof(GetStrangersAnswer)) {
				ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(GetStrangersAnswer), message.GetType());
			}
			// Same layout as GetFriendListAnswer: each FriendData in friends becomes one
			// length-delimited field-1 entry, and a null list writes nothing.
			global::System.Collections.Generic.List<FriendData> friends = message.friends;
			if (friends != null) {
				foreach (FriendData current in friends) {
					ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
					ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(current, writer);
					Write(current, writer);
					ProtoBuf.ProtoWriter.EndSubItem(token, writer);
				}
			}
			ProtoBuf.ProtoWriter.AppendExtensionData(message, writer);
		}
		
		private static GetStrangersAnswer Read(GetStrangersAnswer message, ProtoBuf.ProtoReader reader) {
			int field;
			while ((field = reader.ReadFieldHeader()) > 0) {
				switch (field) {
					default: {
						if (message == null) {
							message = new GetStrangersAnswer();
							ProtoBuf.ProtoReader.NoteObject(message, reader);
						}
						reader.AppendExtensionData(message);
						break;
					}
					case 1: {
						if (message == null) {
							message = new GetStrangersAnswer();
							ProtoBuf.ProtoReader.NoteObject(message, reader);
						}
						// Existing entries are reused when merging, as in GetFriendListAnswer's
						// Read.
						global::System.Collections.Generic.List<FriendData> list = message.friends;
						if (list == null) {
							list = new global::System.Collections.Generic.List<FriendData>();
						}
						// Consecutive field-1 elements are consumed in one pass, the same way
						// GetFriendListAnswer's Read does it.
						int fieldNumber = reader.FieldNumber;
						do {
							ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
							FriendData item = Read(default(FriendData), reader);
							ProtoBuf.ProtoReader.EndSubItem(token, reader);
							list.Add(item);
						} while (reader.TryReadFieldHeader(fieldNumber));
						break;
					}
				}
			}
			if (message == null) {
				message = new GetStrangersAnswer();
				ProtoBuf.ProtoReader.NoteObject(message, reader);
			}
			return message;
		}
		
		private static void Write(GetStrangersRequest message, ProtoBuf.ProtoWriter writer) {
			if (message.GetType() != typeof(GetStrangersRequest)) {
				ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(GetStrangersRequest), message.GetType());
			}
			ProtoBuf.ProtoWriter.AppendExtensionData(message, writer);
		}
		
		private static GetStrangersRequest Read(GetStrangersRequest message, ProtoBuf.ProtoReader reader) {
			// As in GetFriendListRequest, no field is known here, so all incoming fields go to
			// extension data and the result otherwise has default values.
			while (reader.ReadFieldHeader() > 0) {
				if (message == null) {
					message = new GetStrangersRequest();
					ProtoBuf.ProtoReader.NoteObject(message, reader);
				}
				reader.AppendExtensionData(message);
			}
			if (message == null) {
				message = new GetStrangersRequest();
				ProtoBuf.ProtoReader.NoteObject(message, reader);
			}
			return message;
		}
		
		private static void Write(GiftToFriendAnswer message, ProtoBuf.ProtoWriter writer) {
			if (message.GetType() != typeof(GiftToFriendAnswer)) {
				ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(GiftToFriendAnswer), message.GetType());
			}
			// result is written even when it is zero, so a reader always finds field 1 in this
			// answer.
			int result = message.result;
			ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
			ProtoBuf.ProtoWriter.WriteInt32(result, writer);
			ProtoBuf.ProtoWriter.AppendExtensionData(message, writer);
		}
		
		private static GiftToFriendAnswer Read(GiftToFriendAnswer message, ProtoBuf.ProtoReader reader) {
			int field;
			while ((field = reader.ReadFieldHeader()) > 0) {
				switch (field) {
					default: {
						if (message == null) {
							message = new GiftToFriendAnswer();
							ProtoBuf.ProtoReader.NoteObject(message, reader);
						}
						reader.AppendExtensionData(message);
						break;
					}
					case 1: {
						if (message == null) {
							message = new GiftToFriendAnswer();
							ProtoBuf.ProtoReader.NoteObject(message, reader);
						}
						message.result = reader.ReadInt32();
						break;
					}
				}
			}
			if (message == null) {
				message = new GiftToFriendAnswer();
				ProtoBuf.ProtoReader.NoteObject(message, reader);
			}
			return message;
		}
		
		private static void Write(GiftToFriendRequset message, ProtoBuf.ProtoWriter writer) {
			if (message.GetType() != typeof(GiftToFriendRequset)) {
				ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(GiftToFriendRequset), message.GetType());
			}
			// sendToUid is always written, even when it is zero. gold is omitted when it is zero,
			// and in that case Read leaves gold untouched.
			int sendToUid = message.sendToUid;
			ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
			ProtoBuf.ProtoWriter.WriteInt32(sendToUid, writer);
			int gold = message.gold;
			if (gold != 0) {
				ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
				ProtoBuf.ProtoWriter.WriteInt32(gold, writer);
			}
			ProtoBuf.ProtoWriter.AppendExtensionData(message, writer);
		}
		
		private static GiftToFriendRequset Read(GiftToFriendRequset message, ProtoBuf.ProtoReader reader) {
			int field;
			while ((field = reader.ReadFieldHeader()) > 0) {
				switch (field) {
					case 1: {
						if (message == null) {
							message = new GiftToFriendRequset();
							ProtoBuf.ProtoReader.NoteObject(message, reader);
						}
						// Field numbers match Write: 1 is sendToUid and 2 is gold. Any other
						// number goes to extension data in the default case.
						message.sendToUid = reader.ReadInt32();
						break;
					}
					case 2: {
						if (message == null) {
							message = new GiftToFriendRequset();
							ProtoBuf.ProtoReader.NoteObject(message, reader);
						}
						message.gold = reader.ReadInt32();
						break;
					}
					default: {
						if (message == null) {
							message = new GiftToFriendRequset();
							ProtoBuf.ProtoReader.NoteObject(message, reader);
						}
						reader.AppendExtensionData(message);
						break;
					}
				}
			}
			if (message == null) {
				message = new GiftToFriendRequset();
				ProtoBuf.ProtoReader.NoteObject(message, reader);
			}
			return message;
		}
		
		private static void Write(GiftToRoleLog message, ProtoBuf.ProtoWriter writer) {
			if (message.GetType() != typeof(GiftToRoleLog)) {
				ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(GiftToRoleLog), message.GetType());
			}
			// The integer fields sendUid, toUid, currencyType, amount and time are written even
			// when they are zero. The two role names are left out when null or empty.
			int sendUid = message.sendUid;
			ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
			ProtoBuf.ProtoWriter.WriteInt32(sendUid, writer);
			string sendRoleName = message.sendRoleName;
			if (sendRoleName != null && sendRoleName != "") {
				ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
				ProtoBuf.ProtoWriter.WriteString(sendRoleName, writer);
			}
			int toUid = message.toUid;
			// toUid is field 3, placed between the two name fields, so the output stays in
			// ascending field-number order: 1 to 7.
			ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
			ProtoBuf.ProtoWriter.WriteInt32(toUid, writer);
			string toRoleName = message.toRoleName;
			if (toRoleName != null && toRoleName != "") {
				ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.String, writer);
				ProtoBuf.ProtoWriter.WriteString(toRoleName, writer);
			}
			int currencyType = message.currencyType;
			ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, writer);
			ProtoBuf.ProtoWriter.WriteInt32(currencyType, writer);
			int amount = message.amount;
			ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.Variant, writer);
			ProtoBuf.ProtoWriter.WriteInt32(amount, writer);
			// time is a long written as an Int64 varint under field 7, so a reader needs a 64-bit
			// read to keep values outside the int range.
			long time = message.time;
			ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.Variant, writer);
			ProtoBuf.ProtoWriter.WriteInt64(time, writer);
			ProtoBuf.ProtoWriter.AppendExtensionData(message, writer);
		}
	}
}
