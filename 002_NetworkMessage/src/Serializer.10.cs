namespace Network.Message
{
	public sealed partial class Serializer : ProtoBuf.Meta.TypeModel
	{
		/// <summary>
		/// Writes fields 1 and 3 to 8 in ascending order. Field number 2 is never written here.
		/// </summary>
		private static void Write(global::MJPlayerScenesInfo obj, ProtoBuf.ProtoWriter writer)
		{
			// Only the exact type is accepted. A subclass would carry members this layout does not
			// encode, so it throws instead of silently dropping them.
			if (obj.GetType() != typeof(global::MJPlayerScenesInfo))
				ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::MJPlayerScenesInfo), obj.GetType());
			{
				// Scalars are written even when zero, so a uid of 0 still costs a header byte and
				// a value byte.
				int tmp = obj.uid;
				// A varint uses 7 bits per byte. For example, 300 encodes as two bytes (0xAC
				// 0x02), while any negative int32 is sign-extended and takes ten bytes.
				ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
				ProtoBuf.ProtoWriter.WriteInt32(tmp, writer);
			}
			// A null list and an empty list both produce no bytes, so a reader cannot tell them
			// apart.
			if (obj.mjPengList != null)
			{
				foreach (global::MJRecoverCardsInfoVo tmp in obj.mjPengList)
				{
					// Each element gets its own header (repeated, not packed). The elements
					// therefore arrive in list order, one length-delimited sub-message each.
					ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, writer);
					// The token from StartSubItem must be passed to the matching EndSubItem, which
					// fixes up the length prefix. Nesting must stay strictly balanced.
					ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(tmp, writer);
					Write(tmp, writer);
					ProtoBuf.ProtoWriter.EndSubItem(token, writer);
				}
			}
			if (obj.mjMingGangList != null)
			{
				foreach (global::MJRecoverCardsInfoVo tmp in obj.mjMingGangList)

				{
					ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.String, writer);
					ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(tmp, writer);
					Write(tmp, writer);
					ProtoBuf.ProtoWriter.EndSubItem(token, writer);
				}
			}
			if (obj.mjAnGangList != null)
			{
				foreach (global::MJRecoverCardsInfoVo tmp in obj.mjAnGangList)

				{
					ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.String, writer);
					ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(tmp, writer);
					Write(tmp, writer);
					ProtoBuf.ProtoWriter.EndSubItem(token, writer);
				}
			}
			if (obj.mjBaGangList != null)
			{
				foreach (global::MJRecoverCardsInfoVo tmp in obj.mjBaGangList)

				{
					ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.String, writer);
					ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(tmp, writer);
					Write(tmp, writer);
					ProtoBuf.ProtoWriter.EndSubItem(token, writer);
				}
			}
			if (obj.mjHuList != null)
			{
				foreach (global::MJHuInfo tmp in obj.mjHuList)

				{
					ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.String, writer);
					ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(tmp, writer);
					Write(tmp, writer);
					ProtoBuf.ProtoWriter.EndSubItem(token, writer);
				}
			}
			if (obj.mjOutCardList != null)
			{
				foreach (global::MJCardInfo tmp in obj.mjOutCardList)

				{
					ProtoBuf.ProtoWriter.WriteFieldHeader(8, ProtoBuf.WireType.String, writer);
					ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(tmp, writer);
					Write(tmp, writer);
					ProtoBuf.ProtoWriter.EndSubItem(token, writer);
				}
			}
			// Unknown fields captured by the matching Read are written back last, so a
			// read-then-write round trip keeps them.
			ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
		}
		/// <summary>
		/// When obj is non-null, incoming fields are merged into that instance. Otherwise an
		/// instance is created on the first field, or at the end if there is none.
		/// </summary>
		private static global::MJPlayerScenesInfo Read(global::MJPlayerScenesInfo obj, ProtoBuf.ProtoReader reader)
		{
			int read;
			// A header of 0 marks the end of the enclosing sub-item or of the stream.
			while ((read = reader.ReadFieldHeader()) > 0)
			switch (read)
			{
				// Any unrecognised field number, including 2, is stored as extension data rather
				// than rejected.
				default:
					if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new global::MJPlayerScenesInfo(), reader);
					reader.AppendExtensionData(obj);
					break;
				case 1:
					{
						// The new instance is registered with the reader before its fields are
						// read.
						if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new global::MJPlayerScenesInfo(), reader);
						{
							int val = reader.ReadInt32();
							obj.uid = val;
						}
						break;
					}
				case 3:
					{
						if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new global::MJPlayerScenesInfo(), reader);
						System.Collections.Generic.List<global::MJRecoverCardsInfoVo> list = obj.mjPengList;
						if (list == null) list = new System.Collections.Generic.List<global::MJRecoverCardsInfoVo>();
						{
							// Consecutive entries with the same field number are consumed in one
							// pass. A later, non-adjacent entry with that number re-enters this
							// case.
							int fieldNumber = reader.FieldNumber;
							do
							{
								global::MJRecoverCardsInfoVo newItem = default(global::MJRecoverCardsInfoVo);
								{
									ProtoBuf.SubItemToken subToken = ProtoBuf.ProtoReader.StartSubItem(reader);
									// Passing null makes each element a fresh object instead of
									// merging into a previous one.
									newItem = Read((global::MJRecoverCardsInfoVo)null, reader);
									ProtoBuf.ProtoReader.EndSubItem(subToken, reader);
								}
								list.Add(newItem);
							} while (reader.TryReadFieldHeader(fieldNumber));
						}
						break;
					}
				case 4:
					{
						if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new global::MJPlayerScenesInfo(), reader);
						System.Collections.Generic.List<global::MJRecoverCardsInfoVo> list = obj.mjMingGangList;
						if (list == null) list = new System.Collections.Generic.List<global::MJRecoverCardsInfoVo>();
						{
							int fieldNumber = reader.FieldNumber;
							do
							{
								global::MJRecoverCardsInfoVo newItem = default(global::MJRecoverCardsInfoVo);
								{
									ProtoBuf.SubItemToken subToken = ProtoBuf.ProtoReader.StartSubItem(reader);
									newItem = Read((global::MJRecoverCardsInfoVo)null, reader);
									ProtoBuf.ProtoReader.EndSubItem(subToken, reader);
								}
								list.Add(newItem);
							} while (reader.TryReadFieldHeader(fieldNumber));
						}
						break;
					}
				case 5:
					{
						if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new global::MJPlayerScenesInfo(), reader);
						System.Collections.Generic.List<global::MJRecoverCardsInfoVo> list = obj.mjAnGangList;
						if (list == null) list = new System.Collections.Generic.List<global::MJRecoverCardsInfoVo>();
						{
							int fieldNumber = reader.FieldNumber;
							do
							{
								global::MJRecoverCardsInfoVo newItem = default(global::MJRecoverCardsInfoVo);
								{
									ProtoBuf.SubItemToken subToken = ProtoBuf.ProtoReader.StartSubItem(reader);
									newItem = Read((global::MJRecoverCardsInfoVo)null, reader);
									ProtoBuf.ProtoReader.EndSubItem(subToken, reader);
								}
								list.Add(newItem);
							} while (reader.TryReadFieldHeader(fieldNumber));
						}
						break;
					}
				case 6:
					{
						if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new global::MJPlayerScenesInfo(), reader);
						System.Collections.Generic.List<global::MJRecoverCardsInfoVo> list = obj.mjBaGangList;
						if (list == null) list = new System.Collections.Generic.List<global::MJRecoverCardsInfoVo>();
						{
							int fieldNumber = reader.FieldNumber;
							do
							{
								global::MJRecoverCardsInfoVo newItem = default(global::MJRecoverCardsInfoVo);
								{
									ProtoBuf.SubItemToken subToken = ProtoBuf.ProtoReader.StartSubItem(reader);
									newItem = Read((global::MJRecoverCardsInfoVo)null, reader);
									ProtoBuf.ProtoReader.EndSubItem(subToken, reader);
								}
								list.Add(newItem);
							} while (reader.TryReadFieldHeader(fieldNumber));
						}
						break;
					}
				case 7:
					{
						if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new global::MJPlayerScenesInfo(), reader);
						System.Collections.Generic.List<global::MJHuInfo> list = obj.mjHuList;
						if (list == null) list = new System.Collections.Generic.List<global::MJHuInfo>();
						{
							int fieldNumber = reader.FieldNumber;
							do
							{
								global::MJHuInfo newItem = default(global::MJHuInfo);
								{
									ProtoBuf.SubItemToken subToken = ProtoBuf.ProtoReader.StartSubItem(reader);
									newItem = Read((global::MJHuInfo)null, reader);
									ProtoBuf.ProtoReader.EndSubItem(subToken, reader);
								}
								list.Add(newItem);
							} while (reader.TryReadFieldHeader(fieldNumber));
						}
						break;
					}
				case 8:
					{
						if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new global::MJPlayerScenesInfo(), reader);
						System.Collections.Generic.List<global::MJCardInfo> list = obj.mjOutCardList;
						if (list == null) list = new System.Collections.Generic.List<global::MJCardInfo>();
						{
							int fieldNumber = reader.FieldNumber;
							do
							{
								global::MJCardInfo newItem = default(global::MJCardInfo);
								{
									ProtoBuf.SubItemToken subToken = ProtoBuf.ProtoReader.StartSubItem(reader);
									newItem = Read((global::MJCardInfo)null, reader);
									ProtoBuf.ProtoReader.EndSubItem(subToken, reader);
								}
								list.Add(newItem);
							} while (reader.TryReadFieldHeader(fieldNumber));
						}
						break;
					}
			}
			// An empty message still yields a non-null instance with default values.
			if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new global::MJPlayerScenesInfo(), reader);
			return obj;
		}
		/// <summary>
		/// Wire values are tied to the member, not to its C# numeric value, so renumbering the enum
		/// does not change the wire. A new member needs its own branch here or writing it throws.
		/// </summary>
		private static void Write(global::MJPlayerStatus value, ProtoBuf.ProtoWriter writer)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
			// CHU_NUL maps to 0 through CHU_HU to 8, and the reader below must mirror this mapping
			// exactly.
			if (value == global::MJPlayerStatus.CHU_NUL)
				ProtoBuf.ProtoWriter.WriteInt32(0, writer);
			else if (value == global::MJPlayerStatus.CHU_PU_TON_CARDS)
				ProtoBuf.ProtoWriter.WriteInt32(1, writer);
			else if (value == global::MJPlayerStatus.CHU_CHI)
				ProtoBuf.ProtoWriter.WriteInt32(2, writer);
			else if (value == global::MJPlayerStatus.CHU_PENG_GANG)
				ProtoBuf.ProtoWriter.WriteInt32(3, writer);
			else if (value == global::MJPlayerStatus.CHU_MING_GANG)
				ProtoBuf.ProtoWriter.WriteInt32(4, writer);
			else if (value == global::MJPlayerStatus.CHU_AN_GANG)
				ProtoBuf.ProtoWriter.WriteInt32(5, writer);
			else if (value == global::MJPlayerStatus.CHU_SHOU_GANG)
				ProtoBuf.ProtoWriter.WriteInt32(6, writer);
			else if (value == global::MJPlayerStatus.CHU_YI_PAO_DUO_XIANG)
				ProtoBuf.ProtoWriter.WriteInt32(7, writer);
			else if (value == global::MJPlayerStatus.CHU_HU)
				ProtoBuf.ProtoWriter.WriteInt32(8, writer);
			else ProtoBuf.ProtoWriter.ThrowEnumException(writer, value);
		}
		/// <summary>
		/// Any number outside 0 to 8 throws through ThrowEnumException rather than producing an
		/// undefined enum value.
		/// </summary>
		private static global::MJPlayerStatus Read(global::MJPlayerStatus value, ProtoBuf.ProtoReader reader)
		{
			global::MJPlayerStatus result = default(global::MJPlayerStatus);
			int num = reader.ReadInt32();
			switch (num)
			{
			case 0:
				result = global::MJPlayerStatus.CHU_NUL;
				break;
			case 1:
				result = global::MJPlayerStatus.CHU_PU_TON_CARDS;
				break;
			case 2:
				result = global::MJPlayerStatus.CHU_CHI;
				break;
			case 3:
				result = global::MJPlayerStatus.CHU_PENG_GANG;
				break;
			case 4:
				result = global::MJPlayerStatus.CHU_MING_GANG;
				break;
			case 5:
				result = global::MJPlayerStatus.CHU_AN_GANG;
				break;
			case 6:
				result = global::MJPlayerStatus.CHU_SHOU_GANG;
				break;
			case 7:
				result = global::MJPlayerStatus.CHU_YI_PAO_DUO_XIANG;
				break;
			case 8:
				result = global::MJPlayerStatus.CHU_HU;
				break;
            default:
				reader.ThrowEnumException(typeof(global::MJPlayerStatus), num);
				break;
			}
			return result;
		}
		/// <summary>
		/// Writes the status list as field 1, then the two round counters as fields 2 and 3.
		/// </summary>
		private static void Write(global::MJReadyAllInfoNotify obj, ProtoBuf.ProtoWriter writer)
		{
			if (obj.GetType() != typeof(global::MJReadyAllInfoNotify))
				ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::MJReadyAllInfoNotify), obj.GetType());
			if (obj.mjPlayerGameStatusList != null)
			{
				foreach (global::MJPlayerGameStatus tmp in obj.mjPlayerGameStatusList)
				{
					ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
					ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(tmp, writer);
					Write(tmp, writer);
					ProtoBuf.ProtoWriter.EndSubItem(token, writer);
				}
			}
			{
				// crrentJu and maxJu are always written, including 0.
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
		private static global::MJReadyAllInfoNotify Read(global::MJReadyAllInfoNotify obj, ProtoBuf.ProtoReader reader)
		{
			int read;
			while ((read = reader.ReadFieldHeader()) > 0)
			switch (read)
			{
				default:
					if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new global::MJReadyAllInfoNotify(), reader);
					reader.AppendExtensionData(obj);
					break;
				case 1:
					{
						// Status entries are collected in wire order, one sub-message per entry.
						if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new global::MJReadyAllInfoNotify(), reader);
						System.Collections.Generic.List<global::MJPlayerGameStatus> list = obj.mjPlayerGameStatusList;
						if (list == null) list = new System.Collections.Generic.List<global::MJPlayerGameStatus>();
						{
							int fieldNumber = reader.FieldNumber;
							do
							{
								global::MJPlayerGameStatus newItem = default(global::MJPlayerGameStatus);
								{
									ProtoBuf.SubItemToken subToken = ProtoBuf.ProtoReader.StartSubItem(reader);
									newItem = Read((global::MJPlayerGameStatus)null, reader);
									ProtoBuf.ProtoReader.EndSubItem(subToken, reader);
								}
								list.Add(newItem);
							} while (reader.TryReadFieldHeader(fieldNumber));
						}
						break;
					}
				case 2:
					{
						if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new global::MJReadyAllInfoNotify(), reader);
						{
							int val = reader.ReadInt32();
							obj.crrentJu = val;
						}
						break;
					}
				case 3:
					{
						if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new global::MJReadyAllInfoNotify(), reader);
						{
							int val = reader.ReadInt32();
							obj.maxJu = val;
						}
						break;
					}
			}
			if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new global::MJReadyAllInfoNotify(), reader);
			return obj;
		}
		/// <summary>
		/// Both fields are always written, so a zero roomID is still sent explicitly.
		/// </summary>
		private static void Write(global::MJReadyRequest obj, ProtoBuf.ProtoWriter writer)
		{
			if (obj.GetType() != typeof(global::MJReadyRequest))
				ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::MJReadyRequest), obj.GetType());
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
		private static global::MJReadyRequest Read(global::MJReadyRequest obj, ProtoBuf.ProtoReader reader)
		{
			int read;
			while ((read = reader.ReadFieldHeader()) > 0)
			switch (read)
			{
				default:
					if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new global::MJReadyRequest(), reader);
					reader.AppendExtensionData(obj);
					break;
				case 1:
					{
						if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new global::MJReadyRequest(), reader);
						{
							int val = reader.ReadInt32();
							obj.uid = val;
						}
						break;
					}
				case 2:
					{
						if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new global::MJReadyRequest(), reader);
						{
							int val = reader.ReadInt32();
							obj.roomID = val;
						}
						break;
					}
			}
			if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new global::MJReadyRequest(), reader);
			return obj;
		}
		/// <summary>
		/// uid is always written. The card is optional and a null card produces no field 2.
		/// </summary>
		private static void Write(global::MJRecoverCardsInfoVo obj, ProtoBuf.ProtoWriter writer)
		{
			if (obj.GetType() != typeof(global::MJRecoverCardsInfoVo))
				ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::MJRecoverCardsInfoVo), obj.GetType());
			{
				int tmp = obj.uid;
				ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
				ProtoBuf.ProtoWriter.WriteInt32(tmp, writer);
			}
			if (obj.card != null)
			{
				global::MJCardInfo tmp = obj.card;
				ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
				ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(tmp, writer);
				Write(tmp, writer);
				ProtoBuf.ProtoWriter.EndSubItem(token, writer);
			}
			ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
		}
		private static global::MJRecoverCardsInfoVo Read(global::MJRecoverCardsInfoVo obj, ProtoBuf.ProtoReader reader)
		{
			int read;
			while ((read = reader.ReadFieldHeader()) > 0)
			switch (read)
			{
				default:
					if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new global::MJRecoverCardsInfoVo(), reader);
					reader.AppendExtensionData(obj);
					break;
				case 1:
					{
						if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new global::MJRecoverCardsInfoVo(), reader);
						{
							int val = reader.ReadInt32();
							obj.uid = val;
						}
						break;
					}
				case 2:
					{
						if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new global::MJRecoverCardsInfoVo(), reader);
						{
							// Any existing card is passed in so that a repeated field 2 merges
							// into it rather than replacing it.
							global::MJCardInfo existing = obj.card;
							ProtoBuf.SubItemToken subToken = ProtoBuf.ProtoReader.StartSubItem(reader);
							global::MJCardInfo newObj = Read(existing, reader);
							ProtoBuf.ProtoReader.EndSubItem(subToken, reader);
							// The current card is only overwritten when the nested read returns an
							// object.
							if (newObj != null) obj.card = newObj;
						}
						break;
					}
			}
			if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new global::MJRecoverCardsInfoVo(), reader);
			return obj;
		}
		/// <summary>
		/// ROOM_NIL maps to 0 through ROOM_END to 7. Any other value throws instead of writing an
		/// unknown number.
		/// </summary>
		private static void Write(global::MJRoomStatus value, ProtoBuf.ProtoWriter writer)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
			if (value == global::MJRoomStatus.ROOM_NIL)
				ProtoBuf.ProtoWriter.WriteInt32(0, writer);
			else if (value == global::MJRoomStatus.ROOM_XI_PAI)
				ProtoBuf.ProtoWriter.WriteInt32(1, writer);
			else if (value == global::MJRoomStatus.ROOM_PLAY)
				ProtoBuf.ProtoWriter.WriteInt32(2, writer);
			else if (value == global::MJRoomStatus.ROOM_OUT_CARD)
				ProtoBuf.ProtoWriter.WriteInt32(3, writer);
			else if (value == global::MJRoomStatus.ROOM_BRU_PAI)
				ProtoBuf.ProtoWriter.WriteInt32(4, writer);
			else if (value == global::MJRoomStatus.ROOM_TAKE_CARD)
				ProtoBuf.ProtoWriter.WriteInt32(5, writer);
			else if (value == global::MJRoomStatus.ROOM_END_ZHI_KUAN)
				ProtoBuf.ProtoWriter.WriteInt32(6, writer);
			else if (value == global::MJRoomStatus.ROOM_END)
				ProtoBuf.ProtoWriter.WriteInt32(7, writer);
			else ProtoBuf.ProtoWriter.ThrowEnumException(writer, value);
		}
		/// <summary>
		/// Numbers outside 0 to 7 throw. The mapping must stay in step with the writer above.
		/// </summary>
		private static global::MJRoomStatus Read(global::MJRoomStatus value, ProtoBuf.ProtoReader reader)
		{
			global::MJRoomStatus result = default(global::MJRoomStatus);
			int num = reader.ReadInt32();
			switch (num)
			{
			case 0:
				result = global::MJRoomStatus.ROOM_NIL;
				break;
			case 1:
				result = global::MJRoomStatus.ROOM_XI_PAI;
				break;
			case 2:
				result = global::MJRoomStatus.ROOM_PLAY;
				break;
			case 3:
				result = global::MJRoomStatus.ROOM_OUT_CARD;
				break;
			case 4:
				result = global::MJRoomStatus.ROOM_BRU_PAI;
				break;
			case 5:
				result = global::MJRoomStatus.ROOM_TAKE_CARD;
				break;
			case 6:
				result = global::MJRoomStatus.ROOM_END_ZHI_KUAN;
				break;
			case 7:
				result = global::MJRoomStatus.ROOM_END;
				break;
            default:
				reader.ThrowEnumException(typeof(global::MJRoomStatus), num);
				break;
			}
			return result;
		}
		/// <summary>
		/// Field order on the wire is 1 to 6. The optional operable card (2) and the two lists (1,
		/// 4) are skipped when null.
		/// </summary>
		private static void Write(global::MJScenesInfoNotify obj, ProtoBuf.ProtoWriter writer)
		{
			if (obj.GetType() != typeof(global::MJScenesInfoNotify))
				ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::MJScenesInfoNotify), obj.GetType());
			if (obj.mjPlayerScenesInfos != null)
			{
				foreach (global::MJPlayerScenesInfo tmp in obj.mjPlayerScenesInfos)
				{
					ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
					ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(tmp, writer);
					Write(tmp, writer);
					ProtoBuf.ProtoWriter.EndSubItem(token, writer);
				}
			}
			if (obj.mjPlayerOperableCard != null)
			{
				// This is a single nested message, written only when present.
				global::MJPlayerOperableCard tmp = obj.mjPlayerOperableCard;
				ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
				ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(tmp, writer);
				Write(tmp, writer);
				ProtoBuf.ProtoWriter.EndSubItem(token, writer);
			}
			{
				// passTime uses a 64-bit varint, so values beyond the int32 range survive.
				// Negative values take ten bytes.
				long tmp = obj.passTime;
				ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
				ProtoBuf.ProtoWriter.WriteInt64(tmp, writer);
			}
			if (obj.queInfos != null)
			{
				foreach (global::MJPlayerQueInfo tmp in obj.queInfos)

				{
					ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.String, writer);
					ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(tmp, writer);
					Write(tmp, writer);
					ProtoBuf.ProtoWriter.EndSubItem(token, writer);
				}
			}
			{
				// operablePlayerUid is always written, even when 0.
				int tmp = obj.operablePlayerUid;
				ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, writer);
				ProtoBuf.ProtoWriter.WriteInt32(tmp, writer);
			}
			{
				// A bool is encoded as varint 0 or 1. False is still written, so the reader sees
				// it explicitly.
				bool tmp = obj.clickOutCard;
				ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.Variant, writer);
				ProtoBuf.ProtoWriter.WriteBoolean(tmp, writer);
			}
			ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
		}
		private static global::MJScenesInfoNotify Read(global::MJScenesInfoNotify obj, ProtoBuf.ProtoReader reader)
		{
			int read;
			while ((read = reader.ReadFieldHeader()) > 0)
			switch (read)
			{
				default:
					if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new global::MJScenesInfoNotify(), reader);
					reader.AppendExtensionData(obj);
					break;
				case 1:
					{
						if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new global::MJScenesInfoNotify(), reader);
						System.Collections.Generic.List<global::MJPlayerScenesInfo> list = obj.mjPlayerScenesInfos;
						if (list == null) list = new System.Collections.Generic.List<global::MJPlayerScenesInfo>();
						{
							int fieldNumber = reader.FieldNumber;
							do
							{
								global::MJPlayerScenesInfo newItem = default(global::MJPlayerScenesInfo);
								{
									ProtoBuf.SubItemToken subToken = ProtoBuf.ProtoReader.StartSubItem(reader);
									newItem = Read((global::MJPlayerScenesInfo)null, reader);
									ProtoBuf.ProtoReader.EndSubItem(subToken, reader);
								}
								list.Add(newItem);
							} while (reader.TryReadFieldHeader(fieldNumber));
						}
						break;
					}
				case 2:
					{
						if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new global::MJScenesInfoNotify(), reader);
						{
							// As with the card field, a repeated field 2 merges into the existing
							// object instead of replacing it.
							global::MJPlayerOperableCard existing = obj.mjPlayerOperableCard;
							ProtoBuf.SubItemToken subToken = ProtoBuf.ProtoReader.StartSubItem(reader);
							global::MJPlayerOperableCard newObj = Read(existing, reader);
							ProtoBuf.ProtoReader.EndSubItem(subToken, reader);
							if (newObj != null) obj.mjPlayerOperableCard = newObj;
						}
						break;
					}
				case 3:
					{
						if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new global::MJScenesInfoNotify(), reader);
						{
							// The value is read as Int64 to match the writer. Reading it as Int32
							// would break for values outside the int32 range.
							long val = reader.ReadInt64();
							obj.passTime = val;
						}
						break;
					}
				case 4:
					{
						if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new global::MJScenesInfoNotify(), reader);
						System.Collections.Generic.List<global::MJPlayerQueInfo> list = obj.queInfos;
						if (list == null) list = new System.Collections.Generic.List<global::MJPlayerQueInfo>();
						{
							int fieldNumber = reader.FieldNumber;
							do
							{
								global::MJPlayerQueInfo newItem = default(global::MJPlayerQueInfo);
								{
									ProtoBuf.SubItemToken subToken = ProtoBuf.ProtoReader.StartSubItem(reader);
									newItem = Read((global::MJPlayerQueInfo)null, reader);
									ProtoBuf.ProtoReader.EndSubItem(subToken, reader);
								}
								list.Add(newItem);
							} while (reader.TryReadFieldHeader(fieldNumber));
						}
						break;
					}
				case 5:
					{
						if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new global::MJScenesInfoNotify(), reader);
						{
							int val = reader.ReadInt32();
							obj.operablePlayerUid = val;
						}
						break;
					}
				case 6:
					{
						if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new global::MJScenesInfoNotify(), reader);
						{
							// Any non-zero varint here reads as true.
							bool val = reader.ReadBoolean();
							obj.clickOutCard = val;
						}
						break;
					}
			}
			if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new global::MJScenesInfoNotify(), reader);
			return obj;
		}
	}
}
