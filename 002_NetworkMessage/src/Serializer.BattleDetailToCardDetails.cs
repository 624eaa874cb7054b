/*
 * Hand-written protobuf-net serialization for a few network message types: each type gets a static
 * Write that emits its fields to a ProtoWriter and a static Read that fills an instance from a
 * ProtoReader. Write emits fields in field-number order. Integer and boolean fields are always
 * written, null strings, messages and lists are skipped, and nested messages go inside a sub-item
 * token pair. Read loops over field headers until the message ends and creates the instance when
 * it first needs it. Unknown field numbers are kept as extension data, which Write appends again
 * at the end. The CommandID overload writes an enum as a number after checking it against a fixed
 * list of values.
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
        /// Serializes a BattleDetailVo into the current message as fields 1 to 5 and then any
        /// retained unknown fields. The nested CardDetailsInfo is handed to the CardDetailsInfo
        /// overload further down, so a change to that type's layout changes this message's bytes
        /// too.
        /// </summary>
        static void Write(global::Network.Message.BattleDetailVo obj, ProtoWriter writer)
        {
            // Only the exact type is accepted, because this method knows only this type's fields.
            // An instance of a derived class would lose its extra members, so it is rejected
            // through ThrowUnexpectedSubtype before anything is written.
            if (((object)obj).GetType() != typeof(global::Network.Message.BattleDetailVo))
                ThrowUnexpectedSubtype(typeof(global::Network.Message.BattleDetailVo), ((object)obj).GetType());
            int t_uid = obj.uid;
            // The uid is written even when it is zero, so field 1 is always present. By protobuf
            // encoding a uid of 0 becomes the header byte 0x08 (field 1, varint) followed by the
            // byte 0x00.
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            ProtoWriter.WriteInt32(t_uid, writer);
            string t_name = obj.name;
            // A null name leaves field 2 out entirely, and Read then leaves the target's name as
            // it was. An empty string is still written, as a length-delimited field with length 0.
            if (t_name != null)
            {
                ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
                ProtoWriter.WriteString(t_name, writer);
            }
            string t_headUrl = obj.headUrl;
            if (t_headUrl != null)
            {
                ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
                ProtoWriter.WriteString(t_headUrl, writer);
            }
            // Like uid, money is written unconditionally as a varint. A negative value passed to
            // WriteInt32 takes the full ten-byte varint form under standard protobuf encoding.
            int t_money = obj.money;
            ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
            ProtoWriter.WriteInt32(t_money, writer);
            global::Network.Message.CardDetailsInfo t_cardDetailsInfo = obj.cardDetailsInfo;
            if (t_cardDetailsInfo != null)
            {
                // Field 5 uses the length-delimited wire type because the nested message's bytes
                // are framed by a length. StartSubItem and EndSubItem bracket the nested Write so
                // its length can be recorded. The token must be closed in the same order it was
                // opened, or the framing of the outer message breaks.
                ProtoWriter.WriteFieldHeader(5, WireType.String, writer);
                SubItemToken token = ProtoWriter.StartSubItem(t_cardDetailsInfo, writer);
                Write(t_cardDetailsInfo, writer);
                ProtoWriter.EndSubItem(token, writer);
            }
            // Re-emits any fields that Read could not map and stored on the object, so unknown
            // data received from the other side survives a read-then-write round trip. It comes
            // last, after all known fields.
            ProtoWriter.AppendExtensionData((IExtensible)obj, writer);
        }
        /// <summary>
        /// Deserializes a BattleDetailVo. obj may be null, in which case an instance is created
        /// lazily, or an existing instance whose fields are overwritten by those present in the
        /// stream. Fields absent from the stream keep their current values. The result is never
        /// null.
        /// </summary>
        static global::Network.Message.BattleDetailVo Read(global::Network.Message.BattleDetailVo obj, ProtoReader reader)
        {
            int num;
            // ReadFieldHeader returns 0 at the end of the current message or sub-item, which ends
            // the loop. Each loop pass handles exactly one field occurrence.
            while ((num = reader.ReadFieldHeader()) > 0)
            {
                // The local t_uid also carries field 4's value, money, since both are plain Int32
                // reads.
                int t_uid;
                switch (num)
                {
                    // Any field number other than 1 to 5 lands here. Rather than being dropped,
                    // its raw data is attached to the object so the Write call at the end of the
                    // round trip can append it again.
                    default:
                        // Every branch creates the object on first use and registers it with the
                        // reader through NoteObject before touching it. This keeps the instance
                        // the reader tracks the same one that is returned.
                        if (obj == null)
                            ProtoReader.NoteObject(obj = new global::Network.Message.BattleDetailVo(), reader);
                        reader.AppendExtensionData((IExtensible)obj);
                        break;
                    case 1:
                        if (obj == null)
                            ProtoReader.NoteObject(obj = new global::Network.Message.BattleDetailVo(), reader);
                        // If field 1 appears more than once, each read overwrites obj.uid, so the
                        // last occurrence wins, as protobuf's merge rule expects for scalar
                        // fields.
                        t_uid = reader.ReadInt32();
                        obj.uid = t_uid;
                        break;
                    case 2:
                        if (obj == null)
                            ProtoReader.NoteObject(obj = new global::Network.Message.BattleDetailVo(), reader);
                        string t_name = reader.ReadString();
                        // The null check means a string read never clears an existing name; only a
                        // non-null result replaces it.
                        if (t_name != null)
                            obj.name = t_name;
                        break;
                    case 3:
                        if (obj == null)
                            ProtoReader.NoteObject(obj = new global::Network.Message.BattleDetailVo(), reader);
                        string t_headUrl = reader.ReadString();
                        if (t_headUrl != null)
                            obj.headUrl = t_headUrl;
                        break;
                    case 4:
                        if (obj == null)
                            ProtoReader.NoteObject(obj = new global::Network.Message.BattleDetailVo(), reader);
                        t_uid = reader.ReadInt32();
                        obj.money = t_uid;
                        break;
                    case 5:
                        {
                            if (obj == null)
                                ProtoReader.NoteObject(obj = new global::Network.Message.BattleDetailVo(), reader);
                            // The existing nested value is passed into Read so the incoming
                            // sub-message merges into it rather than replacing it wholesale. When
                            // it is null, the nested Read creates a fresh CardDetailsInfo.
                            global::Network.Message.CardDetailsInfo current = obj.cardDetailsInfo;
                            // StartSubItem reads the length prefix and limits the nested Read to
                            // that many bytes. EndSubItem then checks the end was reached and
                            // restores the outer message's limit, so the outer loop resumes at the
                            // next field of BattleDetailVo.
                            SubItemToken token = ProtoReader.StartSubItem(reader);
                            global::Network.Message.CardDetailsInfo readInfo = Read(current, reader);
                            ProtoReader.EndSubItem(token, reader);
                            global::Network.Message.CardDetailsInfo t_cardDetailsInfo = readInfo;
                            if (t_cardDetailsInfo != null)
                                obj.cardDetailsInfo = t_cardDetailsInfo;
                            break;
                        }
                }
            }
            // A message with no fields at all, such as a zero-length sub-item, never enters the
            // loop. This still produces a default BattleDetailVo, so callers never receive null.
            if (obj == null)
                ProtoReader.NoteObject(obj = new global::Network.Message.BattleDetailVo(), reader);
            return obj;
        }
        /// <summary>
        /// Writes BindGameAccountNotify as a single boolean field 1 followed by retained unknown
        /// fields. The flag is written even when false, so field 1 always appears: false encodes as
        /// header 0x08 and value 0x00.
        /// </summary>
        static void Write(global::Network.Message.BindGameAccountNotify obj, ProtoWriter writer)
        {
            if (((object)obj).GetType() != typeof(global::Network.Message.BindGameAccountNotify))
                ThrowUnexpectedSubtype(typeof(global::Network.Message.BindGameAccountNotify), ((object)obj).GetType());
            bool t_bind = obj.bind;
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            ProtoWriter.WriteBoolean(t_bind, writer);
            ProtoWriter.AppendExtensionData((IExtensible)obj, writer);
        }
        static global::Network.Message.BindGameAccountNotify Read(global::Network.Message.BindGameAccountNotify obj, ProtoReader reader)
        {
            int num;
            // Same field loop as the other Read methods. Field 1 sets the flag, every other number
            // is kept as extension data, and a later field 1 overrides an earlier one.
            while ((num = reader.ReadFieldHeader()) > 0)
            {
                switch (num)
                {
                    case 1:
                        if (obj == null)
                            ProtoReader.NoteObject(obj = new global::Network.Message.BindGameAccountNotify(), reader);
                        // ReadBoolean decodes the varint, and protobuf treats any non-zero varint
                        // as true.
                        bool t_bind = reader.ReadBoolean();
                        obj.bind = t_bind;
                        break;
                    default:
                        if (obj == null)
                            ProtoReader.NoteObject(obj = new global::Network.Message.BindGameAccountNotify(), reader);
                        reader.AppendExtensionData((IExtensible)obj);
                        break;
                }
            }
            // An empty message yields a new instance with the type's default flag value, because
            // the loop body never ran.
            if (obj == null)
                ProtoReader.NoteObject(obj = new global::Network.Message.BindGameAccountNotify(), reader);
            return obj;
        }
        /// <summary>
        /// Writes BuyGoodsAnswer as one always-present Int32 field 1 holding result, then any
        /// retained unknown fields. A result of 0 is still emitted.
        /// </summary>
        static void Write(global::Network.Message.BuyGoodsAnswer obj, ProtoWriter writer)
        {
            if (((object)obj).GetType() != typeof(global::Network.Message.BuyGoodsAnswer))
                ThrowUnexpectedSubtype(typeof(global::Network.Message.BuyGoodsAnswer), ((object)obj).GetType());
            int t_result = obj.result;
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            ProtoWriter.WriteInt32(t_result, writer);
            ProtoWriter.AppendExtensionData((IExtensible)obj, writer);
        }
        static global::Network.Message.BuyGoodsAnswer Read(global::Network.Message.BuyGoodsAnswer obj, ProtoReader reader)
        {
            int num;
            while ((num = reader.ReadFieldHeader()) > 0)
            {
                switch (num)
                {
                    // The case order in the switch has no effect; dispatch is by field number.
                    // Here case 1 is listed before default, while other Read methods list default
                    // first.
                    case 1:
                        if (obj == null)
                            ProtoReader.NoteObject(obj = new global::Network.Message.BuyGoodsAnswer(), reader);
                        // The varint is read as a 32-bit signed value and stored directly, with no
                        // range check on result.
                        int t_result = reader.ReadInt32();
                        obj.result = t_result;
                        break;
                    default:
                        if (obj == null)
                            ProtoReader.NoteObject(obj = new global::Network.Message.BuyGoodsAnswer(), reader);
                        reader.AppendExtensionData((IExtensible)obj);
                        break;
                }
            }
            // Guarantees a non-null return even when the answer carried no fields.
            if (obj == null)
                ProtoReader.NoteObject(obj = new global::Network.Message.BuyGoodsAnswer(), reader);
            return obj;
        }
        /// <summary>
        /// Writes BuyGoodsRequest: code as length-delimited field 1 only when non-null, then count
        /// as varint field 2 unconditionally. A request with a null code and a count of 0 encodes
        /// as just the bytes 0x10 0x00.
        /// </summary>
        static void Write(global::Network.Message.BuyGoodsRequest obj, ProtoWriter writer)
        {
            if (((object)obj).GetType() != typeof(global::Network.Message.BuyGoodsRequest))
                ThrowUnexpectedSubtype(typeof(global::Network.Message.BuyGoodsRequest), ((object)obj).GetType());
            string t_code = obj.code;
            if (t_code != null)
            {
                ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
                ProtoWriter.WriteString(t_code, writer);
            }
            int t_count = obj.count;
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
            ProtoWriter.WriteInt32(t_count, writer);
            ProtoWriter.AppendExtensionData((IExtensible)obj, writer);
        }
        /// <summary>
        /// Reads BuyGoodsRequest fields in whatever order they arrive in the stream. Fields 1 and 2
        /// may appear in either order, and unknown numbers go to extension data.
        /// </summary>
        static global::Network.Message.BuyGoodsRequest Read(global::Network.Message.BuyGoodsRequest obj, ProtoReader reader)
        {
            int num;
            while ((num = reader.ReadFieldHeader()) > 0)
            {
                switch (num)
                {
                    default:
                        if (obj == null)
                            ProtoReader.NoteObject(obj = new global::Network.Message.BuyGoodsRequest(), reader);
                        reader.AppendExtensionData((IExtensible)obj);
                        break;
                    case 1:
                        if (obj == null)
                            ProtoReader.NoteObject(obj = new global::Network.Message.BuyGoodsRequest(), reader);
                        string t_code = reader.ReadString();
                        // A null string result leaves any code already set on a passed-in instance
                        // unchanged.
                        if (t_code != null)
                            obj.code = t_code;
                        break;
                    case 2:
                        if (obj == null)
                            ProtoReader.NoteObject(obj = new global::Network.Message.BuyGoodsRequest(), reader);
                        // Count is stored exactly as received; this method does not check it for
                        // negative or zero values.
                        int t_count = reader.ReadInt32();
                        obj.count = t_count;
                        break;
                }
            }
            if (obj == null)
                ProtoReader.NoteObject(obj = new global::Network.Message.BuyGoodsRequest(), reader);
            return obj;
        }
        /// <summary>
        /// Writes CardDetailsInfo as six repeated message fields numbered 1 to 6, one per
        /// MJCardInfo list. Each element becomes its own field occurrence with its own length
        /// prefix, so the field is not packed. For example, a holdsCardList of three cards produces
        /// three separate field-1 entries before any field-2 entries. A null list and an empty list
        /// both produce no bytes.
        /// </summary>
        static void Write(global::Network.Message.CardDetailsInfo obj, ProtoWriter writer)
        {
            if (((object)obj).GetType() != typeof(global::Network.Message.CardDetailsInfo))
                ThrowUnexpectedSubtype(typeof(global::Network.Message.CardDetailsInfo), ((object)obj).GetType());
            List<global::Network.Message.MJCardInfo> a_holdsCardList = obj.holdsCardList;
            if (a_holdsCardList != null)
                foreach (global::Network.Message.MJCardInfo t_holdsCardList in a_holdsCardList)
                {
                    // The header is written once per element inside the loop. Repeated message
                    // fields need a header and a length prefix for every element.
                    ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
                    SubItemToken token = ProtoWriter.StartSubItem(t_holdsCardList, writer);
                    // Each card's body is produced by the MJCardInfo overload of Write, between
                    // this element's sub-item tokens.
                    Write(t_holdsCardList, writer);
                    ProtoWriter.EndSubItem(token, writer);
                }
            List<global::Network.Message.MJCardInfo> a_pengCardList = obj.pengCardList;
            if (a_pengCardList != null)
                foreach (global::Network.Message.MJCardInfo t_pengCardList in a_pengCardList)
                {
                    // Same pattern as the field-1 loop, with field number 2; only the field number
                    // and source list differ between these six blocks.
                    ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
                    SubItemToken token2 = ProtoWriter.StartSubItem(t_pengCardList, writer);
                    Write(t_pengCardList, writer);
                    ProtoWriter.EndSubItem(token2, writer);
                }
            List<global::Network.Message.MJCardInfo> a_anGangCardList = obj.anGangCardList;
            if (a_anGangCardList != null)
                foreach (global::Network.Message.MJCardInfo t_anGangCardList in a_anGangCardList)
                {
                    ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
                    SubItemToken token3 = ProtoWriter.StartSubItem(t_anGangCardList, writer);
                    Write(t_anGangCardList, writer);
                    ProtoWriter.EndSubItem(token3, writer);
                }
            List<global::Network.Message.MJCardInfo> a_mingGangCardList = obj.mingGangCardList;
            if (a_mingGangCardList != null)
                foreach (global::Network.Message.MJCardInfo t_mingGangCardList in a_mingGangCardList)
                {
                    ProtoWriter.WriteFieldHeader(4, WireType.String, writer);
                    SubItemToken token4 = ProtoWriter.StartSubItem(t_mingGangCardList, writer);
                    Write(t_mingGangCardList, writer);
                    ProtoWriter.EndSubItem(token4, writer);
                }
            List<global::Network.Message.MJCardInfo> a_baGangCardList = obj.baGangCardList;
            if (a_baGangCardList != null)
                foreach (global::Network.Message.MJCardInfo t_baGangCardList in a_baGangCardList)
                {
                    // Field 5 comes from baGangCardList. The field numbers follow the order in
                    // which the lists are written here, and Read's case labels must use the same
                    // numbers.
                    ProtoWriter.WriteFieldHeader(5, WireType.String, writer);
                    SubItemToken token5 = ProtoWriter.StartSubItem(t_baGangCardList, writer);
                    Write(t_baGangCardList, writer);
                    ProtoWriter.EndSubItem(token5, writer);
                }
            List<global::Network.Message.MJCardInfo> a_huCardList = obj.huCardList;
            if (a_huCardList != null)
                foreach (global::Network.Message.MJCardInfo t_huCardList in a_huCardList)
                {
                    // Last repeated field, number 6. It is followed only by the extension data.
                    ProtoWriter.WriteFieldHeader(6, WireType.String, writer);
                    SubItemToken token6 = ProtoWriter.StartSubItem(t_huCardList, writer);
                    Write(t_huCardList, writer);
                    ProtoWriter.EndSubItem(token6, writer);
                }
            // Unknown fields come after all six lists, so a reader that knows these six fields
            // still sees them in numeric order first.
            ProtoWriter.AppendExtensionData((IExtensible)obj, writer);
        }
        /// <summary>
        /// Deserializes CardDetailsInfo. Each of fields 1 to 6 appends MJCardInfo items to the
        /// matching list on the instance. When a list already holds items, incoming ones are
        /// appended after them rather than replacing them.
        /// </summary>
        static global::Network.Message.CardDetailsInfo Read(global::Network.Message.CardDetailsInfo obj, ProtoReader reader)
        {
            int num;
            while ((num = reader.ReadFieldHeader()) > 0)
            {
                // The single local named t_holdsCardList is reused as scratch for whichever of the
                // six lists the current case handles, not only holdsCardList.
                List<global::Network.Message.MJCardInfo> t_holdsCardList;
                switch (num)
                {
                    default:
                        if (obj == null)
                            ProtoReader.NoteObject(obj = new global::Network.Message.CardDetailsInfo(), reader);
                        reader.AppendExtensionData((IExtensible)obj);
                        break;
                    case 1:
                        {
                            if (obj == null)
                                ProtoReader.NoteObject(obj = new global::Network.Message.CardDetailsInfo(), reader);
                            // The list is taken from the instance so that items read here are
                            // appended to what it already holds.
                            t_holdsCardList = obj.holdsCardList;
                            if (t_holdsCardList == null)
                                t_holdsCardList = new List<global::Network.Message.MJCardInfo>();
                            // The field number is remembered so the do/while can take several
                            // consecutive occurrences of the same field in one pass.
                            // TryReadFieldHeader consumes the next header only when it matches
                            // this number. Otherwise it leaves the header for the outer loop. For
                            // headers arriving as 1, 1, 2, this loop reads two cards and then the
                            // outer switch handles field 2.
                            int field_one = reader.FieldNumber;
                            do
                            {
                                List<global::Network.Message.MJCardInfo> list = t_holdsCardList;
                                // Each element has its own length prefix, so every iteration opens
                                // and closes its own sub-item token around a single card.
                                SubItemToken token = ProtoReader.StartSubItem(reader);
                                // Passing null makes each element a fresh MJCardInfo, so elements
                                // are never merged into one another or into existing list items.
                                global::Network.Message.MJCardInfo item_one = Read((global::Network.Message.MJCardInfo)null, reader);
                                ProtoReader.EndSubItem(token, reader);
                                // Items are added in stream order, so list order matches the order
                                // in which they were sent.
                                list.Add(item_one);
                            }
                            while (reader.TryReadFieldHeader(field_one));
                            break;
                        }
                    case 2:
                        {
                            if (obj == null)
                                ProtoReader.NoteObject(obj = new global::Network.Message.CardDetailsInfo(), reader);
                            t_holdsCardList = obj.pengCardList;
                            if (t_holdsCardList == null)
                                t_holdsCardList = new List<global::Network.Message.MJCardInfo>();
                            // If field 2 occurrences are split by other fields, for example
                            // headers 2, 1, 2, this case runs twice and both batches are appended
                            // to the same pengCardList.
                            int field_two = reader.FieldNumber;
                            do
                            {
                                List<global::Network.Message.MJCardInfo> list = t_holdsCardList;
                                SubItemToken token2 = ProtoReader.StartSubItem(reader);
                                global::Network.Message.MJCardInfo item_two = Read((global::Network.Message.MJCardInfo)null, reader);
                                ProtoReader.EndSubItem(token2, reader);
                                list.Add(item_two);
                            }
                            while (reader.TryReadFieldHeader(field_two));
                            break;
                        }
                    case 3:
                        {
                            if (obj == null)
                                ProtoReader.NoteObject(obj = new global::Network.Message.CardDetailsInfo(), reader);
                            t_holdsCardList = obj.anGangCardList;
                            if (t_holdsCardList == null)
                                t_holdsCardList = new List<global::Network.Message.MJCardInfo>();
                            // The do/while runs at least once because the outer loop has already
                            // consumed the first field-3 header before entering this case.
                            int field_three = reader.FieldNumber;
                            do
                            {
                                List<global::Network.Message.MJCardInfo> list = t_holdsCardList;
                                SubItemToken token3 = ProtoReader.StartSubItem(reader);
                                global::Network.Message.MJCardInfo item_three = Read((global::Network.Message.MJCardInfo)null, reader);
                                ProtoReader.EndSubItem(token3, reader);
                                list.Add(item_three);
                            }
                            while (reader.TryReadFieldHeader(field_three));
                            break;
                        }
                    case 4:
                        {
                            if (obj == null)
                                ProtoReader.NoteObject(obj = new global::Network.Message.CardDetailsInfo(), reader);
                            t_holdsCardList = obj.mingGangCardList;
                            if (t_holdsCardList == null)
                                t_holdsCardList = new List<global::Network.Message.MJCardInfo>();
                            // Field 4 feeds mingGangCardList using the same consecutive-occurrence
                            // loop as the cases above.
                            int field_four = reader.FieldNumber;
                            do
                            {
                                List<global::Network.Message.MJCardInfo> list = t_holdsCardList;
                                SubItemToken token4 = ProtoReader.StartSubItem(reader);
                                global::Network.Message.MJCardInfo item_four = Read((global::Network.Message.MJCardInfo)null, reader);
                                ProtoReader.EndSubItem(token4, reader);
                                list.Add(item_four);
                            }
                            while (reader.TryReadFieldHeader(field_four));
                            break;
                        }
                    case 5:
                        {
                            if (obj == null)
                                ProtoReader.NoteObject(obj = new global::Network.Message.CardDetailsInfo(), reader);
                            t_holdsCardList = obj.baGangCardList;
                            if (t_holdsCardList == null)
                                t_holdsCardList = new List<global::Network.Message.MJCardInfo>();
                            // Field 5 feeds baGangCardList, matching the number Write uses for
                            // that list.
                            int field_five = reader.FieldNumber;
                            do
                            {
                                List<global::Network.Message.MJCardInfo> list = t_holdsCardList;
                                SubItemToken token5 = ProtoReader.StartSubItem(reader);
                                global::Network.Message.MJCardInfo item_five = Read((global::Network.Message.MJCardInfo)null, reader);
                                ProtoReader.EndSubItem(token5, reader);
                                list.Add(item_five);
                            }
                            while (reader.TryReadFieldHeader(field_five));
                            break;
                        }
                    case 6:
                        {
                            if (obj == null)
                                ProtoReader.NoteObject(obj = new global::Network.Message.CardDetailsInfo(), reader);
                            t_holdsCardList = obj.huCardList;
                            if (t_holdsCardList == null)
                                t_holdsCardList = new List<global::Network.Message.MJCardInfo>();
                            // Field 6 feeds huCardList, the last repeated field Write emits.
                            int field_six = reader.FieldNumber;
                            do
                            {
                                List<global::Network.Message.MJCardInfo> list = t_holdsCardList;
                                SubItemToken token6 = ProtoReader.StartSubItem(reader);
                                global::Network.Message.MJCardInfo item_six = Read((global::Network.Message.MJCardInfo)null, reader);
                                ProtoReader.EndSubItem(token6, reader);
                                list.Add(item_six);
                            }
                            while (reader.TryReadFieldHeader(field_six));
                            break;
                        }
                }
            }
            // A CardDetailsInfo with no fields, such as a zero-length field 5 inside
            // BattleDetailVo, still comes back as a new empty instance.
            if (obj == null)
                ProtoReader.NoteObject(obj = new global::Network.Message.CardDetailsInfo(), reader);
            return obj;
        }
        /// <summary>
        /// Writes a CommandID as field 1 with the varint wire type, followed by its integer value.
        /// The value is written only when it matches one of the values checked below. Any other
        /// value, including one that is a valid integer cast to CommandID, ends in
        /// ThrowEnumException. The field header has already been written by the time that check
        /// fails.
        /// </summary>
        static void Write(CommandID obj, ProtoWriter writer)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            // Each branch compares against one listed value and writes that same number. The chain
            // therefore works as an allow-list rather than a conversion, and the output always
            // equals the enum's numeric value.
            if (obj == (CommandID)1)
            {
                // For a value of 1 the output is the header byte 0x08 followed by 0x01, by
                // standard varint encoding.
                ProtoWriter.WriteInt32(1, writer);
            }
            else if (obj == (CommandID)2)
            {
                ProtoWriter.WriteInt32(2, writer);
            }
            else if (obj == (CommandID)3)
            {
                ProtoWriter.WriteInt32(3, writer);
            }
            else if (obj == (CommandID)4)
            {
                ProtoWriter.WriteInt32(4, writer);
            }
            else if (obj == (CommandID)5)
            {
                ProtoWriter.WriteInt32(5, writer);
            }
            else if (obj == (CommandID)6)
            {
                ProtoWriter.WriteInt32(6, writer);
            }
            else if (obj == (CommandID)7)
            {
                ProtoWriter.WriteInt32(7, writer);
            }
            else if (obj == (CommandID)8)
            {
                ProtoWriter.WriteInt32(8, writer);
            }
            else if (obj == (CommandID)9)
            {
                ProtoWriter.WriteInt32(9, writer);
            }
            else if (obj == (CommandID)256)
            {
                ProtoWriter.WriteInt32(256, writer);
            }
            else if (obj == (CommandID)257)
            {
                ProtoWriter.WriteInt32(257, writer);
            }
            else if (obj == (CommandID)258)
            {
                ProtoWriter.WriteInt32(258, writer);
            }
            else if (obj == (CommandID)259)
            {
                ProtoWriter.WriteInt32(259, writer);
            }
            else if (obj == (CommandID)260)
            {
                ProtoWriter.WriteInt32(260, writer);
            }
            else if (obj == (CommandID)261)
            {
                ProtoWriter.WriteInt32(261, writer);
            }
            else if (obj == (CommandID)262)
            {
                ProtoWriter.WriteInt32(262, writer);
            }
            else if (obj == (CommandID)263)
            {
                ProtoWriter.WriteInt32(263, writer);
            }
            else if (obj == (CommandID)264)
            {
                ProtoWriter.WriteInt32(264, writer);
            }
            else if (obj == (CommandID)265)
            {
                ProtoWriter.WriteInt32(265, writer);
            }
            else if (obj == (CommandID)266)
            {
                ProtoWriter.WriteInt32(266, writer);
            }
            else if (obj == (CommandID)269)
            {
                ProtoWriter.WriteInt32(269, writer);
            }
            else if (obj == (CommandID)270)
            {
                ProtoWriter.WriteInt32(270, writer);
            }
            else if (obj == (CommandID)272)
            {
                ProtoWriter.WriteInt32(272, writer);
            }
            else if (obj == (CommandID)273)
            {
                ProtoWriter.WriteInt32(273, writer);
            }
            else if (obj == (CommandID)274)
            {
                ProtoWriter.WriteInt32(274, writer);
            }
            else if (obj == (CommandID)275)
            {
                ProtoWriter.WriteInt32(275, writer);
            }
            else if (obj == (CommandID)276)
            {
                ProtoWriter.WriteInt32(276, writer);
            }
            else if (obj == (CommandID)277)
            {
                ProtoWriter.WriteInt32(277, writer);
            }
            else if (obj == (CommandID)278)
            {
                ProtoWriter.WriteInt32(278, writer);
            }
            else if (obj == (CommandID)279)
            {
                ProtoWriter.WriteInt32(279, writer);
            }
            else if (obj == (CommandID)280)
            {
                ProtoWriter.WriteInt32(280, writer);
            }
            else if (obj == (CommandID)281)
            {
                ProtoWriter.WriteInt32(281, writer);
            }
            else if (obj == (CommandID)288)
            {
                ProtoWriter.WriteInt32(288, writer);
            }
            else if (obj == (CommandID)289)
            {
                ProtoWriter.WriteInt32(289, writer);
            }
            else if (obj == (CommandID)775)
            {
                ProtoWriter.WriteInt32(775, writer);
            }
            else if (obj == (CommandID)776)
            {
                ProtoWriter.WriteInt32(776, writer);
            }
            else if (obj == (CommandID)290)
            {
                ProtoWriter.WriteInt32(290, writer);
            }
            else if (obj == (CommandID)291)
            {
                ProtoWriter.WriteInt32(291, writer);
            }
            else if (obj == (CommandID)512)
            {
                ProtoWriter.WriteInt32(512, writer);
            }
            else if (obj == (CommandID)513)
            {
                ProtoWriter.WriteInt32(513, writer);
            }
            else
            {
                // 769 to 774 and then 777 to 789 are accepted here; 775 and 776 were already
                // handled earlier in the chain.
                if (obj == (CommandID)769)
                {
                    ProtoWriter.WriteInt32(769, writer);
                    return;
                }
                if (obj == (CommandID)770)
                {
                    ProtoWriter.WriteInt32(770, writer);
                    return;
                }
                if (obj == (CommandID)771)
                {
                    ProtoWriter.WriteInt32(771, writer);
                    return;
                }
                if (obj == (CommandID)772)
                {
                    ProtoWriter.WriteInt32(772, writer);
                    return;
                }
                if (obj == (CommandID)773)
                {
                    ProtoWriter.WriteInt32(773, writer);
                    return;
                }
                if (obj == (CommandID)774)
                {
                    ProtoWriter.WriteInt32(774, writer);
                    return;
                }
                if (obj == (CommandID)777)
                {
                    ProtoWriter.WriteInt32(777, writer);
                    return;
                }
                if (obj == (CommandID)778)
                {
                    ProtoWriter.WriteInt32(778, writer);
                    return;
                }
                if (obj == (CommandID)779)
                {
                    ProtoWriter.WriteInt32(779, writer);
                    return;
                }
                if (obj == (CommandID)780)
                {
                    ProtoWriter.WriteInt32(780, writer);
                    return;
                }
                if (obj == (CommandID)781)
                {
                    ProtoWriter.WriteInt32(781, writer);
                    return;
                }
                if (obj == (CommandID)782)
                {
                    ProtoWriter.WriteInt32(782, writer);
                    return;
                }
                if (obj == (CommandID)783)
                {
                    ProtoWriter.WriteInt32(783, writer);
                    return;
                }
                if (obj == (CommandID)784)
                {
                    ProtoWriter.WriteInt32(784, writer);
                    return;
                }
                if (obj == (CommandID)785)
                {
                    ProtoWriter.WriteInt32(785, writer);
                    return;
                }
                if (obj == (CommandID)786)
                {
                    ProtoWriter.WriteInt32(786, writer);
                    return;
                }
                if (obj == (CommandID)787)
                {
                    ProtoWriter.WriteInt32(787, writer);
                    return;
                }
                if (obj == (CommandID)788)
                {
                    ProtoWriter.WriteInt32(788, writer);
                    return;
                }
                if (obj == (CommandID)789)
                {
                    ProtoWriter.WriteInt32(789, writer);
                    return;
                }
                // A value of 1042 needs two varint bytes, 0x92 0x08, after the header.
                if (obj == (CommandID)1042)
                {
                    ProtoWriter.WriteInt32(1042, writer);
                    return;
                }
                if (obj == (CommandID)1043)
                {
                    ProtoWriter.WriteInt32(1043, writer);
                    return;
                }
                if (obj == (CommandID)1044)
                {
                    ProtoWriter.WriteInt32(1044, writer);
                    return;
                }
                if (obj == (CommandID)1045)
                {
                    ProtoWriter.WriteInt32(1045, writer);
                    return;
                }
                if (obj == (CommandID)1046)
                {
                    ProtoWriter.WriteInt32(1046, writer);
                    return;
                }
                if (obj == (CommandID)1047)
                {
                    ProtoWriter.WriteInt32(1047, writer);
                    return;
                }
                if (obj == (CommandID)1048)
                {
                    ProtoWriter.WriteInt32(1048, writer);
                    return;
                }
                if (obj == (CommandID)1049)
                {
                    ProtoWriter.WriteInt32(1049, writer);
                    return;
                }
                if (obj == (CommandID)1050)
                {
                    ProtoWriter.WriteInt32(1050, writer);
                    return;
                }
                if (obj == (CommandID)1051)
                {
                    ProtoWriter.WriteInt32(1051, writer);
                    return;
                }
                if (obj == (CommandID)1052)
                {
                    ProtoWriter.WriteInt32(1052, writer);
                    return;
                }
                if (obj == (CommandID)1053)
                {
                    ProtoWriter.WriteInt32(1053, writer);
                    return;
                }
                // 1055 has no branch, so it falls through to the exception, while 1054 and 1056
                // are written normally.
                if (obj == (CommandID)1054)
                {
                    ProtoWriter.WriteInt32(1054, writer);
                    return;
                }
                if (obj == (CommandID)1056)
                {
                    ProtoWriter.WriteInt32(1056, writer);
                    return;
                }
                if (obj == (CommandID)1057)
                {
                    ProtoWriter.WriteInt32(1057, writer);
                    return;
                }
                if (obj == (CommandID)1058)
                {
                    ProtoWriter.WriteInt32(1058, writer);
                    return;
                }
                if (obj == (CommandID)1059)
                {
                    ProtoWriter.WriteInt32(1059, writer);
                    return;
                }
                // Reached only when the value matched none of the listed numbers.
                // ThrowEnumException receives the writer and the unmatched value, and the method
                // writes no value for the header already emitted.
                ProtoWriter.ThrowEnumException(writer, obj);
            }
        }
    }
}
