/*
 * Converts five MJ message classes and two MJ enums to and from protobuf wire format, with one
 * static Write and one static Read overload per type inside the partial Serializer type model.
 * Each message Write rejects subclasses and emits its fields in field-number order. It nests child
 * messages through StartSubItem/EndSubItem and the child type's own Write overload, then appends
 * extension data. Each message Read loops over field headers until its message or sub-item ends,
 * creates the target lazily on the first field, and dispatches on the field number. The calls form
 * a tree: MJScenesInfoNotify holds MJPlayerScenesInfo items, which hold MJRecoverCardsInfoVo items
 * that each carry an MJCardInfo, so Write and Read of a type must agree on field numbers for a
 * round trip to keep its data.
 */
namespace Network.Message
{
	public sealed partial class Serializer : ProtoBuf.Meta.TypeModel
	{
		/// <summary>
		/// Writes uid as field 1, then the six repeated child lists as fields 3 to 8. No field 2
		/// exists for this type in either direction.
		/// </summary>
		private static void Write(global::Network.Message.MJPlayerScenesInfo obj, ProtoBuf.ProtoWriter writer)
		{
			// Only the exact type is accepted, because these overloads write only the fields
			// declared on these classes. A derived instance is rejected by ThrowUnexpectedSubtype
			// rather than written without its extra members.
			if (obj.GetType() != typeof(global::Network.Message.MJPlayerScenesInfo))
				ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Network.Message.MJPlayerScenesInfo), obj.GetType());
			{
				// The scalar is written even when it is zero, so every message carries it. For uid
				// 300 the bytes are 0x08 (field 1, varint) then 0xAC 0x02, and a negative uid
				// takes ten varint bytes.
				int tmp = obj.uid;
				ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
				ProtoBuf.ProtoWriter.WriteInt32(tmp, writer);
			}
			// A null list writes nothing, and so does an empty one. The reader therefore cannot
			// tell a null list from an empty list.
			if (obj.mjPengList != null)
			{
				// Each element gets its own header, so the list goes out as repeated entries
				// rather than one packed block.
				foreach (global::Network.Message.MJRecoverCardsInfoVo tmp in obj.mjPengList)
				{
					// Wire type String marks a length-delimited entry. For field 3 the tag byte is
					// (3 << 3) | 2 = 0x1A, followed by the length and then the child's bytes.
					ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, writer);
					// StartSubItem and EndSubItem must pair around the nested Write, because the
					// child's length is only known once its bytes are complete.
					ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(tmp, writer);
					Write(tmp, writer);
					ProtoBuf.ProtoWriter.EndSubItem(token, writer);
				}
			}
			if (obj.mjMingGangList != null)
			{
				foreach (global::Network.Message.MJRecoverCardsInfoVo tmp in obj.mjMingGangList)

				{
					ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.String, writer);
					ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(tmp, writer);
					Write(tmp, writer);
					ProtoBuf.ProtoWriter.EndSubItem(token, writer);
				}
			}
			if (obj.mjAnGangList != null)
			{
				foreach (global::Network.Message.MJRecoverCardsInfoVo tmp in obj.mjAnGangList)

				{
					ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.String, writer);
					ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(tmp, writer);
					Write(tmp, writer);
					ProtoBuf.ProtoWriter.EndSubItem(token, writer);
				}
			}
			if (obj.mjBaGangList != null)
			{
				foreach (global::Network.Message.MJRecoverCardsInfoVo tmp in obj.mjBaGangList)

				{
					ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.String, writer);
					ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(tmp, writer);
					Write(tmp, writer);
					ProtoBuf.ProtoWriter.EndSubItem(token, writer);
				}
			}
			// Same pattern as the lists above, but the elements are MJHuInfo and are written by
			// that type's Write overload under field 7.
			if (obj.mjHuList != null)
			{
				foreach (global::Network.Message.MJHuInfo tmp in obj.mjHuList)

				{
					ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.String, writer);
					ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(tmp, writer);
					Write(tmp, writer);
					ProtoBuf.ProtoWriter.EndSubItem(token, writer);
				}
			}
			// Field 8 carries MJCardInfo elements, written by the MJCardInfo overload.
			if (obj.mjOutCardList != null)
			{
				foreach (global::Network.Message.MJCardInfo tmp in obj.mjOutCardList)

				{
					ProtoBuf.ProtoWriter.WriteFieldHeader(8, ProtoBuf.WireType.String, writer);
					ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(tmp, writer);
					Write(tmp, writer);
					ProtoBuf.ProtoWriter.EndSubItem(token, writer);
				}
			}
			// Runs after every known field, so fields that earlier reads kept as extension data
			// are written back at the end of the message.
			ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
		}
		/// <summary>
		/// Reads a player entry field by field. The caller may pass an existing instance to merge
		/// into, or null to have one created.
		/// </summary>
		private static global::Network.Message.MJPlayerScenesInfo Read(global::Network.Message.MJPlayerScenesInfo obj, ProtoBuf.ProtoReader reader)
		{
			int read;
			// ReadFieldHeader returns 0 when the current message or sub-item ends, and that ends
			// the loop. Inside a nested read the end is set by the length that StartSubItem
			// recorded.
			while ((read = reader.ReadFieldHeader()) > 0)
			switch (read)
			{
				// Unknown field numbers, including field 2, land here and are kept as extension
				// data instead of being dropped.
				default:
					// The object is created only when a first field arrives and is registered with
					// the reader through NoteObject before any value is stored. Every branch
					// repeats this check because any field may come first.
					if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new global::Network.Message.MJPlayerScenesInfo(), reader);
					reader.AppendExtensionData(obj);
					break;
				case 1:
					{
						if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new global::Network.Message.MJPlayerScenesInfo(), reader);
						{
							int val = reader.ReadInt32();
							obj.uid = val;
						}
						break;
					}
				// Repeated MJRecoverCardsInfoVo entries under field 3.
				case 3:
					{
						if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new global::Network.Message.MJPlayerScenesInfo(), reader);
						// Elements are appended to the list taken from obj, or to a new list when
						// that field is null.
						System.Collections.Generic.List<global::Network.Message.MJRecoverCardsInfoVo> list = obj.mjPengList;
						if (list == null) list = new System.Collections.Generic.List<global::Network.Message.MJRecoverCardsInfoVo>();
						{
							// The current field number is captured so that TryReadFieldHeader only
							// consumes the next header when it has the same number. For example,
							// three consecutive field-3 entries are read in one pass. A field-4
							// header ends the loop and is handled by the outer switch, and any
							// later field-3 entries come back into this case.
							int fieldNumber = reader.FieldNumber;
							do
							{
								global::Network.Message.MJRecoverCardsInfoVo newItem = default(global::Network.Message.MJRecoverCardsInfoVo);
								{
									ProtoBuf.SubItemToken subToken = ProtoBuf.ProtoReader.StartSubItem(reader);
									// Null is passed so each element is built as a new instance
									// and not merged into a previous one.
									newItem = Read((global::Network.Message.MJRecoverCardsInfoVo)null, reader);
									ProtoBuf.ProtoReader.EndSubItem(subToken, reader);
								}
								// Every element read is added, so duplicate entries in the stream
								// give duplicate list items.
								list.Add(newItem);
							} while (reader.TryReadFieldHeader(fieldNumber));
						}
						break;
					}
				case 4:
					{
						if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new global::Network.Message.MJPlayerScenesInfo(), reader);
						System.Collections.Generic.List<global::Network.Message.MJRecoverCardsInfoVo> list = obj.mjMingGangList;
						if (list == null) list = new System.Collections.Generic.List<global::Network.Message.MJRecoverCardsInfoVo>();
						{
							int fieldNumber = reader.FieldNumber;
							do
							{
								global::Network.Message.MJRecoverCardsInfoVo newItem = default(global::Network.Message.MJRecoverCardsInfoVo);
								{
									ProtoBuf.SubItemToken subToken = ProtoBuf.ProtoReader.StartSubItem(reader);
									newItem = Read((global::Network.Message.MJRecoverCardsInfoVo)null, reader);
									ProtoBuf.ProtoReader.EndSubItem(subToken, reader);
								}
								list.Add(newItem);
							} while (reader.TryReadFieldHeader(fieldNumber));
						}
						break;
					}
				case 5:
					{
						if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new global::Network.Message.MJPlayerScenesInfo(), reader);
						System.Collections.Generic.List<global::Network.Message.MJRecoverCardsInfoVo> list = obj.mjAnGangList;
						if (list == null) list = new System.Collections.Generic.List<global::Network.Message.MJRecoverCardsInfoVo>();
						{
							int fieldNumber = reader.FieldNumber;
							do
							{
								global::Network.Message.MJRecoverCardsInfoVo newItem = default(global::Network.Message.MJRecoverCardsInfoVo);
								{
									ProtoBuf.SubItemToken subToken = ProtoBuf.ProtoReader.StartSubItem(reader);
									newItem = Read((global::Network.Message.MJRecoverCardsInfoVo)null, reader);
									ProtoBuf.ProtoReader.EndSubItem(subToken, reader);
								}
								list.Add(newItem);
							} while (reader.TryReadFieldHeader(fieldNumber));
						}
						break;
					}
				case 6:
					{
						if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new global::Network.Message.MJPlayerScenesInfo(), reader);
						System.Collections.Generic.List<global::Network.Message.MJRecoverCardsInfoVo> list = obj.mjBaGangList;
						if (list == null) list = new System.Collections.Generic.List<global::Network.Message.MJRecoverCardsInfoVo>();
						{
							int fieldNumber = reader.FieldNumber;
							do
							{
								global::Network.Message.MJRecoverCardsInfoVo newItem = default(global::Network.Message.MJRecoverCardsInfoVo);
								{
									ProtoBuf.SubItemToken subToken = ProtoBuf.ProtoReader.StartSubItem(reader);
									newItem = Read((global::Network.Message.MJRecoverCardsInfoVo)null, reader);
									ProtoBuf.ProtoReader.EndSubItem(subToken, reader);
								}
								list.Add(newItem);
							} while (reader.TryReadFieldHeader(fieldNumber));
						}
						break;
					}
				case 7:
					{
						if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new global::Network.Message.MJPlayerScenesInfo(), reader);
						// Same loop for field 7, but with MJHuInfo elements read by that type's
						// Read overload.
						System.Collections.Generic.List<global::Network.Message.MJHuInfo> list = obj.mjHuList;
						if (list == null) list = new System.Collections.Generic.List<global::Network.Message.MJHuInfo>();
						{
							int fieldNumber = reader.FieldNumber;
							do
							{
								global::Network.Message.MJHuInfo newItem = default(global::Network.Message.MJHuInfo);
								{
									ProtoBuf.SubItemToken subToken = ProtoBuf.ProtoReader.StartSubItem(reader);
									newItem = Read((global::Network.Message.MJHuInfo)null, reader);
									ProtoBuf.ProtoReader.EndSubItem(subToken, reader);
								}
								list.Add(newItem);
							} while (reader.TryReadFieldHeader(fieldNumber));
						}
						break;
					}
				case 8:
					{
						if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new global::Network.Message.MJPlayerScenesInfo(), reader);
						// Field 8 holds MJCardInfo elements.
						System.Collections.Generic.List<global::Network.Message.MJCardInfo> list = obj.mjOutCardList;
						if (list == null) list = new System.Collections.Generic.List<global::Network.Message.MJCardInfo>();
						{
							int fieldNumber = reader.FieldNumber;
							do
							{
								global::Network.Message.MJCardInfo newItem = default(global::Network.Message.MJCardInfo);
								{
									ProtoBuf.SubItemToken subToken = ProtoBuf.ProtoReader.StartSubItem(reader);
									newItem = Read((global::Network.Message.MJCardInfo)null, reader);
									ProtoBuf.ProtoReader.EndSubItem(subToken, reader);
								}
								list.Add(newItem);
							} while (reader.TryReadFieldHeader(fieldNumber));
						}
						break;
					}
			}
			// A message with no fields, such as an empty sub-item, still yields a non-null
			// instance here, so callers never receive null from this method when they pass null
			// in.
			if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new global::Network.Message.MJPlayerScenesInfo(), reader);
			return obj;
		}
		/// <summary>
		/// Maps each named MJPlayerStatus member to a fixed integer, from MJ_NONE as 0 to LOSE as
		/// 8; for example SURE_QUE_OK is written as 6. Any other value, such as an unnamed cast
		/// integer, reaches ThrowEnumException.
		/// </summary>
		private static void Write(global::Network.Message.MJPlayerStatus value, ProtoBuf.ProtoWriter writer)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
			if (value == global::Network.Message.MJPlayerStatus.MJ_NONE)
				ProtoBuf.ProtoWriter.WriteInt32(0, writer);
			else if (value == global::Network.Message.MJPlayerStatus.READY_ING)
				ProtoBuf.ProtoWriter.WriteInt32(1, writer);
			else if (value == global::Network.Message.MJPlayerStatus.READY_OK)
				ProtoBuf.ProtoWriter.WriteInt32(2, writer);
			else if (value == global::Network.Message.MJPlayerStatus.CHANGE_CARD_ING)
				ProtoBuf.ProtoWriter.WriteInt32(3, writer);
			else if (value == global::Network.Message.MJPlayerStatus.CHANGE_CARD_OK)
				ProtoBuf.ProtoWriter.WriteInt32(4, writer);
			else if (value == global::Network.Message.MJPlayerStatus.SURE_QUE_ING)
				ProtoBuf.ProtoWriter.WriteInt32(5, writer);
			else if (value == global::Network.Message.MJPlayerStatus.SURE_QUE_OK)
				ProtoBuf.ProtoWriter.WriteInt32(6, writer);
			else if (value == global::Network.Message.MJPlayerStatus.PLAYING)
				ProtoBuf.ProtoWriter.WriteInt32(7, writer);
			else if (value == global::Network.Message.MJPlayerStatus.LOSE)
				ProtoBuf.ProtoWriter.WriteInt32(8, writer);
			else ProtoBuf.ProtoWriter.ThrowEnumException(writer, value);
		}
		/// <summary>
		/// Reads one varint and maps 0 through 8 back to the members, mirroring the Write overload.
		/// For example, 7 gives PLAYING.
		/// </summary>
		private static global::Network.Message.MJPlayerStatus Read(global::Network.Message.MJPlayerStatus value, ProtoBuf.ProtoReader reader)
		{
			// Initialised so that every path through the switch leaves a value to return.
			global::Network.Message.MJPlayerStatus result = default(global::Network.Message.MJPlayerStatus);
			int num = reader.ReadInt32();
			switch (num)
			{
			case 0:
				result = global::Network.Message.MJPlayerStatus.MJ_NONE;
				break;
			case 1:
				result = global::Network.Message.MJPlayerStatus.READY_ING;
				break;
			case 2:
				result = global::Network.Message.MJPlayerStatus.READY_OK;
				break;
			case 3:
				result = global::Network.Message.MJPlayerStatus.CHANGE_CARD_ING;
				break;
			case 4:
				result = global::Network.Message.MJPlayerStatus.CHANGE_CARD_OK;
				break;
			case 5:
				result = global::Network.Message.MJPlayerStatus.SURE_QUE_ING;
				break;
			case 6:
				result = global::Network.Message.MJPlayerStatus.SURE_QUE_OK;
				break;
			case 7:
				result = global::Network.Message.MJPlayerStatus.PLAYING;
				break;
			case 8:
				result = global::Network.Message.MJPlayerStatus.LOSE;
				break;
            // Numbers outside 0 to 8, such as 9 or -1, are reported through ThrowEnumException
            // with the raw number.
            default:
				reader.ThrowEnumException(typeof(global::Network.Message.MJPlayerStatus), num);
				break;
			}
			return result;
		}
		/// <summary>
		/// Writes the repeated MJPlayerGameStatus list as field 1, then crrentJu and maxJu as
		/// fields 2 and 3.
		/// </summary>
		private static void Write(global::Network.Message.MJReadyAllInfoNotify obj, ProtoBuf.ProtoWriter writer)
		{
			if (obj.GetType() != typeof(global::Network.Message.MJReadyAllInfoNotify))
				ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Network.Message.MJReadyAllInfoNotify), obj.GetType());
			// An empty or null list writes no field-1 entries at all.
			if (obj.mjPlayerGameStatusList != null)
			{
				foreach (global::Network.Message.MJPlayerGameStatus tmp in obj.mjPlayerGameStatusList)
				{
					ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
					ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(tmp, writer);
					Write(tmp, writer);
					ProtoBuf.ProtoWriter.EndSubItem(token, writer);
				}
			}
			{
				// Both integers are written unconditionally, so a zero value still costs two
				// bytes, for example 0x10 0x00 for field 2.
				int tmp = obj.crrentJu;
				ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
				ProtoBuf.ProtoWriter.WriteInt32(tmp, writer);
			}
			{
				int tmp = obj.maxJu;
				ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
				ProtoBuf.ProtoWriter.WriteInt32(tmp, writer);
			}
			ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
		}
		/// <summary>
		/// Mirrors the Write overload: field 1 gathers list elements and fields 2 and 3 set the
		/// integers. A field that arrives more than once keeps the last value read.
		/// </summary>
		private static global::Network.Message.MJReadyAllInfoNotify Read(global::Network.Message.MJReadyAllInfoNotify obj, ProtoBuf.ProtoReader reader)
		{
			int read;
			while ((read = reader.ReadFieldHeader()) > 0)
			switch (read)
			{
				default:
					if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new global::Network.Message.MJReadyAllInfoNotify(), reader);
					reader.AppendExtensionData(obj);
					break;
				case 1:
					{
						if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new global::Network.Message.MJReadyAllInfoNotify(), reader);
						// Elements are appended to the existing list, or to a new list when
						// mjPlayerGameStatusList is null.
						System.Collections.Generic.List<global::Network.Message.MJPlayerGameStatus> list = obj.mjPlayerGameStatusList;
						if (list == null) list = new System.Collections.Generic.List<global::Network.Message.MJPlayerGameStatus>();
						{
							int fieldNumber = reader.FieldNumber;
							do
							{
								global::Network.Message.MJPlayerGameStatus newItem = default(global::Network.Message.MJPlayerGameStatus);
								{
									ProtoBuf.SubItemToken subToken = ProtoBuf.ProtoReader.StartSubItem(reader);
									newItem = Read((global::Network.Message.MJPlayerGameStatus)null, reader);
									ProtoBuf.ProtoReader.EndSubItem(subToken, reader);
								}
								list.Add(newItem);
							} while (reader.TryReadFieldHeader(fieldNumber));
						}
						break;
					}
				case 2:
					{
						if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new global::Network.Message.MJReadyAllInfoNotify(), reader);
						{
							int val = reader.ReadInt32();
							obj.crrentJu = val;
						}
						break;
					}
				case 3:
					{
						if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new global::Network.Message.MJReadyAllInfoNotify(), reader);
						{
							int val = reader.ReadInt32();
							obj.maxJu = val;
						}
						break;
					}
			}
			if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new global::Network.Message.MJReadyAllInfoNotify(), reader);
			return obj;
		}
		/// <summary>
		/// Writes two varint integers. For uid 5 and roomID 12 the body is 0x08 0x05 0x10 0x0C,
		/// followed by any extension data.
		/// </summary>
		private static void Write(global::Network.Message.MJReadyRequest obj, ProtoBuf.ProtoWriter writer)
		{
			if (obj.GetType() != typeof(global::Network.Message.MJReadyRequest))
				ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Network.Message.MJReadyRequest), obj.GetType());
			{
				int tmp = obj.uid;
				ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
				ProtoBuf.ProtoWriter.WriteInt32(tmp, writer);
			}
			{
				int tmp = obj.roomID;
				ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
				ProtoBuf.ProtoWriter.WriteInt32(tmp, writer);
			}
			ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
		}
		/// <summary>
		/// Reads uid from field 1 and roomID from field 2. Any other field goes to extension data.
		/// </summary>
		private static global::Network.Message.MJReadyRequest Read(global::Network.Message.MJReadyRequest obj, ProtoBuf.ProtoReader reader)
		{
			int read;
			while ((read = reader.ReadFieldHeader()) > 0)
			switch (read)
			{
				default:
					if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new global::Network.Message.MJReadyRequest(), reader);
					reader.AppendExtensionData(obj);
					break;
				case 1:
					{
						if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new global::Network.Message.MJReadyRequest(), reader);
						{
							int val = reader.ReadInt32();
							obj.uid = val;
						}
						break;
					}
				case 2:
					{
						if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new global::Network.Message.MJReadyRequest(), reader);
						{
							int val = reader.ReadInt32();
							obj.roomID = val;
						}
						break;
					}
			}
			// An empty request still returns an instance, with both integers left at their
			// defaults.
			if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new global::Network.Message.MJReadyRequest(), reader);
			return obj;
		}
		/// <summary>
		/// Writes uid as field 1 and the single nested card as field 2.
		/// </summary>
		private static void Write(global::Network.Message.MJRecoverCardsInfoVo obj, ProtoBuf.ProtoWriter writer)
		{
			if (obj.GetType() != typeof(global::Network.Message.MJRecoverCardsInfoVo))
				ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Network.Message.MJRecoverCardsInfoVo), obj.GetType());
			{
				int tmp = obj.uid;
				ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
				ProtoBuf.ProtoWriter.WriteInt32(tmp, writer);
			}
			// A null card leaves out field 2 entirely, so on reading obj.card stays at whatever
			// the instance already held.
			if (obj.card != null)
			{
				global::Network.Message.MJCardInfo tmp = obj.card;
				ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
				ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(tmp, writer);
				Write(tmp, writer);
				ProtoBuf.ProtoWriter.EndSubItem(token, writer);
			}
			ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
		}
		/// <summary>
		/// Reads uid and an optional nested card. Unknown fields are kept as extension data.
		/// </summary>
		private static global::Network.Message.MJRecoverCardsInfoVo Read(global::Network.Message.MJRecoverCardsInfoVo obj, ProtoBuf.ProtoReader reader)
		{
			int read;
			while ((read = reader.ReadFieldHeader()) > 0)
			switch (read)
			{
				default:
					if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new global::Network.Message.MJRecoverCardsInfoVo(), reader);
					reader.AppendExtensionData(obj);
					break;
				case 1:
					{
						if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new global::Network.Message.MJRecoverCardsInfoVo(), reader);
						{
							int val = reader.ReadInt32();
							obj.uid = val;
						}
						break;
					}
				case 2:
					{
						if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new global::Network.Message.MJRecoverCardsInfoVo(), reader);
						{
							// The existing card is passed in, so a card that is already present is
							// merged into rather than replaced. When it is null, the MJCardInfo
							// Read receives null and builds one.
							global::Network.Message.MJCardInfo existing = obj.card;
							ProtoBuf.SubItemToken subToken = ProtoBuf.ProtoReader.StartSubItem(reader);
							global::Network.Message.MJCardInfo newObj = Read(existing, reader);
							ProtoBuf.ProtoReader.EndSubItem(subToken, reader);
							// The card is only overwritten by a non-null result, so an existing
							// card is never cleared by this step.
							if (newObj != null) obj.card = newObj;
						}
						break;
					}
			}
			if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new global::Network.Message.MJRecoverCardsInfoVo(), reader);
			return obj;
		}
		/// <summary>
		/// Maps MJRoomStatus members to 0 through 7, from MJR_NONE as 0 to OVER as 7; for example
		/// LIU_JU is written as 6. Unnamed values reach ThrowEnumException.
		/// </summary>
		private static void Write(global::Network.Message.MJRoomStatus value, ProtoBuf.ProtoWriter writer)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
			if (value == global::Network.Message.MJRoomStatus.MJR_NONE)
				ProtoBuf.ProtoWriter.WriteInt32(0, writer);
			else if (value == global::Network.Message.MJRoomStatus.READY)
				ProtoBuf.ProtoWriter.WriteInt32(1, writer);
			else if (value == global::Network.Message.MJRoomStatus.DISPATCHER_CARD)
				ProtoBuf.ProtoWriter.WriteInt32(2, writer);
			else if (value == global::Network.Message.MJRoomStatus.CHANGE_CARD)
				ProtoBuf.ProtoWriter.WriteInt32(3, writer);
			else if (value == global::Network.Message.MJRoomStatus.SURE_QUE)
				ProtoBuf.ProtoWriter.WriteInt32(4, writer);
			else if (value == global::Network.Message.MJRoomStatus.PLAY)
				ProtoBuf.ProtoWriter.WriteInt32(5, writer);
			else if (value == global::Network.Message.MJRoomStatus.LIU_JU)
				ProtoBuf.ProtoWriter.WriteInt32(6, writer);
			else if (value == global::Network.Message.MJRoomStatus.OVER)
				ProtoBuf.ProtoWriter.WriteInt32(7, writer);
			else ProtoBuf.ProtoWriter.ThrowEnumException(writer, value);
		}
		/// <summary>
		/// Reads one varint and maps 0 through 7 back to MJRoomStatus. For example, 3 gives
		/// CHANGE_CARD.
		/// </summary>
		private static global::Network.Message.MJRoomStatus Read(global::Network.Message.MJRoomStatus value, ProtoBuf.ProtoReader reader)
		{
			global::Network.Message.MJRoomStatus result = default(global::Network.Message.MJRoomStatus);
			int num = reader.ReadInt32();
			switch (num)
			{
			case 0:
				result = global::Network.Message.MJRoomStatus.MJR_NONE;
				break;
			case 1:
				result = global::Network.Message.MJRoomStatus.READY;
				break;
			case 2:
				result = global::Network.Message.MJRoomStatus.DISPATCHER_CARD;
				break;
			case 3:
				result = global::Network.Message.MJRoomStatus.CHANGE_CARD;
				break;
			case 4:
				result = global::Network.Message.MJRoomStatus.SURE_QUE;
				break;
			case 5:
				result = global::Network.Message.MJRoomStatus.PLAY;
				break;
			case 6:
				result = global::Network.Message.MJRoomStatus.LIU_JU;
				break;
			case 7:
				result = global::Network.Message.MJRoomStatus.OVER;
				break;
            // Any number outside 0 to 7 is reported through ThrowEnumException.
            default:
				reader.ThrowEnumException(typeof(global::Network.Message.MJRoomStatus), num);
				break;
			}
			return result;
		}
		/// <summary>
		/// Writes six fields in order: the player list (1), the optional operable-card child (2),
		/// passTime (3), the MJPlayerQueInfo list (4), operablePlayerUid (5) and clickOutCard (6).
		/// </summary>
		private static void Write(global::Network.Message.MJScenesInfoNotify obj, ProtoBuf.ProtoWriter writer)
		{
			if (obj.GetType() != typeof(global::Network.Message.MJScenesInfoNotify))
				ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Network.Message.MJScenesInfoNotify), obj.GetType());
			// Each MJPlayerScenesInfo element is written through the overload above, so this call
			// writes the whole nested tree of player lists.
			if (obj.mjPlayerScenesInfos != null)
			{
				foreach (global::Network.Message.MJPlayerScenesInfo tmp in obj.mjPlayerScenesInfos)
				{
					ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
					ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(tmp, writer);
					Write(tmp, writer);
					ProtoBuf.ProtoWriter.EndSubItem(token, writer);
				}
			}
			// A null child is left out, so field 2 is absent from the stream and a reader merging
			// into an existing instance keeps its previous value.
			if (obj.mjPlayerOperableCard != null)
			{
				global::Network.Message.MJPlayerOperableCard tmp = obj.mjPlayerOperableCard;
				ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
				ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(tmp, writer);
				Write(tmp, writer);
				ProtoBuf.ProtoWriter.EndSubItem(token, writer);
			}
			{
				// Written as a 64-bit varint. For example, 1000 becomes 0xE8 0x07 after the tag
				// byte 0x18.
				long tmp = obj.passTime;
				ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
				ProtoBuf.ProtoWriter.WriteInt64(tmp, writer);
			}
			if (obj.queInfos != null)
			{
				foreach (global::Network.Message.MJPlayerQueInfo tmp in obj.queInfos)

				{
					ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.String, writer);
					ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(tmp, writer);
					Write(tmp, writer);
					ProtoBuf.ProtoWriter.EndSubItem(token, writer);
				}
			}
			{
				// Written even when zero, as with the other scalars here.
				int tmp = obj.operablePlayerUid;
				ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, writer);
				ProtoBuf.ProtoWriter.WriteInt32(tmp, writer);
			}
			{
				// A boolean is a one-byte varint, so false gives 0x30 0x00 and true gives 0x30
				// 0x01.
				bool tmp = obj.clickOutCard;
				ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.Variant, writer);
				ProtoBuf.ProtoWriter.WriteBoolean(tmp, writer);
			}
			ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
		}
		/// <summary>
		/// Reads the six fields of the Write overload in any order. Lists grow through the
		/// same-field loop, the operable-card child is merged, and scalars keep their last value.
		/// </summary>
		private static global::Network.Message.MJScenesInfoNotify Read(global::Network.Message.MJScenesInfoNotify obj, ProtoBuf.ProtoReader reader)
		{
			int read;
			while ((read = reader.ReadFieldHeader()) > 0)
			switch (read)
			{
				default:
					if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new global::Network.Message.MJScenesInfoNotify(), reader);
					reader.AppendExtensionData(obj);
					break;
				case 1:
					{
						if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new global::Network.Message.MJScenesInfoNotify(), reader);
						System.Collections.Generic.List<global::Network.Message.MJPlayerScenesInfo> list = obj.mjPlayerScenesInfos;
						if (list == null) list = new System.Collections.Generic.List<global::Network.Message.MJPlayerScenesInfo>();
						{
							int fieldNumber = reader.FieldNumber;
							do
							{
								global::Network.Message.MJPlayerScenesInfo newItem = default(global::Network.Message.MJPlayerScenesInfo);
								{
									ProtoBuf.SubItemToken subToken = ProtoBuf.ProtoReader.StartSubItem(reader);
									// Each player entry is read recursively through the
									// MJPlayerScenesInfo Read, which in turn reads its
									// MJRecoverCardsInfoVo and card children.
									newItem = Read((global::Network.Message.MJPlayerScenesInfo)null, reader);
									ProtoBuf.ProtoReader.EndSubItem(subToken, reader);
								}
								list.Add(newItem);
							} while (reader.TryReadFieldHeader(fieldNumber));
						}
						break;
					}
				case 2:
					{
						if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new global::Network.Message.MJScenesInfoNotify(), reader);
						{
							global::Network.Message.MJPlayerOperableCard existing = obj.mjPlayerOperableCard;
							ProtoBuf.SubItemToken subToken = ProtoBuf.ProtoReader.StartSubItem(reader);
							global::Network.Message.MJPlayerOperableCard newObj = Read(existing, reader);
							ProtoBuf.ProtoReader.EndSubItem(subToken, reader);
							if (newObj != null) obj.mjPlayerOperableCard = newObj;
						}
						break;
					}
				case 3:
					{
						if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new global::Network.Message.MJScenesInfoNotify(), reader);
						{
							// Read as a 64-bit value to match the WriteInt64 of field 3.
							long val = reader.ReadInt64();
							obj.passTime = val;
						}
						break;
					}
				case 4:
					{
						if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new global::Network.Message.MJScenesInfoNotify(), reader);
						System.Collections.Generic.List<global::Network.Message.MJPlayerQueInfo> list = obj.queInfos;
						if (list == null) list = new System.Collections.Generic.List<global::Network.Message.MJPlayerQueInfo>();
						{
							int fieldNumber = reader.FieldNumber;
							do
							{
								global::Network.Message.MJPlayerQueInfo newItem = default(global::Network.Message.MJPlayerQueInfo);
								{
									ProtoBuf.SubItemToken subToken = ProtoBuf.ProtoReader.StartSubItem(reader);
									// Each MJPlayerQueInfo element is built as a new instance by
									// passing null.
									newItem = Read((global::Network.Message.MJPlayerQueInfo)null, reader);
									ProtoBuf.ProtoReader.EndSubItem(subToken, reader);
								}
								list.Add(newItem);
							} while (reader.TryReadFieldHeader(fieldNumber));
						}
						break;
					}
				case 5:
					{
						if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new global::Network.Message.MJScenesInfoNotify(), reader);
						{
							int val = reader.ReadInt32();
							obj.operablePlayerUid = val;
						}
						break;
					}
				case 6:
					{
						if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new global::Network.Message.MJScenesInfoNotify(), reader);
						{
							// Field 6 is read back as a boolean, to match WriteBoolean.
							bool val = reader.ReadBoolean();
							obj.clickOutCard = val;
						}
						break;
					}
			}
			// Ensures a non-null result even when the stream held no fields for this message.
			if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new global::Network.Message.MJScenesInfoNotify(), reader);
			return obj;
		}
	}
}
