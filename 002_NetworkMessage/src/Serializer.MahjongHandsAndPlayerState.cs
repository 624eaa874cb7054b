/*
 * Converts a set of mahjong game messages to and from the protobuf wire format, as part of a
 * serializer class built on TypeModel. Each message Write first rejects any object whose runtime
 * type is not exactly the expected type. It then emits each field as a header followed by a value,
 * wraps nested card info in length-prefixed sub-items, and finishes by re-emitting stored
 * extension data. Each message Read loops over field headers until it gets 0, creates its target
 * on first use, and dispatches on field number. Fields it does not recognise are kept as extension
 * data, so they survive a read followed by a write. Enums map to fixed integer codes in both
 * directions, and any other value throws.
 */
namespace Network.Message {
	using global::System;

	public sealed partial class Serializer : ProtoBuf.Meta.TypeModel {
		#pragma warning disable 0675
		/// <summary>
		/// Builds or fills a hold-cards notification. _this_ may be null: every branch creates the
		/// object on first use, so even a message with no fields returns a non-null instance. Field
		/// 1 holds card entries, field 2 holds per-player card records, field 3 holds integers and
		/// field 4 holds bossUid.
		/// </summary>
		private static Network.Message.MJHoldCardsNotify Read(Network.Message.MJHoldCardsNotify _this_, ProtoBuf.ProtoReader reader) {
			// The loop ends only through the return in case 0, which ReadFieldHeader yields at the
			// end of the current message. Every other case ends with continue to fetch the next
			// header.
			while (true) switch (reader.ReadFieldHeader()) {
				case 0:
				{
					if (_this_ == null) {
						Network.Message.MJHoldCardsNotify newObj = new Network.Message.MJHoldCardsNotify();
						// The new instance is registered with the reader through NoteObject before
						// any field is stored in it. Each lazy creation in these Read methods
						// follows the same step.
						ProtoBuf.ProtoReader.NoteObject(newObj, reader);
						_this_ = newObj;
					}

					return _this_;
				}
				case 1:
				{
					if (_this_ == null) {
						Network.Message.MJHoldCardsNotify newObj = new Network.Message.MJHoldCardsNotify();
						ProtoBuf.ProtoReader.NoteObject(newObj, reader);
						_this_ = newObj;
					}
					System.Collections.Generic.List<Network.Message.MJCardInfo> cardInfoList = _this_.cardInfoList;
					if (cardInfoList == null) {
						cardInfoList = new System.Collections.Generic.List<Network.Message.MJCardInfo>();
					}
					int fieldNumber = reader.FieldNumber;

					// Each repeated sub-message arrives as its own length-delimited entry. After
					// reading one entry, TryReadFieldHeader consumes the next header only if it
					// has the same field number. A run of three field-1 entries is therefore read
					// in one pass, and a header for a different field is left for ReadFieldHeader.
					do {
						System.Collections.Generic.List<Network.Message.MJCardInfo> obj = cardInfoList;
						// StartSubItem limits reading to the entry's length prefix, and EndSubItem
						// returns the reader to the enclosing message. Without this pairing, the
						// nested Read would run past the entry boundary into the outer fields.
						ProtoBuf.SubItemToken readToken = ProtoBuf.ProtoReader.StartSubItem(reader);
						// Passing null makes the nested Read create a fresh MJCardInfo for each
						// element, instead of merging the element into an earlier one.
						Network.Message.MJCardInfo cardInfo = Read((Network.Message.MJCardInfo)null, reader);
						ProtoBuf.ProtoReader.EndSubItem(readToken, reader);
						obj.Add(cardInfo);
					} while (reader.TryReadFieldHeader(fieldNumber));
					continue;
				}
				case 2:
				{
					if (_this_ == null) {
						Network.Message.MJHoldCardsNotify newObj = new Network.Message.MJHoldCardsNotify();
						ProtoBuf.ProtoReader.NoteObject(newObj, reader);
						_this_ = newObj;
					}
					System.Collections.Generic.List<Network.Message.MJOtherPlayerCards> mjOtherPlayerCardList = _this_.mjOtherPlayerCardList;
					if (mjOtherPlayerCardList == null) {
						mjOtherPlayerCardList = new System.Collections.Generic.List<Network.Message.MJOtherPlayerCards>();
					}
					int fieldNumber = reader.FieldNumber;

					// Reads other players' card records in the same way as field 1, one fresh
					// object per length-delimited entry.
					do {
						System.Collections.Generic.List<Network.Message.MJOtherPlayerCards> obj = mjOtherPlayerCardList;
						ProtoBuf.SubItemToken readToken = ProtoBuf.ProtoReader.StartSubItem(reader);
						Network.Message.MJOtherPlayerCards otherPlayerCards = Read((Network.Message.MJOtherPlayerCards)null, reader);
						ProtoBuf.ProtoReader.EndSubItem(readToken, reader);
						obj.Add(otherPlayerCards);
					} while (reader.TryReadFieldHeader(fieldNumber));
					continue;
				}
				case 3:
				{
					if (_this_ == null) {
						Network.Message.MJHoldCardsNotify newObj = new Network.Message.MJHoldCardsNotify();
						ProtoBuf.ProtoReader.NoteObject(newObj, reader);
						_this_ = newObj;
					}
					System.Collections.Generic.List<int> count = _this_.count;
					if (count == null) {
						count = new System.Collections.Generic.List<int>();
					}
					// A repeated int can arrive in either of two encodings. In the first, each
					// value is a varint with its own field-3 header. In the second, a single
					// String-typed block with a length prefix holds the varints back to back. For
					// example, the values 5 and 7 can come as two field-3 varints, or as one
					// field-3 block with length 2 containing bytes 5 and 7.
					if (reader.WireType != ProtoBuf.WireType.String) {
						int fieldNumber = reader.FieldNumber;

						do {
							count.Add(reader.ReadInt32());
						} while (reader.TryReadFieldHeader(fieldNumber));
					}
					else {
						ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
						// HasSubValue stays true until the packed block's length is used up. An
						// empty block adds no values.
						while (ProtoBuf.ProtoReader.HasSubValue(ProtoBuf.WireType.Variant, reader)) {
							count.Add(reader.ReadInt32());
						}

						ProtoBuf.ProtoReader.EndSubItem(token, reader);
					}

					continue;
				}
				case 4:
				{
					if (_this_ == null) {
						Network.Message.MJHoldCardsNotify newObj = new Network.Message.MJHoldCardsNotify();
						ProtoBuf.ProtoReader.NoteObject(newObj, reader);
						_this_ = newObj;
					}

					// bossUid is overwritten each time field 4 appears, so the last value on the
					// wire wins.
					_this_.bossUid = reader.ReadInt32();
					continue;
				}
				default:
				{
					if (_this_ == null) {
						Network.Message.MJHoldCardsNotify newObj = new Network.Message.MJHoldCardsNotify();
						ProtoBuf.ProtoReader.NoteObject(newObj, reader);
						_this_ = newObj;
					}

					// An unknown field number is not skipped and lost. AppendExtensionData copies
					// the raw field into the object's extension store, so it can be written out
					// again.
					reader.AppendExtensionData(_this_);
					continue;
				}
			}
		}

		/// <summary>
		/// Serializes hu info. Field 1 is written only when hu is non-null. Fields 2 and 3 are
		/// written whatever their value, including zero, so a reader always sees them.
		/// </summary>
		private static void Write(Network.Message.MJHuInfo obj, ProtoBuf.ProtoWriter writer) {
			// An instance of a subclass throws here, because this layout covers only the fields of
			// MJHuInfo itself.
			if (obj.GetType() != typeof (Network.Message.MJHuInfo)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof (Network.Message.MJHuInfo), obj.GetType());
			Network.Message.MJCardInfo hu = obj.hu;
			ProtoBuf.SubItemToken subToken;
			if (hu != null) {
				// Wire type String marks a length-delimited value. StartSubItem and EndSubItem
				// around the nested Write produce the length prefix that the matching Read relies
				// on.
				ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
				subToken = ProtoBuf.ProtoWriter.StartSubItem(hu, writer);
				Write(hu, writer);
				ProtoBuf.ProtoWriter.EndSubItem(subToken, writer);
			}

			Network.Message.MJHuPosition huPosition = obj.huPosition;
			// huPosition is encoded as a varint under field 2: MAIN becomes 0 and VICE becomes 1.
			// Any other value, such as an integer cast to the enum, goes to ThrowEnumException.
			ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
			switch (huPosition) {
				case Network.Message.MJHuPosition.MAIN:
				{
					ProtoBuf.ProtoWriter.WriteInt32(0, writer);
					break;
				}
				case Network.Message.MJHuPosition.VICE:
				{
					ProtoBuf.ProtoWriter.WriteInt32(1, writer);
					break;
				}
				default:
				{
					ProtoBuf.ProtoWriter.ThrowEnumException(writer, huPosition);
					break;
				}
			}

			int activityType = obj.activityType;
			ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
			ProtoBuf.ProtoWriter.WriteInt32(activityType, writer);
			// Extension data gathered by Read is appended after the known fields, so unrecognised
			// fields from the original bytes are sent on again.
			ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
		}

		/// <summary>
		/// Reads hu info. huPosition is declared outside the loop because it is only a staging
		/// value. The field itself is set inside case 2.
		/// </summary>
		private static Network.Message.MJHuInfo Read(Network.Message.MJHuInfo _this_, ProtoBuf.ProtoReader reader) {
			Network.Message.MJHuPosition huPosition;

			while (true) switch (reader.ReadFieldHeader()) {
				case 0:
				{
					if (_this_ == null) {
						Network.Message.MJHuInfo newObj = new Network.Message.MJHuInfo();
						ProtoBuf.ProtoReader.NoteObject(newObj, reader);
						_this_ = newObj;
					}

					return _this_;
				}
				case 1:
				{
					if (_this_ == null) {
						Network.Message.MJHuInfo newObj = new Network.Message.MJHuInfo();
						ProtoBuf.ProtoReader.NoteObject(newObj, reader);
						_this_ = newObj;
					}

					// The current hu is passed in, so a second field-1 entry fills into the card
					// already held rather than replacing it. The result is stored only when it is
					// non-null, which keeps an existing hu from being overwritten with null.
					Network.Message.MJCardInfo obj = _this_.hu;
					ProtoBuf.SubItemToken readToken = ProtoBuf.ProtoReader.StartSubItem(reader);
					Network.Message.MJCardInfo hu = Read(obj, reader);
					ProtoBuf.ProtoReader.EndSubItem(readToken, reader);
					Network.Message.MJCardInfo huTemp = hu;
					if (huTemp != null) {
						_this_.hu = huTemp;
					}

					continue;
				}
				case 2:
				{
					if (_this_ == null) {
						Network.Message.MJHuInfo newObj = new Network.Message.MJHuInfo();
						ProtoBuf.ProtoReader.NoteObject(newObj, reader);
						_this_ = newObj;
					}

					// Maps wire codes to the enum: 0 gives MAIN and 1 gives VICE. Any other
					// number, for example 2, goes to ThrowEnumException. The default assignment
					// after that call keeps huPosition definitely assigned.
					int tmp7 = reader.ReadInt32();
					switch (tmp7) {
						case 0:
						{
							huPosition = Network.Message.MJHuPosition.MAIN;
							break;
						}
						case 1:
						{
							huPosition = Network.Message.MJHuPosition.VICE;
							break;
						}
						default:
						{
							reader.ThrowEnumException(typeof (Network.Message.MJHuPosition), tmp7);
							huPosition = default;
							break;
						}
					}

					_this_.huPosition = huPosition;
					continue;
				}
				case 3:
				{
					if (_this_ == null) {
						Network.Message.MJHuInfo newObj = new Network.Message.MJHuInfo();
						ProtoBuf.ProtoReader.NoteObject(newObj, reader);
						_this_ = newObj;
					}

					// activityType is stored as a raw int with no range check, and a repeated
					// field 3 keeps the last value.
					int tmp13 = reader.ReadInt32();
					_this_.activityType = tmp13;
					continue;
				}
				default:
				{
					if (_this_ == null) {
						Network.Message.MJHuInfo newObj = new Network.Message.MJHuInfo();
						ProtoBuf.ProtoReader.NoteObject(newObj, reader);
						_this_ = newObj;
					}

					reader.AppendExtensionData(_this_);
					continue;
				}
			}
		}

		/// <summary>
		/// Writes a bare MJHuPosition as a field-1 varint, using the same 0 and 1 codes as the
		/// field-2 mapping in the MJHuInfo writer.
		/// </summary>
		private static void Write(Network.Message.MJHuPosition value, ProtoBuf.ProtoWriter writer) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
			switch (value) {
				case Network.Message.MJHuPosition.MAIN:
				{
					ProtoBuf.ProtoWriter.WriteInt32(0, writer);
					break;
				}
				case Network.Message.MJHuPosition.VICE:
				{
					ProtoBuf.ProtoWriter.WriteInt32(1, writer);
					break;
				}
				default:
				{
					ProtoBuf.ProtoWriter.ThrowEnumException(writer, value);
					break;
				}
			}
		}

		/// <summary>
		/// Reads one varint without reading a header first, so the caller must already have
		/// consumed the field header. Codes 0 and 1 map to MAIN and VICE, and anything else throws.
		/// </summary>
		private static Network.Message.MJHuPosition Read(Network.Message.MJHuPosition value, ProtoBuf.ProtoReader reader) {
			Network.Message.MJHuPosition result;
			int val = reader.ReadInt32();
			switch (val) {
				case 0:
				{
					result = Network.Message.MJHuPosition.MAIN;
					break;
				}
				case 1:
				{
					result = Network.Message.MJHuPosition.VICE;
					break;
				}
				default:
				{
					reader.ThrowEnumException(typeof (Network.Message.MJHuPosition), val);
					result = default;
					break;
				}
			}

			return result;
		}

		/// <summary>
		/// action, fan and money are written as varint fields 1 to 3 even when zero. uids is
		/// written unpacked, with one field-4 header per element. The list [10, 20] therefore
		/// produces two separate field-4 entries. A null list writes nothing, exactly like an empty
		/// list.
		/// </summary>
		private static void Write(Network.Message.MJHurtVo obj, ProtoBuf.ProtoWriter writer) {
			if (obj.GetType() != typeof (Network.Message.MJHurtVo)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof (Network.Message.MJHurtVo), obj.GetType());
			int action = obj.action;
			ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
			ProtoBuf.ProtoWriter.WriteInt32(action, writer);
			int fan = obj.fan;
			ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
			ProtoBuf.ProtoWriter.WriteInt32(fan, writer);
			int money = obj.money;
			ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
			ProtoBuf.ProtoWriter.WriteInt32(money, writer);
			System.Collections.Generic.List<int> uids = obj.uids;
			if (uids != null) {
				// The enumerator is disposed in finally, so it is released even if a write throws
				// partway through the list.
				System.Collections.Generic.List<int>.Enumerator enumerator = uids.GetEnumerator();
				try {
					while (enumerator.MoveNext()) {
						int uid = enumerator.Current;
						ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, writer);
						ProtoBuf.ProtoWriter.WriteInt32(uid, writer);
					}
				}
				finally {
					enumerator.Dispose();
				}
			}

			ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
		}

		/// <summary>
		/// Reads the fields written by the MJHurtVo writer. Fields can come in any order, and for
		/// fields 1 to 3 a repeated number keeps the last value.
		/// </summary>
		private static Network.Message.MJHurtVo Read(Network.Message.MJHurtVo _this_, ProtoBuf.ProtoReader reader) {
			while (true) switch (reader.ReadFieldHeader()) {
				case 0:
				{
					if (_this_ == null) {
						Network.Message.MJHurtVo newObj = new Network.Message.MJHurtVo();
						ProtoBuf.ProtoReader.NoteObject(newObj, reader);
						_this_ = newObj;
					}

					return _this_;
				}
				case 1:
				{
					if (_this_ == null) {
						Network.Message.MJHurtVo newObj = new Network.Message.MJHurtVo();
						ProtoBuf.ProtoReader.NoteObject(newObj, reader);
						_this_ = newObj;
					}

					int tmp5 = reader.ReadInt32();
					_this_.action = tmp5;
					continue;
				}
				case 2:
				{
					if (_this_ == null) {
						Network.Message.MJHurtVo newObj = new Network.Message.MJHurtVo();
						ProtoBuf.ProtoReader.NoteObject(newObj, reader);
						_this_ = newObj;
					}

					int tmp10 = reader.ReadInt32();
					_this_.fan = tmp10;
					continue;
				}
				case 3:
				{
					if (_this_ == null) {
						Network.Message.MJHurtVo newObj = new Network.Message.MJHurtVo();
						ProtoBuf.ProtoReader.NoteObject(newObj, reader);
						_this_ = newObj;
					}

					int tmp15 = reader.ReadInt32();
					_this_.money = tmp15;
					continue;
				}
				case 4:
				{
					if (_this_ == null) {
						Network.Message.MJHurtVo newObj = new Network.Message.MJHurtVo();
						ProtoBuf.ProtoReader.NoteObject(newObj, reader);
						_this_ = newObj;
					}

					System.Collections.Generic.List<int> uids = _this_.uids;
					if (uids == null) {
						uids = new System.Collections.Generic.List<int>();
					}
					// Field 4 accepts both the unpacked form that the writer emits and a packed
					// block. Values from both forms, and from repeated runs, are appended to the
					// same list.
					if (reader.WireType != ProtoBuf.WireType.String) {
						int fieldNumber = reader.FieldNumber;

						do {
							uids.Add(reader.ReadInt32());
						} while (reader.TryReadFieldHeader(fieldNumber));
					}
					else {
						ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
						while (ProtoBuf.ProtoReader.HasSubValue(ProtoBuf.WireType.Variant, reader)) {
							uids.Add(reader.ReadInt32());
						}

						ProtoBuf.ProtoReader.EndSubItem(token, reader);
					}

					continue;
				}
				default:
				{
					if (_this_ == null) {
						Network.Message.MJHurtVo newObj = new Network.Message.MJHurtVo();
						ProtoBuf.ProtoReader.NoteObject(newObj, reader);
						_this_ = newObj;
					}

					reader.AppendExtensionData(_this_);
					continue;
				}
			}
		}

		/// <summary>
		/// Writes two plain ints, uid as field 1 and holdCardSize as field 2. Both are written even
		/// when zero.
		/// </summary>
		private static void Write(Network.Message.MJOtherPlayerCards obj, ProtoBuf.ProtoWriter writer) {
			if (obj.GetType() != typeof (Network.Message.MJOtherPlayerCards)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof (Network.Message.MJOtherPlayerCards), obj.GetType());
			int uid = obj.uid;
			ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
			ProtoBuf.ProtoWriter.WriteInt32(uid, writer);
			int holdCardSize = obj.holdCardSize;
			ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
			ProtoBuf.ProtoWriter.WriteInt32(holdCardSize, writer);
			ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
		}

		/// <summary>
		/// Reads the uid and holdCardSize pair. If either field is missing, it keeps the value the
		/// object had when it was created or passed in.
		/// </summary>
		private static Network.Message.MJOtherPlayerCards Read(Network.Message.MJOtherPlayerCards _this_, ProtoBuf.ProtoReader reader) {
			while (true) switch (reader.ReadFieldHeader()) {
				case 0:
				{
					if (_this_ == null) {
						Network.Message.MJOtherPlayerCards newObj = new Network.Message.MJOtherPlayerCards();
						ProtoBuf.ProtoReader.NoteObject(newObj, reader);
						_this_ = newObj;
					}

					return _this_;
				}
				case 1:
				{
					if (_this_ == null) {
						Network.Message.MJOtherPlayerCards newObj = new Network.Message.MJOtherPlayerCards();
						ProtoBuf.ProtoReader.NoteObject(newObj, reader);
						_this_ = newObj;
					}

					int tmp5 = reader.ReadInt32();
					_this_.uid = tmp5;
					continue;
				}
				case 2:
				{
					if (_this_ == null) {
						Network.Message.MJOtherPlayerCards newObj = new Network.Message.MJOtherPlayerCards();
						ProtoBuf.ProtoReader.NoteObject(newObj, reader);
						_this_ = newObj;
					}

					int tmp10 = reader.ReadInt32();
					_this_.holdCardSize = tmp10;
					continue;
				}
				default:
				{
					if (_this_ == null) {
						Network.Message.MJOtherPlayerCards newObj = new Network.Message.MJOtherPlayerCards();
						ProtoBuf.ProtoReader.NoteObject(newObj, reader);
						_this_ = newObj;
					}

					reader.AppendExtensionData(_this_);
					continue;
				}
			}
		}

		/// <summary>
		/// Writes uid as field 1 and the outgoing card as field 3. No field 2 is written, and the
		/// card is left out entirely when outCard is null.
		/// </summary>
		private static void Write(Network.Message.MJOutCardActivityRequest obj, ProtoBuf.ProtoWriter writer) {
			if (obj.GetType() != typeof (Network.Message.MJOutCardActivityRequest)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof (Network.Message.MJOutCardActivityRequest), obj.GetType());
			int uid = obj.uid;
			ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
			ProtoBuf.ProtoWriter.WriteInt32(uid, writer);
			Network.Message.MJCardInfo outCard = obj.outCard;
			ProtoBuf.SubItemToken subToken;
			if (outCard != null) {
				ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, writer);
				subToken = ProtoBuf.ProtoWriter.StartSubItem(outCard, writer);
				Write(outCard, writer);
				ProtoBuf.ProtoWriter.EndSubItem(subToken, writer);
			}

			ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
		}

		/// <summary>
		/// Only fields 1 and 3 are recognised. A field 2, or any other number, falls to the default
		/// branch and is kept as extension data.
		/// </summary>
		private static Network.Message.MJOutCardActivityRequest Read(Network.Message.MJOutCardActivityRequest _this_, ProtoBuf.ProtoReader reader) {
			while (true) switch (reader.ReadFieldHeader()) {
				case 0:
				{
					if (_this_ == null) {
						Network.Message.MJOutCardActivityRequest newObj = new Network.Message.MJOutCardActivityRequest();
						ProtoBuf.ProtoReader.NoteObject(newObj, reader);
						_this_ = newObj;
					}

					return _this_;
				}
				case 1:
				{
					if (_this_ == null) {
						Network.Message.MJOutCardActivityRequest newObj = new Network.Message.MJOutCardActivityRequest();
						ProtoBuf.ProtoReader.NoteObject(newObj, reader);
						_this_ = newObj;
					}

					int tmp5 = reader.ReadInt32();
					_this_.uid = tmp5;
					continue;
				}
				case 3:
				{
					if (_this_ == null) {
						Network.Message.MJOutCardActivityRequest newObj = new Network.Message.MJOutCardActivityRequest();
						ProtoBuf.ProtoReader.NoteObject(newObj, reader);
						_this_ = newObj;
					}

					// This uses the same merge rule as hu in MJHuInfo. The existing outCard
					// receives the nested fields, and a null result never clears it.
					Network.Message.MJCardInfo obj = _this_.outCard;
					ProtoBuf.SubItemToken readToken = ProtoBuf.ProtoReader.StartSubItem(reader);
					Network.Message.MJCardInfo outCard = Read(obj, reader);
					ProtoBuf.ProtoReader.EndSubItem(readToken, reader);
					Network.Message.MJCardInfo outCardTemp = outCard;
					if (outCardTemp != null) {
						_this_.outCard = outCardTemp;
					}

					continue;
				}
				default:
				{
					if (_this_ == null) {
						Network.Message.MJOutCardActivityRequest newObj = new Network.Message.MJOutCardActivityRequest();
						ProtoBuf.ProtoReader.NoteObject(newObj, reader);
						_this_ = newObj;
					}

					reader.AppendExtensionData(_this_);
					continue;
				}
			}
		}

		/// <summary>
		/// Writes uid as field 1, then the player status as a field-2 varint. The status codes run
		/// from 0 to 8 in the order of the cases below, from MJ_NONE as 0 to LOSE as 8.
		/// </summary>
		private static void Write(Network.Message.MJPlayerGameStatus obj, ProtoBuf.ProtoWriter writer) {
			if (obj.GetType() != typeof (Network.Message.MJPlayerGameStatus)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof (Network.Message.MJPlayerGameStatus), obj.GetType());
			int uid = obj.uid;
			ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
			ProtoBuf.ProtoWriter.WriteInt32(uid, writer);
			Network.Message.MJPlayerStatus status = obj.status;
			ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
			switch (status) {
				case Network.Message.MJPlayerStatus.MJ_NONE:
				{
					ProtoBuf.ProtoWriter.WriteInt32(0, writer);
					break;
				}
				case Network.Message.MJPlayerStatus.READY_ING:
				{
					ProtoBuf.ProtoWriter.WriteInt32(1, writer);
					break;
				}
				case Network.Message.MJPlayerStatus.READY_OK:
				{
					ProtoBuf.ProtoWriter.WriteInt32(2, writer);
					break;
				}
				case Network.Message.MJPlayerStatus.CHANGE_CARD_ING:
				{
					ProtoBuf.ProtoWriter.WriteInt32(3, writer);
					break;
				}
				case Network.Message.MJPlayerStatus.CHANGE_CARD_OK:
				{
					ProtoBuf.ProtoWriter.WriteInt32(4, writer);
					break;
				}
				case Network.Message.MJPlayerStatus.SURE_QUE_ING:
				{
					ProtoBuf.ProtoWriter.WriteInt32(5, writer);
					break;
				}
				case Network.Message.MJPlayerStatus.SURE_QUE_OK:
				{
					ProtoBuf.ProtoWriter.WriteInt32(6, writer);
					break;
				}
				case Network.Message.MJPlayerStatus.PLAYING:
				{
					ProtoBuf.ProtoWriter.WriteInt32(7, writer);
					break;
				}
				case Network.Message.MJPlayerStatus.LOSE:
				{
					ProtoBuf.ProtoWriter.WriteInt32(8, writer);
					break;
				}
				default:
				{
					// Any status value outside the nine listed names throws here instead of
					// writing an unknown code.
					ProtoBuf.ProtoWriter.ThrowEnumException(writer, status);
					break;
				}
			}

			ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
		}

		/// <summary>
		/// Reads uid and status. The status local is declared outside the loop and set only in case
		/// 2.
		/// </summary>
		private static Network.Message.MJPlayerGameStatus Read(Network.Message.MJPlayerGameStatus _this_, ProtoBuf.ProtoReader reader) {
			Network.Message.MJPlayerStatus status;

			while (true) switch (reader.ReadFieldHeader()) {
				case 0:
				{
					if (_this_ == null) {
						Network.Message.MJPlayerGameStatus newObj = new Network.Message.MJPlayerGameStatus();
						ProtoBuf.ProtoReader.NoteObject(newObj, reader);
						_this_ = newObj;
					}

					return _this_;
				}
				case 1:
				{
					if (_this_ == null) {
						Network.Message.MJPlayerGameStatus newObj = new Network.Message.MJPlayerGameStatus();
						ProtoBuf.ProtoReader.NoteObject(newObj, reader);
						_this_ = newObj;
					}

					int tmp5 = reader.ReadInt32();
					_this_.uid = tmp5;
					continue;
				}
				case 2:
				{
					if (_this_ == null) {
						Network.Message.MJPlayerGameStatus newObj = new Network.Message.MJPlayerGameStatus();
						ProtoBuf.ProtoReader.NoteObject(newObj, reader);
						_this_ = newObj;
					}

					// This is the inverse of the writer's status mapping. A code of 7 gives
					// PLAYING, while a code outside 0 to 8, such as 9 or -1, throws through
					// ThrowEnumException.
					int tmp10 = reader.ReadInt32();
					switch (tmp10) {
						case 0:
						{
							status = Network.Message.MJPlayerStatus.MJ_NONE;
							break;
						}
						case 1:
						{
							status = Network.Message.MJPlayerStatus.READY_ING;
							break;
						}
						case 2:
						{
							status = Network.Message.MJPlayerStatus.READY_OK;
							break;
						}
						case 3:
						{
							status = Network.Message.MJPlayerStatus.CHANGE_CARD_ING;
							break;
						}
						case 4:
						{
							status = Network.Message.MJPlayerStatus.CHANGE_CARD_OK;
							break;
						}
						case 5:
						{
							status = Network.Message.MJPlayerStatus.SURE_QUE_ING;
							break;
						}
						case 6:
						{
							status = Network.Message.MJPlayerStatus.SURE_QUE_OK;
							break;
						}
						case 7:
						{
							status = Network.Message.MJPlayerStatus.PLAYING;
							break;
						}
						case 8:
						{
							status = Network.Message.MJPlayerStatus.LOSE;
							break;
						}
						default:
						{
							reader.ThrowEnumException(typeof (Network.Message.MJPlayerStatus), tmp10);
							status = default;
							break;
						}
					}

					_this_.status = status;
					continue;
				}
				default:
				{
					if (_this_ == null) {
						Network.Message.MJPlayerGameStatus newObj = new Network.Message.MJPlayerGameStatus();
						ProtoBuf.ProtoReader.NoteObject(newObj, reader);
						_this_ = newObj;
					}

					reader.AppendExtensionData(_this_);
					continue;
				}
			}
		}

		/// <summary>
		/// Writes a single field, uid as field 1, followed by any extension data.
		/// </summary>
		private static void Write(Network.Message.MJPlayerLoseNotify obj, ProtoBuf.ProtoWriter writer) {
			if (obj.GetType() != typeof (Network.Message.MJPlayerLoseNotify)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof (Network.Message.MJPlayerLoseNotify), obj.GetType());
			int uid = obj.uid;
			ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
			ProtoBuf.ProtoWriter.WriteInt32(uid, writer);
			ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
		}

		/// <summary>
		/// Reads uid from field 1 and stores every other field as extension data.
		/// </summary>
		private static Network.Message.MJPlayerLoseNotify Read(Network.Message.MJPlayerLoseNotify _this_, ProtoBuf.ProtoReader reader) {
			while (true) switch (reader.ReadFieldHeader()) {
				case 0:
				{
					if (_this_ == null) {
						Network.Message.MJPlayerLoseNotify newObj = new Network.Message.MJPlayerLoseNotify();
						ProtoBuf.ProtoReader.NoteObject(newObj, reader);
						_this_ = newObj;
					}

					return _this_;
				}
				case 1:
				{
					if (_this_ == null) {
						Network.Message.MJPlayerLoseNotify newObj = new Network.Message.MJPlayerLoseNotify();
						ProtoBuf.ProtoReader.NoteObject(newObj, reader);
						_this_ = newObj;
					}

					int tmp5 = reader.ReadInt32();
					_this_.uid = tmp5;
					continue;
				}
				default:
				{
					if (_this_ == null) {
						Network.Message.MJPlayerLoseNotify newObj = new Network.Message.MJPlayerLoseNotify();
						ProtoBuf.ProtoReader.NoteObject(newObj, reader);
						_this_ = newObj;
					}

					reader.AppendExtensionData(_this_);
					continue;
				}
			}
		}

		/// <summary>
		/// Writes uid as field 1 and the card as a length-delimited field 2. The card is written
		/// only when operableCard is non-null.
		/// </summary>
		private static void Write(Network.Message.MJPlayerOperableCard obj, ProtoBuf.ProtoWriter writer) {
			if (obj.GetType() != typeof (Network.Message.MJPlayerOperableCard)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof (Network.Message.MJPlayerOperableCard), obj.GetType());
			int uid = obj.uid;
			ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
			ProtoBuf.ProtoWriter.WriteInt32(uid, writer);
			Network.Message.MJCardInfo operableCard = obj.operableCard;
			ProtoBuf.SubItemToken subToken;
			if (operableCard != null) {
				ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
				subToken = ProtoBuf.ProtoWriter.StartSubItem(operableCard, writer);
				Write(operableCard, writer);
				ProtoBuf.ProtoWriter.EndSubItem(subToken, writer);
			}

			ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
		}

		/// <summary>
		/// Reads uid and an optional card. A message without field 2 leaves operableCard as it was.
		/// </summary>
		private static Network.Message.MJPlayerOperableCard Read(Network.Message.MJPlayerOperableCard _this_, ProtoBuf.ProtoReader reader) {
			while (true) switch (reader.ReadFieldHeader()) {
				case 0:
				{
					if (_this_ == null) {
						Network.Message.MJPlayerOperableCard newObj = new Network.Message.MJPlayerOperableCard();
						ProtoBuf.ProtoReader.NoteObject(newObj, reader);
						_this_ = newObj;
					}

					return _this_;
				}
				case 1:
				{
					if (_this_ == null) {
						Network.Message.MJPlayerOperableCard newObj = new Network.Message.MJPlayerOperableCard();
						ProtoBuf.ProtoReader.NoteObject(newObj, reader);
						_this_ = newObj;
					}

					int tmp6 = reader.ReadInt32();
					_this_.uid = tmp6;
					continue;
				}
				case 2:
				{
					if (_this_ == null) {
						Network.Message.MJPlayerOperableCard newObj = new Network.Message.MJPlayerOperableCard();
						ProtoBuf.ProtoReader.NoteObject(newObj, reader);
						_this_ = newObj;
					}

					// The existing operableCard is passed in and filled from the nested entry. It
					// is replaced only when the nested Read returns a non-null card.
					Network.Message.MJCardInfo obj = _this_.operableCard;
					ProtoBuf.SubItemToken readToken = ProtoBuf.ProtoReader.StartSubItem(reader);
					Network.Message.MJCardInfo operableCard = Read(obj, reader);
					ProtoBuf.ProtoReader.EndSubItem(readToken, reader);
					Network.Message.MJCardInfo operableCardTemp = operableCard;
					if (operableCardTemp != null) {
						_this_.operableCard = operableCardTemp;
					}

					continue;
				}
				default:
				{
					if (_this_ == null) {
						Network.Message.MJPlayerOperableCard newObj = new Network.Message.MJPlayerOperableCard();
						ProtoBuf.ProtoReader.NoteObject(newObj, reader);
						_this_ = newObj;
					}

					reader.AppendExtensionData(_this_);
					continue;
				}
			}
		}

		/// <summary>
		/// Writes uid as field 1 and the colour as a field-2 varint, with MJ_COLOR_NONE as 0, WAN
		/// as 1, TIAO as 2 and TONG as 3.
		/// </summary>
		private static void Write(Network.Message.MJPlayerQueInfo obj, ProtoBuf.ProtoWriter writer) {
			if (obj.GetType() != typeof (Network.Message.MJPlayerQueInfo)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof (Network.Message.MJPlayerQueInfo), obj.GetType());
			int uid = obj.uid;
			ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
			ProtoBuf.ProtoWriter.WriteInt32(uid, writer);
			Network.Message.MJCardColor cardColor = obj.cardColor;
			ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
			switch (cardColor) {
				case Network.Message.MJCardColor.MJ_COLOR_NONE:
				{
					ProtoBuf.ProtoWriter.WriteInt32(0, writer);
					break;
				}
				case Network.Message.MJCardColor.WAN:
				{
					ProtoBuf.ProtoWriter.WriteInt32(1, writer);
					break;
				}
				case Network.Message.MJCardColor.TIAO:
				{
					ProtoBuf.ProtoWriter.WriteInt32(2, writer);
					break;
				}
				case Network.Message.MJCardColor.TONG:
				{
					ProtoBuf.ProtoWriter.WriteInt32(3, writer);
					break;
				}
				default:
				{
					// Any colour outside the four listed names throws here.
					ProtoBuf.ProtoWriter.ThrowEnumException(writer, cardColor);
					break;
				}
			}

			ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
		}

		/// <summary>
		/// Reads uid and the colour. The cardColor local is staged outside the loop and assigned in
		/// case 2.
		/// </summary>
		private static Network.Message.MJPlayerQueInfo Read(Network.Message.MJPlayerQueInfo _this_, ProtoBuf.ProtoReader reader) {
			Network.Message.MJCardColor cardColor;

			while (true) switch (reader.ReadFieldHeader()) {
				case 0:
				{
					if (_this_ == null) {
						Network.Message.MJPlayerQueInfo newObj = new Network.Message.MJPlayerQueInfo();
						ProtoBuf.ProtoReader.NoteObject(newObj, reader);
						_this_ = newObj;
					}

					return _this_;
				}
				case 1:
				{
					if (_this_ == null) {
						Network.Message.MJPlayerQueInfo newObj = new Network.Message.MJPlayerQueInfo();
						ProtoBuf.ProtoReader.NoteObject(newObj, reader);
						_this_ = newObj;
					}

					int tmp5 = reader.ReadInt32();
					_this_.uid = tmp5;
					continue;
				}
				case 2:
				{
					if (_this_ == null) {
						Network.Message.MJPlayerQueInfo newObj = new Network.Message.MJPlayerQueInfo();
						ProtoBuf.ProtoReader.NoteObject(newObj, reader);
						_this_ = newObj;
					}

					// This is the inverse of the writer's colour mapping. A code of 2 gives TIAO,
					// while a code of 4 or more, or a negative code, throws.
					int tmp10 = reader.ReadInt32();
					switch (tmp10) {
						case 0:
						{
							cardColor = Network.Message.MJCardColor.MJ_COLOR_NONE;
							break;
						}
						case 1:
						{
							cardColor = Network.Message.MJCardColor.WAN;
							break;
						}
						case 2:
						{
							cardColor = Network.Message.MJCardColor.TIAO;
							break;
						}
						case 3:
						{
							cardColor = Network.Message.MJCardColor.TONG;
							break;
						}
						default:
						{
							reader.ThrowEnumException(typeof (Network.Message.MJCardColor), tmp10);
							cardColor = default;
							break;
						}
					}

					_this_.cardColor = cardColor;
					continue;
				}
				default:
				{
					if (_this_ == null) {
						Network.Message.MJPlayerQueInfo newObj = new Network.Message.MJPlayerQueInfo();
						ProtoBuf.ProtoReader.NoteObject(newObj, reader);
						_this_ = newObj;
					}

					// Unrecognised fields are kept as extension data, as in the other message Read
					// methods.
					reader.AppendExtensionData(_this_);
					continue;
				}
			}
		}
		#pragma warning restore 0675
	}
}
