/*
 * Converts a set of mahjong-related network messages to and from the protobuf wire format through
 * paired static Write and Read overloads on the partial Serializer type model. Each Write first
 * rejects any runtime type other than the exact message type. It then emits every field in
 * ascending field-number order, translates enums through explicit switch tables, writes each list
 * element as its own length-delimited sub-message, and finishes with any retained extension data.
 * Each Read loops over field headers, creates the target instance the first time a field arrives,
 * and dispatches on the field number, keeping unknown fields as extension data. It returns a
 * non-null instance even for an empty payload. Nested list elements are handed to the Write or
 * Read overload for their element type, chosen by static type.
 */
namespace Network.Message {
    using System;
    using ProtoBuf;
    using ProtoBuf.Meta;
    
    public sealed partial class Serializer : TypeModel {
        /// <summary>
        /// Encodes a settlement notice as fields 1 to 3 (roomID, battleCastTime, isLastJu),
        /// followed by one field 4 entry per battle detail. Scalars are written even when they hold
        /// their default, so a roomID of 0 still costs two bytes: header 0x08, then value 0x00.
        /// </summary>
        private static void Write(MJSettlementNotify value, ProtoWriter writer) {
            // Only the exact runtime type is accepted. A subclass instance is passed to
            // ThrowUnexpectedSubtype before any byte is written, because the layout below covers
            // only the members of MJSettlementNotify.
            if ((value.GetType() != typeof(MJSettlementNotify))) {
                TypeModel.ThrowUnexpectedSubtype(typeof(MJSettlementNotify), value.GetType());
            }
            int roomID = value.roomID;
            // The header for field 1 with varint wire type is the single byte (1 << 3) | 0 = 8.
            // This number must match the one Read checks, or the receiver files the value under
            // extension data instead of roomID.
            ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
            ProtoWriter.WriteInt32(roomID, writer);
            long battleCastTime = value.battleCastTime;
            ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
            // WriteInt64 emits a plain varint, so a negative battleCastTime takes ten bytes, while
            // small positive values take one or two.
            ProtoWriter.WriteInt64(battleCastTime, writer);
            bool isLastJu = value.isLastJu;
            ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
            // Booleans go out as varint 0 or 1. False is still written, so field 3 is present on
            // the wire either way.
            ProtoWriter.WriteBoolean(isLastJu, writer);
            global::System.Collections.Generic.List<BattleDetailVo> battleDetailList = value.battleDetailList;
            // A null list writes nothing for field 4, which on the wire cannot be told apart from
            // an empty list.
            if ((battleDetailList != null)) {
                global::System.Collections.Generic.List<BattleDetailVo> collection = battleDetailList;
                // The struct enumerator of List is used directly. Changing the list while this
                // loop runs makes MoveNext throw InvalidOperationException.
                global::System.Collections.Generic.List<BattleDetailVo>.Enumerator enumerator = collection.GetEnumerator();
                while (enumerator.MoveNext()) {
                    // Each element gets its own field 4 header with wire type String
                    // (length-delimited), header byte (4 << 3) | 2 = 34. Three details therefore
                    // produce three separate field 4 entries, not one combined block.
                    ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.String, writer);
                    // StartSubItem opens the length-prefixed frame for the nested message, and
                    // EndSubItem closes it once the element's bytes are known. The two calls must
                    // stay paired around the nested Write, or the framing of every later field is
                    // corrupted.
                    SubItemToken token = ProtoWriter.StartSubItem(enumerator.Current, writer);
                    Write(enumerator.Current, writer);
                    ProtoWriter.EndSubItem(token, writer);
                }
            }
            // Unknown fields kept on the object by an earlier Read are emitted last, so data this
            // code does not model survives a read-then-write round trip.
            ProtoWriter.AppendExtensionData(value, writer);
        }
        
        /// <summary>
        /// Decodes fields until ReadFieldHeader returns 0, which marks the end of the message or of
        /// the current sub-item. A caller may pass an existing instance to merge into. With null,
        /// an instance is created when the first field arrives, or at the end if none arrived, so
        /// the result is never null.
        /// </summary>
        private static MJSettlementNotify Read(MJSettlementNotify value, ProtoReader reader) {
            int fieldNumber;
            // Fields are handled in whatever order they arrive. If a scalar field repeats, the
            // later value overwrites the earlier one: roomID 5 followed by roomID 9 leaves 9.
            while (((fieldNumber = reader.ReadFieldHeader()) > 0)) {
                if ((fieldNumber == 1)) {
                    // Creation is deferred until a field is seen. Every branch repeats this block
                    // so that any field, known or unknown, can be the first one.
                    if ((value == null)) {
                        MJSettlementNotify created = new MJSettlementNotify();
                        // NoteObject registers the fresh instance with the reader as soon as it
                        // exists, before any field is assigned to it.
                        ProtoReader.NoteObject(created, reader);
                        value = created;
                    }
                    // ReadInt32 decodes a varint into a signed 32-bit value, matching WriteInt32
                    // on the sending side.
                    int roomID = reader.ReadInt32();
                    value.roomID = roomID;
                    continue;
                }
                if ((fieldNumber == 2)) {
                    if ((value == null)) {
                        MJSettlementNotify created = new MJSettlementNotify();
                        ProtoReader.NoteObject(created, reader);
                        value = created;
                    }
                    // Read as a 64-bit varint to match WriteInt64; narrowing this to ReadInt32
                    // would misread values beyond the int range.
                    long battleCastTime = reader.ReadInt64();
                    value.battleCastTime = battleCastTime;
                    continue;
                }
                if ((fieldNumber == 3)) {
                    if ((value == null)) {
                        MJSettlementNotify created = new MJSettlementNotify();
                        ProtoReader.NoteObject(created, reader);
                        value = created;
                    }
                    bool isLastJu = reader.ReadBoolean();
                    value.isLastJu = isLastJu;
                    continue;
                }
                if ((fieldNumber == 4)) {
                    if ((value == null)) {
                        MJSettlementNotify created = new MJSettlementNotify();
                        ProtoReader.NoteObject(created, reader);
                        value = created;
                    }
                    // When merging into an instance that already holds a list, that list is the
                    // starting point. Otherwise a new list becomes the target for decoded
                    // elements.
                    global::System.Collections.Generic.List<BattleDetailVo> battleDetailList = value.battleDetailList;
                    if ((battleDetailList == null)) {
                        battleDetailList = new global::System.Collections.Generic.List<BattleDetailVo>();
                    }
                    // The current field number is remembered so the do/while loop can consume a
                    // run of adjacent field 4 entries without going back through the outer
                    // dispatch.
                    int repeatedField = reader.FieldNumber;
                    do {
                        global::System.Collections.Generic.List<BattleDetailVo> target = battleDetailList;
                        // StartSubItem reads the length prefix and limits the reader to that many
                        // bytes, so the nested Read stops at the element's end rather than the
                        // message's end. EndSubItem then checks that the element was fully
                        // consumed and restores the outer limit.
                        SubItemToken token = ProtoReader.StartSubItem(reader);
                        // Passing default makes the element reader create a new BattleDetailVo for
                        // every entry instead of merging into a shared one.
                        BattleDetailVo item = Read(default(BattleDetailVo), reader);
                        ProtoReader.EndSubItem(token, reader);
                        target.Add(item);
                    }
                    while (reader.TryReadFieldHeader(repeatedField));
                    continue;
                }
                // An unrecognised field number still forces the instance into existence, because
                // its raw bytes need an object to be stored on.
                if ((value == null)) {
                    MJSettlementNotify created = new MJSettlementNotify();
                    ProtoReader.NoteObject(created, reader);
                    value = created;
                }
                // The unknown field is kept with the message rather than skipped, which lets Write
                // append it again.
                reader.AppendExtensionData(value);
            }
            // A zero-length payload never enters the loop. This block makes sure a default
            // instance is still returned, and noted with the reader, in that case.
            if ((value == null)) {
                MJSettlementNotify created = new MJSettlementNotify();
                ProtoReader.NoteObject(created, reader);
                value = created;
            }
            return value;
        }
        
        /// <summary>
        /// Writes a player status notice: uid as field 1 and status as field 2. The enum is
        /// translated member by member into fixed wire numbers 0 to 8.
        /// </summary>
        private static void Write(MJStatusNotify value, ProtoWriter writer) {
            if ((value.GetType() != typeof(MJStatusNotify))) {
                TypeModel.ThrowUnexpectedSubtype(typeof(MJStatusNotify), value.GetType());
            }
            int uid = value.uid;
            ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
            ProtoWriter.WriteInt32(uid, writer);
            MJPlayerStatus status = value.status;
            ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
            // The switch pins each member to a wire number regardless of the enum's own numeric
            // values; for example, PLAYING always goes out as 7. A member added to the enum
            // without a case here cannot be serialised.
            switch (status) {
                case MJPlayerStatus.MJ_NONE:
                    ProtoWriter.WriteInt32(0, writer);
                    break;
                case MJPlayerStatus.READY_ING:
                    ProtoWriter.WriteInt32(1, writer);
                    break;
                case MJPlayerStatus.READY_OK:
                    ProtoWriter.WriteInt32(2, writer);
                    break;
                case MJPlayerStatus.CHANGE_CARD_ING:
                    ProtoWriter.WriteInt32(3, writer);
                    break;
                case MJPlayerStatus.CHANGE_CARD_OK:
                    ProtoWriter.WriteInt32(4, writer);
                    break;
                case MJPlayerStatus.SURE_QUE_ING:
                    ProtoWriter.WriteInt32(5, writer);
                    break;
                case MJPlayerStatus.SURE_QUE_OK:
                    ProtoWriter.WriteInt32(6, writer);
                    break;
                case MJPlayerStatus.PLAYING:
                    ProtoWriter.WriteInt32(7, writer);
                    break;
                case MJPlayerStatus.LOSE:
                    ProtoWriter.WriteInt32(8, writer);
                    break;
                // Any value outside the nine listed members, such as an arbitrary integer cast to
                // MJPlayerStatus, reaches ThrowEnumException after field 2's header has already
                // been written.
                default:
                    ProtoWriter.ThrowEnumException(writer, status);
                    break;
            }
            ProtoWriter.AppendExtensionData(value, writer);
        }
        
        /// <summary>
        /// Uses the same create-on-first-field loop as the other readers. Field 2 is decoded
        /// through a reverse switch that has to mirror the table in Write exactly for a round trip
        /// to hold.
        /// </summary>
        private static MJStatusNotify Read(MJStatusNotify value, ProtoReader reader) {
            // Declared outside the loop so it stays in scope across iterations. It is reassigned
            // on every field 2 before being stored, so its default only matters if
            // ThrowEnumException returns.
            MJPlayerStatus status = default(MJPlayerStatus);
            int fieldNumber;
            while (((fieldNumber = reader.ReadFieldHeader()) > 0)) {
                if ((fieldNumber == 1)) {
                    if ((value == null)) {
                        MJStatusNotify created = new MJStatusNotify();
                        ProtoReader.NoteObject(created, reader);
                        value = created;
                    }
                    int uid = reader.ReadInt32();
                    value.uid = uid;
                    continue;
                }
                if ((fieldNumber == 2)) {
                    if ((value == null)) {
                        MJStatusNotify created = new MJStatusNotify();
                        ProtoReader.NoteObject(created, reader);
                        value = created;
                    }
                    // The wire value is read as a signed 32-bit varint. For example, bytes 0x10
                    // 0x05 are field 2 with value 5, which the switch below maps to SURE_QUE_ING.
                    int wireValue = reader.ReadInt32();
                    switch (wireValue) {
                        case 0:
                            status = MJPlayerStatus.MJ_NONE;
                            break;
                        case 1:
                            status = MJPlayerStatus.READY_ING;
                            break;
                        case 2:
                            status = MJPlayerStatus.READY_OK;
                            break;
                        case 3:
                            status = MJPlayerStatus.CHANGE_CARD_ING;
                            break;
                        case 4:
                            status = MJPlayerStatus.CHANGE_CARD_OK;
                            break;
                        case 5:
                            status = MJPlayerStatus.SURE_QUE_ING;
                            break;
                        case 6:
                            status = MJPlayerStatus.SURE_QUE_OK;
                            break;
                        case 7:
                            status = MJPlayerStatus.PLAYING;
                            break;
                        case 8:
                            status = MJPlayerStatus.LOSE;
                            break;
                        // A wire number outside 0 to 8, such as 9, is passed to ThrowEnumException
                        // rather than stored. Unknown field numbers, by contrast, are kept as
                        // extension data.
                        default:
                            reader.ThrowEnumException(typeof(MJPlayerStatus), wireValue);
                            break;
                    }
                    value.status = status;
                    continue;
                }
                if ((value == null)) {
                    MJStatusNotify created = new MJStatusNotify();
                    ProtoReader.NoteObject(created, reader);
                    value = created;
                }
                // Any field other than 1 or 2 is preserved unread on the instance.
                reader.AppendExtensionData(value);
            }
            if ((value == null)) {
                MJStatusNotify created = new MJStatusNotify();
                ProtoReader.NoteObject(created, reader);
                value = created;
            }
            return value;
        }
        
        /// <summary>
        /// Writes a single field: the card color as field 1, translated to wire numbers 0 to 3.
        /// </summary>
        private static void Write(MJSureQueInfoNotify value, ProtoWriter writer) {
            if ((value.GetType() != typeof(MJSureQueInfoNotify))) {
                TypeModel.ThrowUnexpectedSubtype(typeof(MJSureQueInfoNotify), value.GetType());
            }
            MJCardColor cardColor = value.cardColor;
            ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
            // The table is MJ_COLOR_NONE to 0, WAN to 1, TIAO to 2 and TONG to 3.
            // MJSureQueRequest's Write uses the same table, and both readers invert it, so the
            // four switches must change together.
            switch (cardColor) {
                case MJCardColor.MJ_COLOR_NONE:
                    ProtoWriter.WriteInt32(0, writer);
                    break;
                case MJCardColor.WAN:
                    ProtoWriter.WriteInt32(1, writer);
                    break;
                case MJCardColor.TIAO:
                    ProtoWriter.WriteInt32(2, writer);
                    break;
                case MJCardColor.TONG:
                    ProtoWriter.WriteInt32(3, writer);
                    break;
                default:
                    ProtoWriter.ThrowEnumException(writer, cardColor);
                    break;
            }
            ProtoWriter.AppendExtensionData(value, writer);
        }
        
        /// <summary>
        /// Has the same shape as the status reader, with field 1 as the only known field and its
        /// value run through the color table.
        /// </summary>
        private static MJSureQueInfoNotify Read(MJSureQueInfoNotify value, ProtoReader reader) {
            MJCardColor cardColor = default(MJCardColor);
            int fieldNumber;
            while (((fieldNumber = reader.ReadFieldHeader()) > 0)) {
                if ((fieldNumber == 1)) {
                    if ((value == null)) {
                        MJSureQueInfoNotify created = new MJSureQueInfoNotify();
                        ProtoReader.NoteObject(created, reader);
                        value = created;
                    }
                    // For example, bytes 0x08 0x02 are field 1 with value 2, which maps to TIAO.
                    int wireValue = reader.ReadInt32();
                    switch (wireValue) {
                        case 0:
                            cardColor = MJCardColor.MJ_COLOR_NONE;
                            break;
                        case 1:
                            cardColor = MJCardColor.WAN;
                            break;
                        case 2:
                            cardColor = MJCardColor.TIAO;
                            break;
                        case 3:
                            cardColor = MJCardColor.TONG;
                            break;
                        default:
                            // A wire number above 3 or below 0 is rejected here, so cardColor is
                            // never set from an unmapped value.
                            reader.ThrowEnumException(typeof(MJCardColor), wireValue);
                            break;
                    }
                    value.cardColor = cardColor;
                    continue;
                }
                if ((value == null)) {
                    MJSureQueInfoNotify created = new MJSureQueInfoNotify();
                    ProtoReader.NoteObject(created, reader);
                    value = created;
                }
                reader.AppendExtensionData(value);
            }
            if ((value == null)) {
                MJSureQueInfoNotify created = new MJSureQueInfoNotify();
                ProtoReader.NoteObject(created, reader);
                value = created;
            }
            return value;
        }
        
        /// <summary>
        /// Writes only a repeated field 1 of MJPlayerQueInfo sub-messages. With a null or empty
        /// list and no extension data, the message encodes to zero bytes, which Read turns back
        /// into a default instance.
        /// </summary>
        private static void Write(MJSureQueNotify value, ProtoWriter writer) {
            if ((value.GetType() != typeof(MJSureQueNotify))) {
                TypeModel.ThrowUnexpectedSubtype(typeof(MJSureQueNotify), value.GetType());
            }
            global::System.Collections.Generic.List<MJPlayerQueInfo> queInfos = value.queInfos;
            if ((queInfos != null)) {
                global::System.Collections.Generic.List<MJPlayerQueInfo> collection = queInfos;
                global::System.Collections.Generic.List<MJPlayerQueInfo>.Enumerator enumerator = collection.GetEnumerator();
                while (enumerator.MoveNext()) {
                    // Each player entry gets header byte (1 << 3) | 2 = 10, followed by its length
                    // prefix and body.
                    ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
                    SubItemToken token = ProtoWriter.StartSubItem(enumerator.Current, writer);
                    // Dispatches to the MJPlayerQueInfo overload by static type. The nested bytes
                    // are written inside the frame opened on the line above.
                    Write(enumerator.Current, writer);
                    ProtoWriter.EndSubItem(token, writer);
                }
            }
            ProtoWriter.AppendExtensionData(value, writer);
        }
        
        /// <summary>
        /// Follows the repeated-message pattern of the settlement reader, applied to field 1
        /// instead of field 4.
        /// </summary>
        private static MJSureQueNotify Read(MJSureQueNotify value, ProtoReader reader) {
            int fieldNumber;
            while (((fieldNumber = reader.ReadFieldHeader()) > 0)) {
                if ((fieldNumber == 1)) {
                    if ((value == null)) {
                        MJSureQueNotify created = new MJSureQueNotify();
                        ProtoReader.NoteObject(created, reader);
                        value = created;
                    }
                    global::System.Collections.Generic.List<MJPlayerQueInfo> queInfos = value.queInfos;
                    if ((queInfos == null)) {
                        queInfos = new global::System.Collections.Generic.List<MJPlayerQueInfo>();
                    }
                    // Kept so TryReadFieldHeader below keeps pulling consecutive field 1 entries
                    // in one pass.
                    int repeatedField = reader.FieldNumber;
                    do {
                        global::System.Collections.Generic.List<MJPlayerQueInfo> target = queInfos;
                        // Bounds the nested read to this entry's length prefix. Two players
                        // encoded back to back are therefore split correctly even though both
                        // carry field number 1.
                        SubItemToken token = ProtoReader.StartSubItem(reader);
                        MJPlayerQueInfo item = Read(default(MJPlayerQueInfo), reader);
                        ProtoReader.EndSubItem(token, reader);
                        target.Add(item);
                    }
                    while (reader.TryReadFieldHeader(repeatedField));
                    continue;
                }
                if ((value == null)) {
                    MJSureQueNotify created = new MJSureQueNotify();
                    ProtoReader.NoteObject(created, reader);
                    value = created;
                }
                reader.AppendExtensionData(value);
            }
            if ((value == null)) {
                MJSureQueNotify created = new MJSureQueNotify();
                ProtoReader.NoteObject(created, reader);
                value = created;
            }
            return value;
        }
        
        /// <summary>
        /// Writes a player's que choice: uid as field 1, roomId as field 2, and the chosen card
        /// color as field 3, using the same color table as MJSureQueInfoNotify.
        /// </summary>
        private static void Write(MJSureQueRequest value, ProtoWriter writer) {
            if ((value.GetType() != typeof(MJSureQueRequest))) {
                TypeModel.ThrowUnexpectedSubtype(typeof(MJSureQueRequest), value.GetType());
            }
            int uid = value.uid;
            ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
            ProtoWriter.WriteInt32(uid, writer);
            int roomId = value.roomId;
            ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
            ProtoWriter.WriteInt32(roomId, writer);
            MJCardColor cardColor = value.cardColor;
            ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
            // A value outside the four color members throws after the field 3 header is written,
            // so the writer is left mid-message.
            switch (cardColor) {
                case MJCardColor.MJ_COLOR_NONE:
                    ProtoWriter.WriteInt32(0, writer);
                    break;
                case MJCardColor.WAN:
                    ProtoWriter.WriteInt32(1, writer);
                    break;
                case MJCardColor.TIAO:
                    ProtoWriter.WriteInt32(2, writer);
                    break;
                case MJCardColor.TONG:
                    ProtoWriter.WriteInt32(3, writer);
                    break;
                default:
                    ProtoWriter.ThrowEnumException(writer, cardColor);
                    break;
            }
            ProtoWriter.AppendExtensionData(value, writer);
        }
        
        /// <summary>
        /// Decodes uid, roomId and cardColor in any order, creating the instance on the first field
        /// seen.
        /// </summary>
        private static MJSureQueRequest Read(MJSureQueRequest value, ProtoReader reader) {
            MJCardColor cardColor = default(MJCardColor);
            int fieldNumber;
            while (((fieldNumber = reader.ReadFieldHeader()) > 0)) {
                if ((fieldNumber == 1)) {
                    if ((value == null)) {
                        MJSureQueRequest created = new MJSureQueRequest();
                        ProtoReader.NoteObject(created, reader);
                        value = created;
                    }
                    int uid = reader.ReadInt32();
                    value.uid = uid;
                    continue;
                }
                if ((fieldNumber == 2)) {
                    if ((value == null)) {
                        MJSureQueRequest created = new MJSureQueRequest();
                        ProtoReader.NoteObject(created, reader);
                        value = created;
                    }
                    int roomId = reader.ReadInt32();
                    value.roomId = roomId;
                    continue;
                }
                if ((fieldNumber == 3)) {
                    if ((value == null)) {
                        MJSureQueRequest created = new MJSureQueRequest();
                        ProtoReader.NoteObject(created, reader);
                        value = created;
                    }
                    // For example, bytes 0x18 0x03 are field 3 with value 3, which maps to TONG.
                    int wireValue = reader.ReadInt32();
                    switch (wireValue) {
                        case 0:
                            cardColor = MJCardColor.MJ_COLOR_NONE;
                            break;
                        case 1:
                            cardColor = MJCardColor.WAN;
                            break;
                        case 2:
                            cardColor = MJCardColor.TIAO;
                            break;
                        case 3:
                            cardColor = MJCardColor.TONG;
                            break;
                        default:
                            reader.ThrowEnumException(typeof(MJCardColor), wireValue);
                            break;
                    }
                    value.cardColor = cardColor;
                    continue;
                }
                if ((value == null)) {
                    MJSureQueRequest created = new MJSureQueRequest();
                    ProtoReader.NoteObject(created, reader);
                    value = created;
                }
                // Fields beyond 3 are kept as extension data, so a request can carry data this
                // reader does not model.
                reader.AppendExtensionData(value);
            }
            if ((value == null)) {
                MJSureQueRequest created = new MJSureQueRequest();
                ProtoReader.NoteObject(created, reader);
                value = created;
            }
            return value;
        }
        
        /// <summary>
        /// Writes two plain int32 fields, roomID and lastCardNumber, with no enum translation and
        /// no nested messages.
        /// </summary>
        private static void Write(MJSyncCardNumberNotify value, ProtoWriter writer) {
            if ((value.GetType() != typeof(MJSyncCardNumberNotify))) {
                TypeModel.ThrowUnexpectedSubtype(typeof(MJSyncCardNumberNotify), value.GetType());
            }
            int roomID = value.roomID;
            ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
            ProtoWriter.WriteInt32(roomID, writer);
            // No range check is made here; a negative count is written as a ten-byte varint like
            // any negative int32.
            int lastCardNumber = value.lastCardNumber;
            ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
            ProtoWriter.WriteInt32(lastCardNumber, writer);
            ProtoWriter.AppendExtensionData(value, writer);
        }
        
        /// <summary>
        /// Missing fields leave whatever the passed-in instance or the constructor already set,
        /// since nothing here resets them.
        /// </summary>
        private static MJSyncCardNumberNotify Read(MJSyncCardNumberNotify value, ProtoReader reader) {
            int fieldNumber;
            while (((fieldNumber = reader.ReadFieldHeader()) > 0)) {
                if ((fieldNumber == 1)) {
                    if ((value == null)) {
                        MJSyncCardNumberNotify created = new MJSyncCardNumberNotify();
                        ProtoReader.NoteObject(created, reader);
                        value = created;
                    }
                    int roomID = reader.ReadInt32();
                    value.roomID = roomID;
                    continue;
                }
                if ((fieldNumber == 2)) {
                    if ((value == null)) {
                        MJSyncCardNumberNotify created = new MJSyncCardNumberNotify();
                        ProtoReader.NoteObject(created, reader);
                        value = created;
                    }
                    int lastCardNumber = reader.ReadInt32();
                    value.lastCardNumber = lastCardNumber;
                    continue;
                }
                if ((value == null)) {
                    MJSyncCardNumberNotify created = new MJSyncCardNumberNotify();
                    ProtoReader.NoteObject(created, reader);
                    value = created;
                }
                reader.AppendExtensionData(value);
            }
            if ((value == null)) {
                MJSyncCardNumberNotify created = new MJSyncCardNumberNotify();
                ProtoReader.NoteObject(created, reader);
                value = created;
            }
            return value;
        }
        
        /// <summary>
        /// Writes three int32 fields: roomID, crrentJu and maxJu. No relation between crrentJu and
        /// maxJu is checked; both are written as given.
        /// </summary>
        private static void Write(MJSyncCrrentJuNotify value, ProtoWriter writer) {
            if ((value.GetType() != typeof(MJSyncCrrentJuNotify))) {
                TypeModel.ThrowUnexpectedSubtype(typeof(MJSyncCrrentJuNotify), value.GetType());
            }
            int roomID = value.roomID;
            ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
            ProtoWriter.WriteInt32(roomID, writer);
            int crrentJu = value.crrentJu;
            ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
            ProtoWriter.WriteInt32(crrentJu, writer);
            int maxJu = value.maxJu;
            ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
            ProtoWriter.WriteInt32(maxJu, writer);
            ProtoWriter.AppendExtensionData(value, writer);
        }
        
        /// <summary>
        /// Each of the three fields is optional on the wire. A message carrying only field 3 still
        /// yields an instance, with maxJu set and the other two untouched.
        /// </summary>
        private static MJSyncCrrentJuNotify Read(MJSyncCrrentJuNotify value, ProtoReader reader) {
            int fieldNumber;
            while (((fieldNumber = reader.ReadFieldHeader()) > 0)) {
                if ((fieldNumber == 1)) {
                    if ((value == null)) {
                        MJSyncCrrentJuNotify created = new MJSyncCrrentJuNotify();
                        ProtoReader.NoteObject(created, reader);
                        value = created;
                    }
                    int roomID = reader.ReadInt32();
                    value.roomID = roomID;
                    continue;
                }
                if ((fieldNumber == 2)) {
                    if ((value == null)) {
                        MJSyncCrrentJuNotify created = new MJSyncCrrentJuNotify();
                        ProtoReader.NoteObject(created, reader);
                        value = created;
                    }
                    int crrentJu = reader.ReadInt32();
                    value.crrentJu = crrentJu;
                    continue;
                }
                if ((fieldNumber == 3)) {
                    if ((value == null)) {
                        MJSyncCrrentJuNotify created = new MJSyncCrrentJuNotify();
                        ProtoReader.NoteObject(created, reader);
                        value = created;
                    }
                    int maxJu = reader.ReadInt32();
                    value.maxJu = maxJu;
                    continue;
                }
                if ((value == null)) {
                    MJSyncCrrentJuNotify created = new MJSyncCrrentJuNotify();
                    ProtoReader.NoteObject(created, reader);
                    value = created;
                }
                reader.AppendExtensionData(value);
            }
            if ((value == null)) {
                MJSyncCrrentJuNotify created = new MJSyncCrrentJuNotify();
                ProtoReader.NoteObject(created, reader);
                value = created;
            }
            return value;
        }
        
        /// <summary>
        /// Writes a room status notice: roomID as field 1, and roomStatus as field 2 translated to
        /// wire numbers 0 to 7.
        /// </summary>
        private static void Write(MJSyncRoomStatusNotify value, ProtoWriter writer) {
            if ((value.GetType() != typeof(MJSyncRoomStatusNotify))) {
                TypeModel.ThrowUnexpectedSubtype(typeof(MJSyncRoomStatusNotify), value.GetType());
            }
            int roomID = value.roomID;
            ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
            ProtoWriter.WriteInt32(roomID, writer);
            MJRoomStatus roomStatus = value.roomStatus;
            ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
            // This table differs from the MJPlayerStatus table, so a wire number is only
            // meaningful together with its message type. For example, 7 is OVER here but PLAYING
            // in MJStatusNotify.
            switch (roomStatus) {
                case MJRoomStatus.MJR_NONE:
                    ProtoWriter.WriteInt32(0, writer);
                    break;
                case MJRoomStatus.READY:
                    ProtoWriter.WriteInt32(1, writer);
                    break;
                case MJRoomStatus.DISPATCHER_CARD:
                    ProtoWriter.WriteInt32(2, writer);
                    break;
                case MJRoomStatus.CHANGE_CARD:
                    ProtoWriter.WriteInt32(3, writer);
                    break;
                case MJRoomStatus.SURE_QUE:
                    ProtoWriter.WriteInt32(4, writer);
                    break;
                case MJRoomStatus.PLAY:
                    ProtoWriter.WriteInt32(5, writer);
                    break;
                case MJRoomStatus.LIU_JU:
                    ProtoWriter.WriteInt32(6, writer);
                    break;
                case MJRoomStatus.OVER:
                    ProtoWriter.WriteInt32(7, writer);
                    break;
                default:
                    ProtoWriter.ThrowEnumException(writer, roomStatus);
                    break;
            }
            ProtoWriter.AppendExtensionData(value, writer);
        }
        
        /// <summary>
        /// Mirrors the room-status table in Write. The two switches must stay in step, or a round
        /// trip changes the status.
        /// </summary>
        private static MJSyncRoomStatusNotify Read(MJSyncRoomStatusNotify value, ProtoReader reader) {
            MJRoomStatus roomStatus = default(MJRoomStatus);
            int fieldNumber;
            while (((fieldNumber = reader.ReadFieldHeader()) > 0)) {
                if ((fieldNumber == 1)) {
                    if ((value == null)) {
                        MJSyncRoomStatusNotify created = new MJSyncRoomStatusNotify();
                        ProtoReader.NoteObject(created, reader);
                        value = created;
                    }
                    int roomID = reader.ReadInt32();
                    value.roomID = roomID;
                    continue;
                }
                if ((fieldNumber == 2)) {
                    if ((value == null)) {
                        MJSyncRoomStatusNotify created = new MJSyncRoomStatusNotify();
                        ProtoReader.NoteObject(created, reader);
                        value = created;
                    }
                    // For example, bytes 0x10 0x06 are field 2 with value 6, which maps to LIU_JU.
                    int wireValue = reader.ReadInt32();
                    switch (wireValue) {
                        case 0:
                            roomStatus = MJRoomStatus.MJR_NONE;
                            break;
                        case 1:
                            roomStatus = MJRoomStatus.READY;
                            break;
                        case 2:
                            roomStatus = MJRoomStatus.DISPATCHER_CARD;
                            break;
                        case 3:
                            roomStatus = MJRoomStatus.CHANGE_CARD;
                            break;
                        case 4:
                            roomStatus = MJRoomStatus.SURE_QUE;
                            break;
                        case 5:
                            roomStatus = MJRoomStatus.PLAY;
                            break;
                        case 6:
                            roomStatus = MJRoomStatus.LIU_JU;
                            break;
                        case 7:
                            roomStatus = MJRoomStatus.OVER;
                            break;
                        default:
                            // Unknown wire numbers for this field are rejected rather than stored.
                            reader.ThrowEnumException(typeof(MJRoomStatus), wireValue);
                            break;
                    }
                    value.roomStatus = roomStatus;
                    continue;
                }
                if ((value == null)) {
                    MJSyncRoomStatusNotify created = new MJSyncRoomStatusNotify();
                    ProtoReader.NoteObject(created, reader);
                    value = created;
                }
                reader.AppendExtensionData(value);
            }
            if ((value == null)) {
                MJSyncRoomStatusNotify created = new MJSyncRoomStatusNotify();
                ProtoReader.NoteObject(created, reader);
                value = created;
            }
            return value;
        }
        
        /// <summary>
        /// Writes an attribute answer: uid as field 1, the attribute type as field 2, and the
        /// attribute value as a 64-bit field 3.
        /// </summary>
        private static void Write(ModifyAttribAnswer value, ProtoWriter writer) {
            if ((value.GetType() != typeof(ModifyAttribAnswer))) {
                TypeModel.ThrowUnexpectedSubtype(typeof(ModifyAttribAnswer), value.GetType());
            }
            int uid = value.uid;
            ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
            ProtoWriter.WriteInt32(uid, writer);
            AtrribType type = value.type;
            ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
            // Wire numbers here start at 1 (GOLD) and run to 5 (COMMISSION_MONEY). No member maps
            // to 0, so this method never puts 0 in field 2.
            switch (type) {
                case AtrribType.GOLD:
                    ProtoWriter.WriteInt32(1, writer);
                    break;
                case AtrribType.MONEY:
                    ProtoWriter.WriteInt32(2, writer);
                    break;
                case AtrribType.ROOMCARD:
                    ProtoWriter.WriteInt32(3, writer);
                    break;
                case AtrribType.COMMISSION_GOLD:
                    ProtoWriter.WriteInt32(4, writer);
                    break;
                case AtrribType.COMMISSION_MONEY:
                    ProtoWriter.WriteInt32(5, writer);
                    break;
                default:
                    // A type value other than the five listed members throws here, before field 3
                    // is written.
                    ProtoWriter.ThrowEnumException(writer, type);
                    break;
            }
            long data = value.data;
            ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
            // data is a signed 64-bit varint. A value such as 5000000000 fits, where an int32
            // field would not.
            ProtoWriter.WriteInt64(data, writer);
            // Extension data retained on this instance is emitted after the three known fields, as
            // in every other Write here.
            ProtoWriter.AppendExtensionData(value, writer);
        }
    }
}
