/*
 * Converts the YDR room, player and card messages to and from the protobuf wire format through
 * protobuf-net's ProtoWriter and ProtoReader, as static overloads on the partial Serializer type
 * model. Each message writer checks that the runtime type is exact, writes its fields in
 * field-number order with a header each, and wraps nested card objects as length-prefixed
 * sub-items by calling the matching Write overload. It then re-emits stored unknown fields. Each
 * message reader loops over field headers until the reader reports 0, creates the instance when
 * first needed, assigns known fields and keeps the rest as extension data. Enum overloads map
 * members to and from integers and throw on anything outside the listed members. Card info is
 * nested inside the out-card request, the operable card, the chi info and the scene info, and chi
 * info lists are nested again inside scene info, so writes and reads recurse through these
 * overloads.
 */
namespace Network.Message
{
    public sealed partial class Serializer : global::ProtoBuf.Meta.TypeModel
    {
        /// <summary>
        /// Reads one varint at the current position and maps it to a YDRCommandID member; the x
        /// argument is never consulted. It reads no header, so the caller must already have
        /// consumed the field header that precedes the value.
        /// </summary>
        private static Network.Message.YDRCommandID Read(Network.Message.YDRCommandID x, global::ProtoBuf.ProtoReader source)
        {
            Network.Message.YDRCommandID result = default;
            // Despite its name, this variable holds the enum's numeric value, not a protobuf field
            // number.
            int fieldNumber = source.ReadInt32();
            switch (fieldNumber)
            {
                // Each case compares against the member's own declared value, so the mapping
                // follows the enum definition. A number matching none of the listed members falls
                // to default.
                case (int)Network.Message.YDRCommandID.YDR_READY_REQUEST:
                    result = Network.Message.YDRCommandID.YDR_READY_REQUEST;
                    break;
                case (int)Network.Message.YDRCommandID.YDR_STATUS_NOTIFY:
                    result = Network.Message.YDRCommandID.YDR_STATUS_NOTIFY;
                    break;
                case (int)Network.Message.YDRCommandID.YDR_SYNC_CURRENT_JU_NOTIFY:
                    result = Network.Message.YDRCommandID.YDR_SYNC_CURRENT_JU_NOTIFY;
                    break;
                case (int)Network.Message.YDRCommandID.YDR_SYNC_CARD_NUMBER_NOTIFY:
                    result = Network.Message.YDRCommandID.YDR_SYNC_CARD_NUMBER_NOTIFY;
                    break;
                case (int)Network.Message.YDRCommandID.YDR_SYNC_HOLD_CARDS_NOTIFY:
                    result = Network.Message.YDRCommandID.YDR_SYNC_HOLD_CARDS_NOTIFY;
                    break;
                case (int)Network.Message.YDRCommandID.YDR_READY_ALL_INFO_NOTIFY:
                    result = Network.Message.YDRCommandID.YDR_READY_ALL_INFO_NOTIFY;
                    break;
                case (int)Network.Message.YDRCommandID.YDR_SYNC_ROOM_STATUS_NOTIFY:
                    result = Network.Message.YDRCommandID.YDR_SYNC_ROOM_STATUS_NOTIFY;
                    break;
                case (int)Network.Message.YDRCommandID.YDR_ACTIVITY_NOTIFY:
                    result = Network.Message.YDRCommandID.YDR_ACTIVITY_NOTIFY;
                    break;
                case (int)Network.Message.YDRCommandID.YDR_CLIENT_ACTIVITY_REQUEST:
                    result = Network.Message.YDRCommandID.YDR_CLIENT_ACTIVITY_REQUEST;
                    break;
                case (int)Network.Message.YDRCommandID.YDR_CLIENT_ACTIVITY_NOTIFY:
                    result = Network.Message.YDRCommandID.YDR_CLIENT_ACTIVITY_NOTIFY;
                    break;
                case (int)Network.Message.YDRCommandID.YDR_OUT_CRAD_ACTIVITY_REQUEST:
                    result = Network.Message.YDRCommandID.YDR_OUT_CRAD_ACTIVITY_REQUEST;
                    break;
                case (int)Network.Message.YDRCommandID.YDR_GAME_START_NOTIFY:
                    result = Network.Message.YDRCommandID.YDR_GAME_START_NOTIFY;
                    break;
                case (int)Network.Message.YDRCommandID.YDR_SCENES_INFO_NOTIFY:
                    result = Network.Message.YDRCommandID.YDR_SCENES_INFO_NOTIFY;
                    break;
                case (int)Network.Message.YDRCommandID.YDR_SETTLEMENT_NOTIFY:
                    result = Network.Message.YDRCommandID.YDR_SETTLEMENT_NOTIFY;
                    break;
                default:
                    // ThrowEnumException raises an exception, so an unknown number never returns
                    // the default result to the caller.
                    source.ThrowEnumException(typeof(Network.Message.YDRCommandID), fieldNumber);
                    break;
            }
            ;
            return result;
        }

        /// <summary>
        /// Writes the game-start notice as roomID in field 1 followed by any stored unknown fields.
        /// The caller must pass a non-null instance, because GetType on null throws a
        /// NullReferenceException.
        /// </summary>
        private static void Write(Network.Message.YDRGameStartNotify instance, global::ProtoBuf.ProtoWriter dest)
        {
            var actualType = instance.GetType();
            // Only the exact type is accepted. This writer knows only this type's fields, so a
            // subclass would lose its extra data, and ThrowUnexpectedSubtype raises an exception
            // instead.
            if (actualType != typeof(Network.Message.YDRGameStartNotify))
                global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(Network.Message.YDRGameStartNotify), actualType);
            int val;
            val = instance.roomID;
            // Field 1 with the Variant wire type gives the header byte 0x08, and roomID 5 then
            // follows as the single byte 0x05. A negative value takes ten bytes as a sign-extended
            // varint, and zero is still written because no default check is made.
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(val, dest);
            // Writes out any unknown fields that an earlier Read stored on this instance, so data
            // this code does not model survives a read-then-write round trip. It runs after the
            // known fields.
            global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
        }

        /// <summary>
        /// Reads fields until ReadFieldHeader returns 0, which marks the end of the message or of
        /// the enclosing sub-item. A non-null instance is updated in place (merge). With null, a
        /// new object is created lazily when the first field arrives.
        /// </summary>
        private static Network.Message.YDRGameStartNotify Read(Network.Message.YDRGameStartNotify instance, global::ProtoBuf.ProtoReader source)
        {
            int num;
            while ((num = source.ReadFieldHeader()) > 0)
            {
                if (num == 1)
                {
                    if (instance == null)
                    {
                        // NoteObject registers the newly created object with the reader before its
                        // fields are filled in, as protobuf-net expects for each object it
                        // materializes.
                        global::ProtoBuf.ProtoReader.NoteObject(instance = new Network.Message.YDRGameStartNotify(), source);
                    }
                    instance.roomID = source.ReadInt32();
                    // Skipping to the next header keeps a known field from also reaching the
                    // extension-data path below.
                    continue;
                }
                if (instance == null)
                {
                    global::ProtoBuf.ProtoReader.NoteObject(instance = new Network.Message.YDRGameStartNotify(), source);
                }
                // Any other field number, for example a field 2 from a newer sender, is kept as
                // extension data rather than rejected or silently dropped.
                source.AppendExtensionData(instance);
            }
            // An empty message yields no headers, so the instance is created here. Every Read
            // overload of this shape therefore returns a non-null object.
            if (instance == null)
            {
                global::ProtoBuf.ProtoReader.NoteObject(instance = new Network.Message.YDRGameStartNotify(), source);
            }
            return instance;
        }

        /// <summary>
        /// Writes a hurt record as uid in field 1 (header 0x08) and hurt in field 2 (header 0x10),
        /// then extension data. Both are written even when they are zero.
        /// </summary>
        private static void Write(Network.Message.YDRHurtVo instance, global::ProtoBuf.ProtoWriter dest)
        {
            var actualType = instance.GetType();
            if (actualType != typeof(Network.Message.YDRHurtVo))
                global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(Network.Message.YDRHurtVo), actualType);
            int val;
            val = instance.uid;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(val, dest);
            val = instance.hurt;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(val, dest);
            global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
        }

        /// <summary>
        /// Same lazy-create and merge pattern as the game-start reader. If a field number repeats,
        /// the later value overwrites the earlier one, because each occurrence is a plain
        /// assignment.
        /// </summary>
        private static Network.Message.YDRHurtVo Read(Network.Message.YDRHurtVo instance, global::ProtoBuf.ProtoReader source)
        {
            int num;
            while ((num = source.ReadFieldHeader()) > 0)
            {
                int val;
                if (num == 1)
                {
                    if (instance == null)
                    {
                        global::ProtoBuf.ProtoReader.NoteObject(instance = new Network.Message.YDRHurtVo(), source);
                    }
                    val = source.ReadInt32();
                    instance.uid = val;
                    continue;
                }
                if (num == 2)
                {
                    if (instance == null)
                    {
                        global::ProtoBuf.ProtoReader.NoteObject(instance = new Network.Message.YDRHurtVo(), source);
                    }
                    val = source.ReadInt32();
                    instance.hurt = val;
                    continue;
                }
                if (instance == null)
                {
                    global::ProtoBuf.ProtoReader.NoteObject(instance = new Network.Message.YDRHurtVo(), source);
                }
                source.AppendExtensionData(instance);
            }
            if (instance == null)
            {
                global::ProtoBuf.ProtoReader.NoteObject(instance = new Network.Message.YDRHurtVo(), source);
            }
            return instance;
        }

        /// <summary>
        /// Writes one card entry as four varint fields: cardLeft 1, cardRight 2, count 3 and
        /// cardColor 4. When nested, the caller brackets this call with StartSubItem and
        /// EndSubItem, so the four fields form one length-prefixed block inside the parent.
        /// </summary>
        private static void Write(Network.Message.YDRLongCardInfo instance, global::ProtoBuf.ProtoWriter dest)
        {
            var actualType = instance.GetType();
            if (actualType != typeof(Network.Message.YDRLongCardInfo))
                global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(Network.Message.YDRLongCardInfo), actualType);
            int val;
            val = instance.cardLeft;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(val, dest);
            val = instance.cardRight;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(val, dest);
            val = instance.count;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(val, dest);
            val = instance.cardColor;
            // Field 4 as a varint gives the header byte 0x20. With cardColor 2, the bytes for this
            // field are 0x20 0x02.
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(val, dest);
            global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
        }

        /// <summary>
        /// Fields may arrive in any order, and each number picks its target. A field that is absent
        /// keeps whatever value the passed-in or newly constructed instance already had.
        /// </summary>
        private static Network.Message.YDRLongCardInfo Read(Network.Message.YDRLongCardInfo instance, global::ProtoBuf.ProtoReader source)
        {
            int num;
            while ((num = source.ReadFieldHeader()) > 0)
            {
                int val;
                if (num == 1)
                {
                    if (instance == null)
                    {
                        global::ProtoBuf.ProtoReader.NoteObject(instance = new Network.Message.YDRLongCardInfo(), source);
                    }
                    val = source.ReadInt32();
                    instance.cardLeft = val;
                    continue;
                }
                if (num == 2)
                {
                    if (instance == null)
                    {
                        global::ProtoBuf.ProtoReader.NoteObject(instance = new Network.Message.YDRLongCardInfo(), source);
                    }
                    val = source.ReadInt32();
                    instance.cardRight = val;
                    continue;
                }
                if (num == 3)
                {
                    if (instance == null)
                    {
                        global::ProtoBuf.ProtoReader.NoteObject(instance = new Network.Message.YDRLongCardInfo(), source);
                    }
                    val = source.ReadInt32();
                    instance.count = val;
                    continue;
                }
                if (num == 4)
                {
                    if (instance == null)
                    {
                        global::ProtoBuf.ProtoReader.NoteObject(instance = new Network.Message.YDRLongCardInfo(), source);
                    }
                    val = source.ReadInt32();
                    instance.cardColor = val;
                    continue;
                }
                if (instance == null)
                {
                    global::ProtoBuf.ProtoReader.NoteObject(instance = new Network.Message.YDRLongCardInfo(), source);
                }
                source.AppendExtensionData(instance);
            }
            if (instance == null)
            {
                global::ProtoBuf.ProtoReader.NoteObject(instance = new Network.Message.YDRLongCardInfo(), source);
            }
            return instance;
        }

        /// <summary>
        /// Unlike the message writers, this enum writer emits its own header, always field 1 as a
        /// varint, followed by a literal from 1 to 8 for the member. An unlisted value reaches
        /// ThrowEnumException after the header has already gone to dest.
        /// </summary>
        private static void Write(Network.Message.YDRoomStatus x, global::ProtoBuf.ProtoWriter dest)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
            switch (x)
            {
                case Network.Message.YDRoomStatus.READY:
                    // Read below matches on (int) casts of the members, so these literals
                    // round-trip only while READY through HUANG_JU keep the declared values 1 to 8
                    // in this order.
                    global::ProtoBuf.ProtoWriter.WriteInt32(1, dest);
                    break;
                case Network.Message.YDRoomStatus.DISPATCHER_CARD:
                    global::ProtoBuf.ProtoWriter.WriteInt32(2, dest);
                    break;
                case Network.Message.YDRoomStatus.QI_CARD:
                    global::ProtoBuf.ProtoWriter.WriteInt32(3, dest);
                    break;
                case Network.Message.YDRoomStatus.TOU_CARD:
                    global::ProtoBuf.ProtoWriter.WriteInt32(4, dest);
                    break;
                case Network.Message.YDRoomStatus.PLAYING:
                    global::ProtoBuf.ProtoWriter.WriteInt32(5, dest);
                    break;
                case Network.Message.YDRoomStatus.OVER:
                    global::ProtoBuf.ProtoWriter.WriteInt32(6, dest);
                    break;
                case Network.Message.YDRoomStatus.NO_QI_OVER:
                    global::ProtoBuf.ProtoWriter.WriteInt32(7, dest);
                    break;
                case Network.Message.YDRoomStatus.HUANG_JU:
                    global::ProtoBuf.ProtoWriter.WriteInt32(8, dest);
                    break;
                default:
                    global::ProtoBuf.ProtoWriter.ThrowEnumException(dest, x);
                    break;
            }
            ;
        }

        /// <summary>
        /// Reads only the varint value and no header, so it pairs with a caller that has already
        /// read the field header. For example, the value 5 maps to PLAYING only if that member is
        /// declared as 5, which is what the writer's literal for PLAYING assumes.
        /// </summary>
        private static Network.Message.YDRoomStatus Read(Network.Message.YDRoomStatus x, global::ProtoBuf.ProtoReader source)
        {
            Network.Message.YDRoomStatus result = default;
            int fieldNumber = source.ReadInt32();
            switch (fieldNumber)
            {
                case (int)Network.Message.YDRoomStatus.READY:
                    result = Network.Message.YDRoomStatus.READY;
                    break;
                case (int)Network.Message.YDRoomStatus.DISPATCHER_CARD:
                    result = Network.Message.YDRoomStatus.DISPATCHER_CARD;
                    break;
                case (int)Network.Message.YDRoomStatus.QI_CARD:
                    result = Network.Message.YDRoomStatus.QI_CARD;
                    break;
                case (int)Network.Message.YDRoomStatus.TOU_CARD:
                    result = Network.Message.YDRoomStatus.TOU_CARD;
                    break;
                case (int)Network.Message.YDRoomStatus.PLAYING:
                    result = Network.Message.YDRoomStatus.PLAYING;
                    break;
                case (int)Network.Message.YDRoomStatus.OVER:
                    result = Network.Message.YDRoomStatus.OVER;
                    break;
                case (int)Network.Message.YDRoomStatus.NO_QI_OVER:
                    result = Network.Message.YDRoomStatus.NO_QI_OVER;
                    break;
                case (int)Network.Message.YDRoomStatus.HUANG_JU:
                    result = Network.Message.YDRoomStatus.HUANG_JU;
                    break;
                default:
                    // Any number outside the listed members throws here, so a status value unknown
                    // to this enum fails the read instead of producing a default.
                    source.ThrowEnumException(typeof(Network.Message.YDRoomStatus), fieldNumber);
                    break;
            }
            ;
            return result;
        }

        /// <summary>
        /// Writes another player's summary as uid (field 1) and holdCardSize (field 2). Only a
        /// count of held cards goes on the wire, not the cards themselves.
        /// </summary>
        private static void Write(Network.Message.YDROtherPlayerCards instance, global::ProtoBuf.ProtoWriter dest)
        {
            var actualType = instance.GetType();
            if (actualType != typeof(Network.Message.YDROtherPlayerCards))
                global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(Network.Message.YDROtherPlayerCards), actualType);
            int val;
            val = instance.uid;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(val, dest);
            val = instance.holdCardSize;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(val, dest);
            global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
        }

        /// <summary>
        /// Same lazy-create and merge loop as the other flat readers. Fields other than 1 and 2 are
        /// kept as extension data on the instance.
        /// </summary>
        private static Network.Message.YDROtherPlayerCards Read(Network.Message.YDROtherPlayerCards instance, global::ProtoBuf.ProtoReader source)
        {
            int num;
            while ((num = source.ReadFieldHeader()) > 0)
            {
                int val;
                if (num == 1)
                {
                    if (instance == null)
                    {
                        global::ProtoBuf.ProtoReader.NoteObject(instance = new Network.Message.YDROtherPlayerCards(), source);
                    }
                    val = source.ReadInt32();
                    instance.uid = val;
                    continue;
                }
                if (num == 2)
                {
                    if (instance == null)
                    {
                        global::ProtoBuf.ProtoReader.NoteObject(instance = new Network.Message.YDROtherPlayerCards(), source);
                    }
                    val = source.ReadInt32();
                    instance.holdCardSize = val;
                    continue;
                }
                if (instance == null)
                {
                    global::ProtoBuf.ProtoReader.NoteObject(instance = new Network.Message.YDROtherPlayerCards(), source);
                }
                source.AppendExtensionData(instance);
            }
            if (instance == null)
            {
                global::ProtoBuf.ProtoReader.NoteObject(instance = new Network.Message.YDROtherPlayerCards(), source);
            }
            return instance;
        }

        /// <summary>
        /// Writes the out-card request as uid in field 1 and activity in field 2, then an optional
        /// nested card in field 3, then extension data.
        /// </summary>
        private static void Write(Network.Message.YDROutCardActivityRequest instance, global::ProtoBuf.ProtoWriter dest)
        {
            var actualType = instance.GetType();
            if (actualType != typeof(Network.Message.YDROutCardActivityRequest))
                global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(Network.Message.YDROutCardActivityRequest), actualType);
            int val;
            val = instance.uid;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(val, dest);
            val = instance.activity;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(val, dest);
            {
                Network.Message.YDRLongCardInfo obj;
                // A null card writes nothing at all for field 3, so the receiver keeps whatever
                // ydrLongCard it already had. An explicit null cannot be sent.
                if ((obj = instance.ydrLongCard) != null)
                {
                    // Field 3 with the String wire type gives the header byte 0x1A. This wire type
                    // marks a length-delimited block, which is how nested messages are framed.
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, dest);
                    // StartSubItem reserves the length prefix and returns a token, and EndSubItem
                    // uses that token to finish the block once the nested card has been written.
                    // The two calls must pair around the nested Write.
                    var tok = global::ProtoBuf.ProtoWriter.StartSubItem(obj, dest);
                    Write(obj, dest);
                    global::ProtoBuf.ProtoWriter.EndSubItem(tok, dest);
                }
            }
            global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
        }

        /// <summary>
        /// Reads uid and activity as varints and the nested card as a sub-item. Unknown field
        /// numbers go to extension data, and the returned instance is never null.
        /// </summary>
        private static Network.Message.YDROutCardActivityRequest Read(Network.Message.YDROutCardActivityRequest instance, global::ProtoBuf.ProtoReader source)
        {
            int num;
            while ((num = source.ReadFieldHeader()) > 0)
            {
                int val;
                if (num == 1)
                {
                    if (instance == null)
                    {
                        global::ProtoBuf.ProtoReader.NoteObject(instance = new Network.Message.YDROutCardActivityRequest(), source);
                    }
                    val = source.ReadInt32();
                    instance.uid = val;
                    continue;
                }
                if (num == 2)
                {
                    if (instance == null)
                    {
                        global::ProtoBuf.ProtoReader.NoteObject(instance = new Network.Message.YDROutCardActivityRequest(), source);
                    }
                    val = source.ReadInt32();
                    instance.activity = val;
                    continue;
                }
                if (num == 3)
                {
                    if (instance == null)
                    {
                        global::ProtoBuf.ProtoReader.NoteObject(instance = new Network.Message.YDROutCardActivityRequest(), source);
                    }
                    // StartSubItem reads the length prefix and limits the reader to that block.
                    // The nested Read's header loop therefore ends at 0 when the block is used up,
                    // and EndSubItem then restores the outer limit.
                    global::ProtoBuf.SubItemToken tok = global::ProtoBuf.ProtoReader.StartSubItem(source);
                    // Passing the current ydrLongCard merges a repeated field 3 into the existing
                    // card instead of replacing it. When the property is null, the nested Read
                    // creates a fresh card.
                    var obj = Read(instance.ydrLongCard, source);
                    global::ProtoBuf.ProtoReader.EndSubItem(tok, source);
                    {
                        if (obj != null)
                        {
                            instance.ydrLongCard = obj;
                        }
                    }
                    continue;
                }
                if (instance == null)
                {
                    global::ProtoBuf.ProtoReader.NoteObject(instance = new Network.Message.YDROutCardActivityRequest(), source);
                }
                source.AppendExtensionData(instance);
            }
            if (instance == null)
            {
                global::ProtoBuf.ProtoReader.NoteObject(instance = new Network.Message.YDROutCardActivityRequest(), source);
            }
            return instance;
        }

        /// <summary>
        /// Writes a chi group as a repeated field 1 of card sub-items, followed by extension data.
        /// A null list and an empty list both produce no field-1 bytes, so the two look the same on
        /// the wire.
        /// </summary>
        private static void Write(Network.Message.YDRPlayerChiCardsInfo instance, global::ProtoBuf.ProtoWriter dest)
        {
            var actualType = instance.GetType();
            if (actualType != typeof(Network.Message.YDRPlayerChiCardsInfo))
                global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(Network.Message.YDRPlayerChiCardsInfo), actualType);
            {
                System.Collections.Generic.List<Network.Message.YDRLongCardInfo> lst;
                if ((lst = instance.ydrCardList) != null)
                {
                    var cards = lst;
                    // Cards are written unpacked, each with its own 0x0A header and length prefix,
                    // so three cards give three consecutive field-1 entries in list order.
                    // Elements must be non-null, because the nested Write calls GetType on each
                    // one.
                    foreach (var val in cards)
                    {
                        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
                        var tok = global::ProtoBuf.ProtoWriter.StartSubItem(val, dest);
                        Write(val, dest);
                        global::ProtoBuf.ProtoWriter.EndSubItem(tok, dest);
                    }
                }
            }
            global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
        }

        /// <summary>
        /// Reads repeated field 1 entries as card sub-items. Other field numbers are kept as
        /// extension data, and an empty message still returns a new instance.
        /// </summary>
        private static Network.Message.YDRPlayerChiCardsInfo Read(Network.Message.YDRPlayerChiCardsInfo instance, global::ProtoBuf.ProtoReader source)
        {
            int num;
            while ((num = source.ReadFieldHeader()) > 0)
            {
                if (num == 1)
                {
                    if (instance == null)
                    {
                        global::ProtoBuf.ProtoReader.NoteObject(instance = new Network.Message.YDRPlayerChiCardsInfo(), source);
                    }
                    // Takes the property's current list to append to, and starts a new list when
                    // the property is null.
                    System.Collections.Generic.List<Network.Message.YDRLongCardInfo> lst = instance.ydrCardList;
                    if (lst == null)
                    {
                        lst = new System.Collections.Generic.List<Network.Message.YDRLongCardInfo>();
                    }
                    // Remembers the current field number so the inner loop can keep consuming
                    // consecutive entries of the same field without returning to the outer header
                    // loop.
                    int fieldNumber = source.FieldNumber;
                    // TryReadFieldHeader consumes the next header only when it carries this same
                    // field number; otherwise it leaves the header for the outer ReadFieldHeader.
                    // For example, headers 1, 1, 2 add two cards here, and the field 2 then goes
                    // to extension data.
                    do
                    {
                        var val = lst;
                        global::ProtoBuf.SubItemToken tok = global::ProtoBuf.ProtoReader.StartSubItem(source);
                        // Passing null gives every entry a new card object, so entries never merge
                        // into one another.
                        var card = Read((Network.Message.YDRLongCardInfo)null, source);
                        global::ProtoBuf.ProtoReader.EndSubItem(tok, source);
                        val.Add(card);
                    }
                    while (source.TryReadFieldHeader(fieldNumber));
                    continue;
                }
                if (instance == null)
                {
                    global::ProtoBuf.ProtoReader.NoteObject(instance = new Network.Message.YDRPlayerChiCardsInfo(), source);
                }
                source.AppendExtensionData(instance);
            }
            if (instance == null)
            {
                global::ProtoBuf.ProtoReader.NoteObject(instance = new Network.Message.YDRPlayerChiCardsInfo(), source);
            }
            return instance;
        }

        /// <summary>
        /// Writes a player's status as uid in field 1 and the status enum inline as field 2, then
        /// extension data.
        /// </summary>
        private static void Write(Network.Message.YDRPlayerGameStatus instance, global::ProtoBuf.ProtoWriter dest)
        {
            var actualType = instance.GetType();
            if (actualType != typeof(Network.Message.YDRPlayerGameStatus))
                global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(Network.Message.YDRPlayerGameStatus), actualType);
            int val;
            val = instance.uid;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(val, dest);
            {
                Network.Message.YDRPlayerStatus x;
                x = instance.status;
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
                // The status is encoded inline rather than through an enum overload, with
                // READY_ING through BAO_ZI written as 1 to 4. Any other value throws after the
                // field-2 header has already been written to dest.
                switch (x)
                {
                    case Network.Message.YDRPlayerStatus.READY_ING:
                        global::ProtoBuf.ProtoWriter.WriteInt32(1, dest);
                        break;
                    case Network.Message.YDRPlayerStatus.READY_OK:
                        global::ProtoBuf.ProtoWriter.WriteInt32(2, dest);
                        break;
                    case Network.Message.YDRPlayerStatus.XIA_Ke:
                        global::ProtoBuf.ProtoWriter.WriteInt32(3, dest);
                        break;
                    case Network.Message.YDRPlayerStatus.BAO_ZI:
                        global::ProtoBuf.ProtoWriter.WriteInt32(4, dest);
                        break;
                    default:
                        global::ProtoBuf.ProtoWriter.ThrowEnumException(dest, x);
                        break;
                }
                ;
            }
            global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
        }

        /// <summary>
        /// Reads uid and status for one player. The status number is mapped back through the switch
        /// below, so an unknown number fails the read instead of storing a raw value.
        /// </summary>
        private static Network.Message.YDRPlayerGameStatus Read(Network.Message.YDRPlayerGameStatus instance, global::ProtoBuf.ProtoReader source)
        {
            // The status is declared outside the loop and set only by the switch. For an unknown
            // number, ThrowEnumException raises the exception before instance.status is assigned.
            Network.Message.YDRPlayerStatus status = default;
            int num;
            while ((num = source.ReadFieldHeader()) > 0)
            {
                int val;
                if (num == 1)
                {
                    if (instance == null)
                    {
                        global::ProtoBuf.ProtoReader.NoteObject(instance = new Network.Message.YDRPlayerGameStatus(), source);
                    }
                    val = source.ReadInt32();
                    instance.uid = val;
                    continue;
                }
                if (num == 2)
                {
                    if (instance == null)
                    {
                        global::ProtoBuf.ProtoReader.NoteObject(instance = new Network.Message.YDRPlayerGameStatus(), source);
                    }
                    val = source.ReadInt32();
                    // The comparison uses the members' declared values, which must be 1 to 4 in
                    // this order for the writer's literals to round-trip.
                    switch (val)
                    {
                        case (int)Network.Message.YDRPlayerStatus.READY_ING:
                            status = Network.Message.YDRPlayerStatus.READY_ING;
                            break;
                        case (int)Network.Message.YDRPlayerStatus.READY_OK:
                            status = Network.Message.YDRPlayerStatus.READY_OK;
                            break;
                        case (int)Network.Message.YDRPlayerStatus.XIA_Ke:
                            status = Network.Message.YDRPlayerStatus.XIA_Ke;
                            break;
                        case (int)Network.Message.YDRPlayerStatus.BAO_ZI:
                            status = Network.Message.YDRPlayerStatus.BAO_ZI;
                            break;
                        default:
                            source.ThrowEnumException(typeof(Network.Message.YDRPlayerStatus), val);
                            break;
                    }
                    ;
                    instance.status = status;
                    continue;
                }
                if (instance == null)
                {
                    global::ProtoBuf.ProtoReader.NoteObject(instance = new Network.Message.YDRPlayerGameStatus(), source);
                }
                source.AppendExtensionData(instance);
            }
            if (instance == null)
            {
                global::ProtoBuf.ProtoReader.NoteObject(instance = new Network.Message.YDRPlayerGameStatus(), source);
            }
            return instance;
        }

        /// <summary>
        /// Writes uid in field 1 and an optional card in field 2 as a length-prefixed sub-item
        /// (header 0x12), then extension data.
        /// </summary>
        private static void Write(Network.Message.YDRPlayerOperableCard instance, global::ProtoBuf.ProtoWriter dest)
        {
            var actualType = instance.GetType();
            if (actualType != typeof(Network.Message.YDRPlayerOperableCard))
                global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(Network.Message.YDRPlayerOperableCard), actualType);
            {
                int val;
                val = instance.uid;
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
                global::ProtoBuf.ProtoWriter.WriteInt32(val, dest);
                {
                    Network.Message.YDRLongCardInfo obj;
                    // A null operableCard is skipped entirely, the same optional-field rule as the
                    // out-card request, so a receiver merging into an existing object keeps its
                    // old card.
                    if ((obj = instance.operableCard) != null)
                    {
                        global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
                        var tok = global::ProtoBuf.ProtoWriter.StartSubItem(obj, dest);
                        Write(obj, dest);
                        global::ProtoBuf.ProtoWriter.EndSubItem(tok, dest);
                    }
                }
            }
            global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
        }

        /// <summary>
        /// Reads uid and the optional operable card. The card is merged into any existing one
        /// through the nested card Read, and unknown fields become extension data.
        /// </summary>
        private static Network.Message.YDRPlayerOperableCard Read(Network.Message.YDRPlayerOperableCard instance, global::ProtoBuf.ProtoReader source)
        {
            int num;
            while ((num = source.ReadFieldHeader()) > 0)
            {
                int val;
                if (num == 1)
                {
                    if (instance == null)
                    {
                        global::ProtoBuf.ProtoReader.NoteObject(instance = new Network.Message.YDRPlayerOperableCard(), source);
                    }
                    val = source.ReadInt32();
                    instance.uid = val;
                    continue;
                }
                if (num == 2)
                {
                    if (instance == null)
                    {
                        global::ProtoBuf.ProtoReader.NoteObject(instance = new Network.Message.YDRPlayerOperableCard(), source);
                    }
                    // The sub-item bracket confines the nested card Read to the length-prefixed
                    // block of field 2. EndSubItem then checks that the block was consumed and
                    // returns to the outer message.
                    global::ProtoBuf.SubItemToken tok = global::ProtoBuf.ProtoReader.StartSubItem(source);
                    var obj = Read(instance.operableCard, source);
                    global::ProtoBuf.ProtoReader.EndSubItem(tok, source);
                    {
                        if (obj != null)
                        {
                            instance.operableCard = obj;
                        }
                    }
                    continue;
                }
                if (instance == null)
                {
                    global::ProtoBuf.ProtoReader.NoteObject(instance = new Network.Message.YDRPlayerOperableCard(), source);
                }
                source.AppendExtensionData(instance);
            }
            if (instance == null)
            {
                global::ProtoBuf.ProtoReader.NoteObject(instance = new Network.Message.YDRPlayerOperableCard(), source);
            }
            return instance;
        }

        /// <summary>
        /// Writes one player's scene data as uid in field 1, then four repeated groups in field
        /// order: ydrPengList 2, ydrShaList 3, ydrTuHuoList 4 and ydrChiList 5. Each group keeps
        /// its list order, and a null or empty list adds no bytes.
        /// </summary>
        private static void Write(Network.Message.YDRPlayerScenesInfo instance, global::ProtoBuf.ProtoWriter dest)
        {
            var actualType = instance.GetType();
            if (actualType != typeof(Network.Message.YDRPlayerScenesInfo))
                global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(Network.Message.YDRPlayerScenesInfo), actualType);
            {
                int val;
                val = instance.uid;
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
                global::ProtoBuf.ProtoWriter.WriteInt32(val, dest);
                {
                    System.Collections.Generic.List<Network.Message.YDRLongCardInfo> lst;
                    if ((lst = instance.ydrPengList) != null)
                    {
                        var pengCards = lst;
                        // Each peng card becomes its own field-2 entry with header 0x12 and its
                        // own length prefix. Elements must be non-null, because the nested card
                        // Write calls GetType on them.
                        foreach (var val_1 in pengCards)
                        {
                            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
                            var tok = global::ProtoBuf.ProtoWriter.StartSubItem(val_1, dest);
                            Write(val_1, dest);
                            global::ProtoBuf.ProtoWriter.EndSubItem(tok, dest);
                        }
                    }
                }
                {
                    System.Collections.Generic.List<Network.Message.YDRLongCardInfo> lst_1;
                    if ((lst_1 = instance.ydrShaList) != null)
                    {
                        var shaCards = lst_1;
                        // The sha cards follow the same per-element framing as field 3, with
                        // header 0x1A, written after all field-2 entries.
                        foreach (var val_2 in shaCards)
                        {
                            global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, dest);
                            var tok_1 = global::ProtoBuf.ProtoWriter.StartSubItem(val_2, dest);
                            Write(val_2, dest);
                            global::ProtoBuf.ProtoWriter.EndSubItem(tok_1, dest);
                        }
                    }
                }
                {
                    System.Collections.Generic.List<Network.Message.YDRLongCardInfo> lst_2;
                    if ((lst_2 = instance.ydrTuHuoList) != null)
                    {
                        var tuHuoCards = lst_2;
                        // The tu-huo cards use field 4, with header 0x22, again one
                        // length-prefixed sub-item per card in list order.
                        foreach (var val_3 in tuHuoCards)
                        {
                            global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.String, dest);
                            var tok_2 = global::ProtoBuf.ProtoWriter.StartSubItem(val_3, dest);
                            Write(val_3, dest);
                            global::ProtoBuf.ProtoWriter.EndSubItem(tok_2, dest);
                        }
                    }
                }
                {
                    System.Collections.Generic.List<Network.Message.YDRPlayerChiCardsInfo> lst_3;
                    if ((lst_3 = instance.ydrChiList) != null)
                    {
                        var chiCards = lst_3;
                        // Chi entries are whole YDRPlayerChiCardsInfo messages, each with its own
                        // repeated card list. That gives two levels of length-prefixed blocks:
                        // field 5 (header 0x2A) around each chi group, and field 1 around each
                        // card inside it.
                        foreach (var val_4 in chiCards)
                        {
                            global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.String, dest);
                            var tok_3 = global::ProtoBuf.ProtoWriter.StartSubItem(val_4, dest);
                            Write(val_4, dest);
                            global::ProtoBuf.ProtoWriter.EndSubItem(tok_3, dest);
                        }
                    }
                }
            }
            // Unknown fields stored on this instance are appended after all known groups, so they
            // follow field 5 on the wire.
            global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
        }
    }

}
