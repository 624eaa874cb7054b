/*
 * Encodes and decodes several network message types in the protobuf wire format by driving
 * protobuf-net's ProtoWriter and ProtoReader directly, with one Write and one Read overload per
 * message type. Each Write checks the exact runtime type and emits the known fields in
 * field-number order. It then appends any preserved unknown fields. Each Read loops over field
 * headers until the current message or sub-message ends, creating the target object lazily on the
 * first field, and returns a fresh instance when the input has no fields. Nested messages and
 * repeated entries are length-prefixed sub-items that call back into the matching overloads of
 * this partial class, so the overloads depend on each other by type.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;

namespace Network.Message
{
	public sealed partial class Serializer : TypeModel
	{
		/// <summary>
		/// Writes uid as field 1 even when it is zero, so the field is present on the wire. For
		/// example, uid 5 encodes as header byte 0x08 (field 1 shifted left 3, wire type 0)
		/// followed by 0x05.
		/// </summary>
		private static void Write(DeleteFriendRequest obj, ProtoWriter writer)
		{
			// The generated layout covers only the exact type, so a derived instance is rejected
			// by the library's exception instead of being written with the base type's fields.
			if (obj.GetType() != typeof(DeleteFriendRequest))
			{
				TypeModel.ThrowUnexpectedSubtype(typeof(DeleteFriendRequest), obj.GetType());
			}
			int uid = obj.uid;
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
			ProtoWriter.WriteInt32(uid, writer);
			// Re-emits unknown fields that an earlier Read captured on this object, after the
			// known fields. Without this, data from a newer schema would be lost when a message is
			// read and then written again.
			ProtoWriter.AppendExtensionData(obj, writer);
		}

		/// <summary>
		/// A non-null obj is merged into: fields present in the input overwrite its values, and
		/// fields that are absent keep their current values.
		/// </summary>
		private static DeleteFriendRequest Read(DeleteFriendRequest obj, ProtoReader reader)
		{
			int num;
			// ReadFieldHeader returns 0 at the end of the current sub-item or stream. That ends
			// the loop, and fields may arrive in any order.
			while ((num = reader.ReadFieldHeader()) > 0)
			{
				if (num == 1)
				{
					// The object is created only once a field is seen. NoteObject registers it
					// with the reader before any child data is read.
					if (obj == null)
					{
						DeleteFriendRequest deleteFriendRequest = new DeleteFriendRequest();
						ProtoReader.NoteObject(deleteFriendRequest, reader);
						obj = deleteFriendRequest;
					}
					int uid = reader.ReadInt32();
					obj.uid = uid;
				}
				else
				{
					if (obj == null)
					{
						DeleteFriendRequest deleteFriendRequest2 = new DeleteFriendRequest();
						ProtoReader.NoteObject(deleteFriendRequest2, reader);
						obj = deleteFriendRequest2;
					}
					// An unrecognised field number is stored in the object's extension data
					// instead of being dropped, and the matching Write re-emits it.
					reader.AppendExtensionData(obj);
				}
			}
			// When the input is empty or obj was null with no fields, a default instance is still
			// built and noted, so this method never returns null.
			if (obj == null)
			{
				DeleteFriendRequest deleteFriendRequest3 = new DeleteFriendRequest();
				ProtoReader.NoteObject(deleteFriendRequest3, reader);
				obj = deleteFriendRequest3;
			}
			return obj;
		}

		/// <summary>
		/// roomId is written without a zero check, so a roomId of 0 still produces field 1 on the
		/// wire.
		/// </summary>
		private static void Write(DismissRoomNotity obj, ProtoWriter writer)
		{
			if (obj.GetType() != typeof(DismissRoomNotity))
			{
				TypeModel.ThrowUnexpectedSubtype(typeof(DismissRoomNotity), obj.GetType());
			}
			int roomId = obj.roomId;
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
			ProtoWriter.WriteInt32(roomId, writer);
			ProtoWriter.AppendExtensionData(obj, writer);
		}

		/// <summary>
		/// Follows the same lazy-create, merge and extension pattern as the DeleteFriendRequest
		/// reader. Field 1 fills roomId, and a repeated field 1 leaves the last value read.
		/// </summary>
		private static DismissRoomNotity Read(DismissRoomNotity obj, ProtoReader reader)
		{
			int num;
			while ((num = reader.ReadFieldHeader()) > 0)
			{
				if (num == 1)
				{
					if (obj == null)
					{
						DismissRoomNotity dismissRoomNotity = new DismissRoomNotity();
						ProtoReader.NoteObject(dismissRoomNotity, reader);
						obj = dismissRoomNotity;
					}
					int roomId = reader.ReadInt32();
					obj.roomId = roomId;
				}
				else
				{
					if (obj == null)
					{
						DismissRoomNotity dismissRoomNotity2 = new DismissRoomNotity();
						ProtoReader.NoteObject(dismissRoomNotity2, reader);
						obj = dismissRoomNotity2;
					}
					reader.AppendExtensionData(obj);
				}
			}
			if (obj == null)
			{
				DismissRoomNotity dismissRoomNotity3 = new DismissRoomNotity();
				ProtoReader.NoteObject(dismissRoomNotity3, reader);
				obj = dismissRoomNotity3;
			}
			return obj;
		}

		/// <summary>
		/// Both fields are written without default checks. Example: uid 3 with result false gives
		/// the bytes 0x08 0x03 0x10 0x00, where 0x10 is the header for field 2 with varint wire
		/// type.
		/// </summary>
		private static void Write(DismissRoomVoteInfo obj, ProtoWriter writer)
		{
			if (obj.GetType() != typeof(DismissRoomVoteInfo))
			{
				TypeModel.ThrowUnexpectedSubtype(typeof(DismissRoomVoteInfo), obj.GetType());
			}
			int uid = obj.uid;
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
			ProtoWriter.WriteInt32(uid, writer);
			bool result = obj.result;
			ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
			ProtoWriter.WriteBoolean(result, writer);
			ProtoWriter.AppendExtensionData(obj, writer);
		}

		/// <summary>
		/// The fields may come in either order or be missing. A missing field leaves whatever value
		/// obj (or a new instance) already holds.
		/// </summary>
		private static DismissRoomVoteInfo Read(DismissRoomVoteInfo obj, ProtoReader reader)
		{
			int num;
			while ((num = reader.ReadFieldHeader()) > 0)
			{
				switch (num)
				{
				case 1:
				{
					if (obj == null)
					{
						DismissRoomVoteInfo dismissRoomVoteInfo = new DismissRoomVoteInfo();
						ProtoReader.NoteObject(dismissRoomVoteInfo, reader);
						obj = dismissRoomVoteInfo;
					}
					int uid = reader.ReadInt32();
					obj.uid = uid;
					break;
				}
				case 2:
				{
					if (obj == null)
					{
						DismissRoomVoteInfo dismissRoomVoteInfo2 = new DismissRoomVoteInfo();
						ProtoReader.NoteObject(dismissRoomVoteInfo2, reader);
						obj = dismissRoomVoteInfo2;
					}
					bool result = reader.ReadBoolean();
					obj.result = result;
					break;
				}
				default:
				{
					if (obj == null)
					{
						DismissRoomVoteInfo dismissRoomVoteInfo3 = new DismissRoomVoteInfo();
						ProtoReader.NoteObject(dismissRoomVoteInfo3, reader);
						obj = dismissRoomVoteInfo3;
					}
					reader.AppendExtensionData(obj);
					break;
				}
				}
			}
			if (obj == null)
			{
				DismissRoomVoteInfo dismissRoomVoteInfo4 = new DismissRoomVoteInfo();
				ProtoReader.NoteObject(dismissRoomVoteInfo4, reader);
				obj = dismissRoomVoteInfo4;
			}
			return obj;
		}

		/// <summary>
		/// Only a true result is written. A false result produces no field 1, so the message body
		/// may be empty apart from extension data.
		/// </summary>
		private static void Write(DismissRoomVoteResultNotity obj, ProtoWriter writer)
		{
			if (obj.GetType() != typeof(DismissRoomVoteResultNotity))
			{
				TypeModel.ThrowUnexpectedSubtype(typeof(DismissRoomVoteResultNotity), obj.GetType());
			}
			bool result = obj.result;
			if (result)
			{
				ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
				ProtoWriter.WriteBoolean(result, writer);
			}
			ProtoWriter.AppendExtensionData(obj, writer);
		}

		/// <summary>
		/// An absent field 1 leaves result at the new instance's initial value. This is how a false
		/// result sent by the writer above is received, because false is never encoded.
		/// </summary>
		private static DismissRoomVoteResultNotity Read(DismissRoomVoteResultNotity obj, ProtoReader reader)
		{
			int num;
			while ((num = reader.ReadFieldHeader()) > 0)
			{
				if (num == 1)
				{
					if (obj == null)
					{
						DismissRoomVoteResultNotity dismissRoomVoteResultNotity = new DismissRoomVoteResultNotity();
						ProtoReader.NoteObject(dismissRoomVoteResultNotity, reader);
						obj = dismissRoomVoteResultNotity;
					}
					bool result = reader.ReadBoolean();
					obj.result = result;
				}
				else
				{
					if (obj == null)
					{
						DismissRoomVoteResultNotity dismissRoomVoteResultNotity2 = new DismissRoomVoteResultNotity();
						ProtoReader.NoteObject(dismissRoomVoteResultNotity2, reader);
						obj = dismissRoomVoteResultNotity2;
					}
					reader.AppendExtensionData(obj);
				}
			}
			if (obj == null)
			{
				DismissRoomVoteResultNotity dismissRoomVoteResultNotity3 = new DismissRoomVoteResultNotity();
				ProtoReader.NoteObject(dismissRoomVoteResultNotity3, reader);
				obj = dismissRoomVoteResultNotity3;
			}
			return obj;
		}

		/// <summary>
		/// Each of the three lists is written as a repeated field, one length-prefixed entry per
		/// element. A null or empty list writes nothing for its field number.
		/// </summary>
		private static void Write(DynamicVars obj, ProtoWriter writer)
		{
			if (obj.GetType() != typeof(DynamicVars))
			{
				TypeModel.ThrowUnexpectedSubtype(typeof(DynamicVars), obj.GetType());
			}
			List<StrBoolME> list = obj.boolVars;
			if (list != null)
			{
				foreach (StrBoolME item in list)
				{
					// Wire type String marks a length-delimited entry. StartSubItem and EndSubItem
					// frame the nested Write so that the reader can find where each element ends.
					ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
					SubItemToken token = ProtoWriter.StartSubItem(item, writer);
					Write(item, writer);
					ProtoWriter.EndSubItem(token, writer);
				}
			}
			List<StrIntME> list2 = obj.intVars;
			if (list2 != null)
			{
				foreach (StrIntME item2 in list2)
				{
					ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
					SubItemToken token2 = ProtoWriter.StartSubItem(item2, writer);
					Write(item2, writer);
					ProtoWriter.EndSubItem(token2, writer);
				}
			}
			List<StrStrME> list3 = obj.strVars;
			if (list3 != null)
			{
				foreach (StrStrME item3 in list3)
				{
					ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
					SubItemToken token3 = ProtoWriter.StartSubItem(item3, writer);
					Write(item3, writer);
					ProtoWriter.EndSubItem(token3, writer);
				}
			}
			ProtoWriter.AppendExtensionData(obj, writer);
		}

		/// <summary>
		/// Each list field number is read in a run of consecutive entries. Entries of one field
		/// number that are split by other fields are read by separate runs of the loop.
		/// </summary>
		private static DynamicVars Read(DynamicVars obj, ProtoReader reader)
		{
			int num;
			while ((num = reader.ReadFieldHeader()) > 0)
			{
				switch (num)
				{
				case 1:
				{
					if (obj == null)
					{
						DynamicVars dynamicVars = new DynamicVars();
						ProtoReader.NoteObject(dynamicVars, reader);
						obj = dynamicVars;
					}
					List<StrBoolME> list = obj.boolVars;
					if (list == null)
					{
						list = new List<StrBoolME>();
					}
					// The field number is captured so that TryReadFieldHeader consumes the next
					// header only if it repeats this field. For input 1,1,2, two items are read in
					// this loop, and field 2 is then handled by the outer loop.
					int fieldNumber = reader.FieldNumber;
					do
					{
						List<StrBoolME> list2 = list;
						SubItemToken token = ProtoReader.StartSubItem(reader);
						// Passing null makes each element a new object instead of merging into a
						// previous one.
						StrBoolME item = Read((StrBoolME)null, reader);
						ProtoReader.EndSubItem(token, reader);
						list2.Add(item);
					}
					while (reader.TryReadFieldHeader(fieldNumber));
					break;
				}
				case 2:
				{
					if (obj == null)
					{
						DynamicVars dynamicVars2 = new DynamicVars();
						ProtoReader.NoteObject(dynamicVars2, reader);
						obj = dynamicVars2;
					}
					List<StrIntME> list3 = obj.intVars;
					if (list3 == null)
					{
						list3 = new List<StrIntME>();
					}
					// This is the same run-reading pattern as field 1, here with StrIntME
					// elements.
					int fieldNumber = reader.FieldNumber;
					do
					{
						List<StrIntME> list4 = list3;
						SubItemToken token2 = ProtoReader.StartSubItem(reader);
						StrIntME item2 = Read((StrIntME)null, reader);
						ProtoReader.EndSubItem(token2, reader);
						list4.Add(item2);
					}
					while (reader.TryReadFieldHeader(fieldNumber));
					break;
				}
				case 3:
				{
					if (obj == null)
					{
						DynamicVars dynamicVars3 = new DynamicVars();
						ProtoReader.NoteObject(dynamicVars3, reader);
						obj = dynamicVars3;
					}
					List<StrStrME> list5 = obj.strVars;
					if (list5 == null)
					{
						list5 = new List<StrStrME>();
					}
					// This is the same run-reading pattern again, with StrStrME elements read
					// until a header with a different field number appears.
					int fieldNumber = reader.FieldNumber;
					do
					{
						List<StrStrME> list6 = list5;
						SubItemToken token3 = ProtoReader.StartSubItem(reader);
						StrStrME item3 = Read((StrStrME)null, reader);
						ProtoReader.EndSubItem(token3, reader);
						list6.Add(item3);
					}
					while (reader.TryReadFieldHeader(fieldNumber));
					break;
				}
				default:
				{
					if (obj == null)
					{
						DynamicVars dynamicVars4 = new DynamicVars();
						ProtoReader.NoteObject(dynamicVars4, reader);
						obj = dynamicVars4;
					}
					reader.AppendExtensionData(obj);
					break;
				}
				}
			}
			if (obj == null)
			{
				DynamicVars dynamicVars5 = new DynamicVars();
				ProtoReader.NoteObject(dynamicVars5, reader);
				obj = dynamicVars5;
			}
			return obj;
		}

		/// <summary>
		/// Fields that hold their default value are left out. A null player, a null or empty
		/// failureReason, a false isWaiting and zero counters write nothing. Example: isWaiting
		/// true with waitingTotal 0 emits only field 3.
		/// </summary>
		private static void Write(EnterGameHallAnswer obj, ProtoWriter writer)
		{
			if (obj.GetType() != typeof(EnterGameHallAnswer))
			{
				TypeModel.ThrowUnexpectedSubtype(typeof(EnterGameHallAnswer), obj.GetType());
			}
			LocalPlayerInfo player = obj.player;
			if (player != null)
			{
				ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
				SubItemToken token = ProtoWriter.StartSubItem(player, writer);
				Write(player, writer);
				ProtoWriter.EndSubItem(token, writer);
			}
			string text = obj.failureReason;
			// Both null and "" are skipped, so the reader cannot tell an empty reason from a
			// missing one.
			if (text != null && text != "")
			{
				ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
				ProtoWriter.WriteString(text, writer);
			}
			bool isWaiting = obj.isWaiting;
			if (isWaiting)
			{
				ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
				ProtoWriter.WriteBoolean(isWaiting, writer);
			}
			int waitingTotal = obj.waitingTotal;
			if (waitingTotal != 0)
			{
				ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
				ProtoWriter.WriteInt32(waitingTotal, writer);
			}
			int waitingIndex = obj.waitingIndex;
			if (waitingIndex != 0)
			{
				ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
				ProtoWriter.WriteInt32(waitingIndex, writer);
			}
			ProtoWriter.AppendExtensionData(obj, writer);
		}

		/// <summary>
		/// Omitted fields keep whatever value the instance had, which matches the writer's choice
		/// to leave out default values.
		/// </summary>
		private static EnterGameHallAnswer Read(EnterGameHallAnswer obj, ProtoReader reader)
		{
			int num;
			while ((num = reader.ReadFieldHeader()) > 0)
			{
				switch (num)
				{
				case 1:
				{
					if (obj == null)
					{
						EnterGameHallAnswer enterGameHallAnswer = new EnterGameHallAnswer();
						ProtoReader.NoteObject(enterGameHallAnswer, reader);
						obj = enterGameHallAnswer;
					}
					// The existing player is handed to the nested Read so that a repeated field 1
					// merges into it instead of replacing it.
					LocalPlayerInfo player = obj.player;
					SubItemToken token = ProtoReader.StartSubItem(reader);
					LocalPlayerInfo localPlayerInfo = Read(player, reader);
					ProtoReader.EndSubItem(token, reader);
					// The result is assigned only when non-null, so an existing player is never
					// cleared by this step.
					if (localPlayerInfo != null)
					{
						obj.player = localPlayerInfo;
					}
					break;
				}
				case 2:
				{
					if (obj == null)
					{
						EnterGameHallAnswer enterGameHallAnswer2 = new EnterGameHallAnswer();
						ProtoReader.NoteObject(enterGameHallAnswer2, reader);
						obj = enterGameHallAnswer2;
					}
					string text = reader.ReadString();
					// A null string is ignored, which keeps the previous failureReason.
					if (text != null)
					{
						obj.failureReason = text;
					}
					break;
				}
				case 3:
				{
					if (obj == null)
					{
						EnterGameHallAnswer enterGameHallAnswer3 = new EnterGameHallAnswer();
						ProtoReader.NoteObject(enterGameHallAnswer3, reader);
						obj = enterGameHallAnswer3;
					}
					bool isWaiting = reader.ReadBoolean();
					obj.isWaiting = isWaiting;
					break;
				}
				case 4:
				{
					if (obj == null)
					{
						EnterGameHallAnswer enterGameHallAnswer4 = new EnterGameHallAnswer();
						ProtoReader.NoteObject(enterGameHallAnswer4, reader);
						obj = enterGameHallAnswer4;
					}
					int waitingTotal = reader.ReadInt32();
					obj.waitingTotal = waitingTotal;
					break;
				}
				case 5:
				{
					if (obj == null)
					{
						EnterGameHallAnswer enterGameHallAnswer5 = new EnterGameHallAnswer();
						ProtoReader.NoteObject(enterGameHallAnswer5, reader);
						obj = enterGameHallAnswer5;
					}
					int waitingIndex = reader.ReadInt32();
					obj.waitingIndex = waitingIndex;
					break;
				}
				default:
				{
					if (obj == null)
					{
						EnterGameHallAnswer enterGameHallAnswer6 = new EnterGameHallAnswer();
						ProtoReader.NoteObject(enterGameHallAnswer6, reader);
						obj = enterGameHallAnswer6;
					}
					reader.AppendExtensionData(obj);
					break;
				}
				}
			}
			if (obj == null)
			{
				EnterGameHallAnswer enterGameHallAnswer7 = new EnterGameHallAnswer();
				ProtoReader.NoteObject(enterGameHallAnswer7, reader);
				obj = enterGameHallAnswer7;
			}
			return obj;
		}

		/// <summary>
		/// Has no declared fields, so only extension data preserved from an earlier read is
		/// written.
		/// </summary>
		private static void Write(EnterGameHallRequest obj, ProtoWriter writer)
		{
			if (obj.GetType() != typeof(EnterGameHallRequest))
			{
				TypeModel.ThrowUnexpectedSubtype(typeof(EnterGameHallRequest), obj.GetType());
			}
			ProtoWriter.AppendExtensionData(obj, writer);
		}

		/// <summary>
		/// Every field header goes to extension data, because this type declares no fields. With no
		/// headers, the method still returns a new instance.
		/// </summary>
		private static EnterGameHallRequest Read(EnterGameHallRequest obj, ProtoReader reader)
		{
			int num;
			while ((num = reader.ReadFieldHeader()) > 0)
			{
				if (obj == null)
				{
					EnterGameHallRequest enterGameHallRequest = new EnterGameHallRequest();
					ProtoReader.NoteObject(enterGameHallRequest, reader);
					obj = enterGameHallRequest;
				}
				reader.AppendExtensionData(obj);
			}
			if (obj == null)
			{
				EnterGameHallRequest enterGameHallRequest2 = new EnterGameHallRequest();
				ProtoReader.NoteObject(enterGameHallRequest2, reader);
				obj = enterGameHallRequest2;
			}
			return obj;
		}

		/// <summary>
		/// result is always written as field 1, even when it is 0. The nested and repeated fields
		/// are written only when they are present. For field 6 the header byte is 0x32, which is 6
		/// shifted left 3 plus wire type 2.
		/// </summary>
		private static void Write(EnterRoomAnswer obj, ProtoWriter writer)
		{
			if (obj.GetType() != typeof(EnterRoomAnswer))
			{
				TypeModel.ThrowUnexpectedSubtype(typeof(EnterRoomAnswer), obj.GetType());
			}
			int result = obj.result;
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
			ProtoWriter.WriteInt32(result, writer);
			ServerInfo severInfo = obj.severInfo;
			if (severInfo != null)
			{
				ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
				SubItemToken token = ProtoWriter.StartSubItem(severInfo, writer);
				Write(severInfo, writer);
				ProtoWriter.EndSubItem(token, writer);
			}
			RemoteRoomInfo roomInfo = obj.roomInfo;
			if (roomInfo != null)
			{
				ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
				SubItemToken token2 = ProtoWriter.StartSubItem(roomInfo, writer);
				Write(roomInfo, writer);
				ProtoWriter.EndSubItem(token2, writer);
			}
			// otherPlayer and watcherPlayer use the same element type but separate field numbers 4
			// and 5. This is what keeps the two lists apart on the wire.
			List<RemotePlayer> list = obj.otherPlayer;
			if (list != null)
			{
				foreach (RemotePlayer item in list)
				{
					ProtoWriter.WriteFieldHeader(4, WireType.String, writer);
					SubItemToken token3 = ProtoWriter.StartSubItem(item, writer);
					Write(item, writer);
					ProtoWriter.EndSubItem(token3, writer);
				}
			}
			List<RemotePlayer> list2 = obj.watcherPlayer;
			if (list2 != null)
			{
				foreach (RemotePlayer item2 in list2)
				{
					ProtoWriter.WriteFieldHeader(5, WireType.String, writer);
					SubItemToken token4 = ProtoWriter.StartSubItem(item2, writer);
					Write(item2, writer);
					ProtoWriter.EndSubItem(token4, writer);
				}
			}
			List<PlayerRoomDirInfo> list3 = obj.allPlayerDirs;
			if (list3 != null)
			{
				foreach (PlayerRoomDirInfo item3 in list3)
				{
					ProtoWriter.WriteFieldHeader(6, WireType.String, writer);
					SubItemToken token5 = ProtoWriter.StartSubItem(item3, writer);
					Write(item3, writer);
					ProtoWriter.EndSubItem(token5, writer);
				}
			}
			ProtoWriter.AppendExtensionData(obj, writer);
		}

		/// <summary>
		/// Fields 2 and 3 merge into the existing nested objects. Fields 4 to 6 read runs of
		/// repeated entries, each element decoded from a fresh null start.
		/// </summary>
		private static EnterRoomAnswer Read(EnterRoomAnswer obj, ProtoReader reader)
		{
			int num;
			while ((num = reader.ReadFieldHeader()) > 0)
			{
				switch (num)
				{
				case 1:
				{
					if (obj == null)
					{
						EnterRoomAnswer enterRoomAnswer = new EnterRoomAnswer();
						ProtoReader.NoteObject(enterRoomAnswer, reader);
						obj = enterRoomAnswer;
					}
					int result = reader.ReadInt32();
					obj.result = result;
					break;
				}
				case 2:
				{
					if (obj == null)
					{
						EnterRoomAnswer enterRoomAnswer2 = new EnterRoomAnswer();
						ProtoReader.NoteObject(enterRoomAnswer2, reader);
						obj = enterRoomAnswer2;
					}
					// The field is named severInfo, and its value is passed to the nested Read so
					// that its data is merged into it.
					ServerInfo severInfo = obj.severInfo;
					SubItemToken token = ProtoReader.StartSubItem(reader);
					ServerInfo serverInfo = Read(severInfo, reader);
					ProtoReader.EndSubItem(token, reader);
					if (serverInfo != null)
					{
						obj.severInfo = serverInfo;
					}
					break;
				}
				case 3:
				{
					if (obj == null)
					{
						EnterRoomAnswer enterRoomAnswer3 = new EnterRoomAnswer();
						ProtoReader.NoteObject(enterRoomAnswer3, reader);
						obj = enterRoomAnswer3;
					}
					RemoteRoomInfo roomInfo = obj.roomInfo;
					SubItemToken token2 = ProtoReader.StartSubItem(reader);
					RemoteRoomInfo remoteRoomInfo = Read(roomInfo, reader);
					ProtoReader.EndSubItem(token2, reader);
					if (remoteRoomInfo != null)
					{
						obj.roomInfo = remoteRoomInfo;
					}
					break;
				}
				case 4:
				{
					if (obj == null)
					{
						EnterRoomAnswer enterRoomAnswer4 = new EnterRoomAnswer();
						ProtoReader.NoteObject(enterRoomAnswer4, reader);
						obj = enterRoomAnswer4;
					}
					List<RemotePlayer> list = obj.otherPlayer;
					if (list == null)
					{
						list = new List<RemotePlayer>();
					}
					// Consumes consecutive field-4 entries. A field-5 header stops the run and is
					// dispatched by the outer switch.
					int fieldNumber = reader.FieldNumber;
					do
					{
						List<RemotePlayer> list2 = list;
						SubItemToken token3 = ProtoReader.StartSubItem(reader);
						RemotePlayer item = Read((RemotePlayer)null, reader);
						ProtoReader.EndSubItem(token3, reader);
						list2.Add(item);
					}
					while (reader.TryReadFieldHeader(fieldNumber));
					break;
				}
				case 5:
				{
					if (obj == null)
					{
						EnterRoomAnswer enterRoomAnswer5 = new EnterRoomAnswer();
						ProtoReader.NoteObject(enterRoomAnswer5, reader);
						obj = enterRoomAnswer5;
					}
					List<RemotePlayer> list3 = obj.watcherPlayer;
					if (list3 == null)
					{
						list3 = new List<RemotePlayer>();
					}
					// Reads a run of field-5 entries into watcher elements, with the same stopping
					// rule as field 4.
					int fieldNumber = reader.FieldNumber;
					do
					{
						List<RemotePlayer> list4 = list3;
						SubItemToken token4 = ProtoReader.StartSubItem(reader);
						RemotePlayer item2 = Read((RemotePlayer)null, reader);
						ProtoReader.EndSubItem(token4, reader);
						list4.Add(item2);
					}
					while (reader.TryReadFieldHeader(fieldNumber));
					break;
				}
				case 6:
				{
					if (obj == null)
					{
						EnterRoomAnswer enterRoomAnswer6 = new EnterRoomAnswer();
						ProtoReader.NoteObject(enterRoomAnswer6, reader);
						obj = enterRoomAnswer6;
					}
					List<PlayerRoomDirInfo> list5 = obj.allPlayerDirs;
					if (list5 == null)
					{
						list5 = new List<PlayerRoomDirInfo>();
					}
					// Reads a run of field-6 entries, each decoded as a PlayerRoomDirInfo
					// sub-item.
					int fieldNumber = reader.FieldNumber;
					do
					{
						List<PlayerRoomDirInfo> list6 = list5;
						SubItemToken token5 = ProtoReader.StartSubItem(reader);
						PlayerRoomDirInfo item3 = Read((PlayerRoomDirInfo)null, reader);
						ProtoReader.EndSubItem(token5, reader);
						list6.Add(item3);
					}
					while (reader.TryReadFieldHeader(fieldNumber));
					break;
				}
				default:
				{
					if (obj == null)
					{
						EnterRoomAnswer enterRoomAnswer7 = new EnterRoomAnswer();
						ProtoReader.NoteObject(enterRoomAnswer7, reader);
						obj = enterRoomAnswer7;
					}
					reader.AppendExtensionData(obj);
					break;
				}
				}
			}
			if (obj == null)
			{
				EnterRoomAnswer enterRoomAnswer8 = new EnterRoomAnswer();
				ProtoReader.NoteObject(enterRoomAnswer8, reader);
				obj = enterRoomAnswer8;
			}
			return obj;
		}

		/// <summary>
		/// roomId is always written, while type is written only when it is non-zero. Example:
		/// roomId 7 with type 0 encodes as just 0x08 0x07.
		/// </summary>
		private static void Write(EnterRoomRequest obj, ProtoWriter writer)
		{
			if (obj.GetType() != typeof(EnterRoomRequest))
			{
				TypeModel.ThrowUnexpectedSubtype(typeof(EnterRoomRequest), obj.GetType());
			}
			int roomId = obj.roomId;
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
			ProtoWriter.WriteInt32(roomId, writer);
			int type = obj.type;
			if (type != 0)
			{
				ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
				ProtoWriter.WriteInt32(type, writer);
			}
			ProtoWriter.AppendExtensionData(obj, writer);
		}

		/// <summary>
		/// A missing field 2 leaves type at the instance's initial value, which is how a zero type
		/// from the writer above is received.
		/// </summary>
		private static EnterRoomRequest Read(EnterRoomRequest obj, ProtoReader reader)
		{
			int num;
			while ((num = reader.ReadFieldHeader()) > 0)
			{
				switch (num)
				{
				case 1:
				{
					if (obj == null)
					{
						EnterRoomRequest enterRoomRequest = new EnterRoomRequest();
						ProtoReader.NoteObject(enterRoomRequest, reader);
						obj = enterRoomRequest;
					}
					int roomId = reader.ReadInt32();
					obj.roomId = roomId;
					break;
				}
				case 2:
				{
					if (obj == null)
					{
						EnterRoomRequest enterRoomRequest2 = new EnterRoomRequest();
						ProtoReader.NoteObject(enterRoomRequest2, reader);
						obj = enterRoomRequest2;
					}
					int type = reader.ReadInt32();
					obj.type = type;
					break;
				}
				default:
				{
					if (obj == null)
					{
						EnterRoomRequest enterRoomRequest3 = new EnterRoomRequest();
						ProtoReader.NoteObject(enterRoomRequest3, reader);
						obj = enterRoomRequest3;
					}
					reader.AppendExtensionData(obj);
					break;
				}
				}
			}
			if (obj == null)
			{
				EnterRoomRequest enterRoomRequest4 = new EnterRoomRequest();
				ProtoReader.NoteObject(enterRoomRequest4, reader);
				obj = enterRoomRequest4;
			}
			return obj;
		}

		/// <summary>
		/// Carries no declared fields, so its encoding consists only of any preserved extension
		/// data.
		/// </summary>
		private static void Write(EnterRoundNotify obj, ProtoWriter writer)
		{
			if (obj.GetType() != typeof(EnterRoundNotify))
			{
				TypeModel.ThrowUnexpectedSubtype(typeof(EnterRoundNotify), obj.GetType());
			}
			ProtoWriter.AppendExtensionData(obj, writer);
		}

		/// <summary>
		/// All incoming fields become extension data. An empty payload still yields a new instance.
		/// </summary>
		private static EnterRoundNotify Read(EnterRoundNotify obj, ProtoReader reader)
		{
			int num;
			while ((num = reader.ReadFieldHeader()) > 0)
			{
				if (obj == null)
				{
					EnterRoundNotify enterRoundNotify = new EnterRoundNotify();
					ProtoReader.NoteObject(enterRoundNotify, reader);
					obj = enterRoundNotify;
				}
				reader.AppendExtensionData(obj);
			}
			if (obj == null)
			{
				EnterRoundNotify enterRoundNotify2 = new EnterRoundNotify();
				ProtoReader.NoteObject(enterRoundNotify2, reader);
				obj = enterRoundNotify2;
			}
			return obj;
		}

		/// <summary>
		/// Each SearchRoleData in friends becomes its own length-prefixed field-1 entry. A null
		/// list writes only the extension data.
		/// </summary>
		private static void Write(FindRoleByNameAnswer obj, ProtoWriter writer)
		{
			if (obj.GetType() != typeof(FindRoleByNameAnswer))
			{
				TypeModel.ThrowUnexpectedSubtype(typeof(FindRoleByNameAnswer), obj.GetType());
			}
			List<SearchRoleData> list = obj.friends;
			if (list != null)
			{
				foreach (SearchRoleData item in list)
				{
					ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
					SubItemToken token = ProtoWriter.StartSubItem(item, writer);
					Write(item, writer);
					ProtoWriter.EndSubItem(token, writer);
				}
			}
			ProtoWriter.AppendExtensionData(obj, writer);
		}

		/// <summary>
		/// Field 1 is read as a run of repeated entries, and any other field number is kept as
		/// extension data.
		/// </summary>
		private static FindRoleByNameAnswer Read(FindRoleByNameAnswer obj, ProtoReader reader)
		{
			int num;
			while ((num = reader.ReadFieldHeader()) > 0)
			{
				if (num == 1)
				{
					if (obj == null)
					{
						FindRoleByNameAnswer findRoleByNameAnswer = new FindRoleByNameAnswer();
						ProtoReader.NoteObject(findRoleByNameAnswer, reader);
						obj = findRoleByNameAnswer;
					}
					List<SearchRoleData> list = obj.friends;
					if (list == null)
					{
						list = new List<SearchRoleData>();
					}
					// TryReadFieldHeader stops the run at the first header that is not field 1, or
					// at the end of the message. The outer loop then handles what remains.
					int fieldNumber = reader.FieldNumber;
					do
					{
						List<SearchRoleData> list2 = list;
						SubItemToken token = ProtoReader.StartSubItem(reader);
						SearchRoleData item = Read((SearchRoleData)null, reader);
						ProtoReader.EndSubItem(token, reader);
						list2.Add(item);
					}
					while (reader.TryReadFieldHeader(fieldNumber));
				}
				else
				{
					if (obj == null)
					{
						FindRoleByNameAnswer findRoleByNameAnswer2 = new FindRoleByNameAnswer();
						ProtoReader.NoteObject(findRoleByNameAnswer2, reader);
						obj = findRoleByNameAnswer2;
					}
					reader.AppendExtensionData(obj);
				}
			}
			// Guarantees a non-null result even when the answer carried no entries at all.
			if (obj == null)
			{
				FindRoleByNameAnswer findRoleByNameAnswer3 = new FindRoleByNameAnswer();
				ProtoReader.NoteObject(findRoleByNameAnswer3, reader);
				obj = findRoleByNameAnswer3;
			}
			return obj;
		}
	}
}
