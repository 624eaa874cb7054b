/*
 * Converts a set of mahjong battle-record messages to and from the protobuf wire format, with one
 * Write and one Read overload per message or enum type. Each Write emits fields in ascending
 * field-number order, frames nested messages as length-prefixed sub-items, and finishes by
 * re-emitting any unknown fields the object still holds. Each Read loops over field headers until
 * the current message or sub-item ends, creates the target object on first need, and routes nested
 * headers to the matching Read overload. Unknown field numbers are kept as extension data instead
 * of being dropped, so a Read followed by a Write carries them through unchanged.
 */
#pragma warning disable CS1591, CS0612, NUT1003
using System;
using ProtoBuf;
using ProtoBuf.Meta;

namespace Network.Message {
    public sealed partial class Serializer : TypeModel {
        /// <summary>
        /// Writes an MJActivityNotify as fields 1 to 5, and nests MJCardInfo sub-messages by
        /// calling the MJCardInfo Write overload further down this class.
        /// </summary>
        private static void Write(MJActivityNotify value, ProtoWriter writer) {
            // Only the exact type is accepted; a derived instance goes to ThrowUnexpectedSubtype
            // instead of being written with only the base fields.
            if((object)((object)value).GetType() != (object)typeof(MJActivityNotify)) {
                ThrowUnexpectedSubtype(typeof(MJActivityNotify), ((object)value).GetType());
            }
            // uid and activity are written even when zero, so a zero value still costs bytes; for
            // example uid 7 and activity 2 encode as 0x08 0x07 0x10 0x02, because each header byte
            // is the field number shifted left three bits, OR'd with wire type 0.
            int uid = value.uid;
            ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
            ProtoWriter.WriteInt32(uid, writer);
            int activity = value.activity;
            ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
            ProtoWriter.WriteInt32(activity, writer);
            // A null cardInfo leaves field 3 out entirely; when present it goes out as header 0x1A
            // (field 3, length-delimited).
            global::Network.Message.MJCardInfo cardInfo = value.cardInfo;
            if(cardInfo != null) {
                ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, writer);
                // StartSubItem reserves room for the length prefix and returns a token that
                // EndSubItem needs to back-fill that length, so the nested Write must run between
                // the two calls and the token must not be reused.
                SubItemToken token = ProtoWriter.StartSubItem(((object)cardInfo), writer);
                Write(cardInfo, writer);
                ProtoWriter.EndSubItem(token, writer);
            }
            // A null list writes nothing, which on the wire is the same as an empty list.
            global::System.Collections.Generic.List<global::Network.Message.MJCardInfo> gangCardList = value.gangCardList;
            if(gangCardList != null) {
                global::System.Collections.Generic.List<global::Network.Message.MJCardInfo> list = gangCardList;
                // Each card gets its own field-4 header and length prefix (0x22 per element), so
                // three cards produce three separate field-4 entries instead of one packed block.
                foreach(global::Network.Message.MJCardInfo card in list) {
                    ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.String, writer);
                    SubItemToken token = ProtoWriter.StartSubItem(((object)card), writer);
                    Write(card, writer);
                    ProtoWriter.EndSubItem(token, writer);
                }
            }
            // activityIndex is the one scalar here that is omitted when it is zero, so a reader
            // that sees no field 5 keeps whatever activityIndex the target object already had.
            int activityIndex = value.activityIndex;
            if(activityIndex != 0) {
                ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, writer);
                ProtoWriter.WriteInt32(activityIndex, writer);
            }
            // Re-emits fields that an earlier Read stored because their numbers were unknown,
            // placing them after all known fields.
            ProtoWriter.AppendExtensionData(((global::ProtoBuf.IExtensible)value), writer);
        }
        
        /// <summary>
        /// Fills value when one is passed in, or builds a new MJActivityNotify on the first field,
        /// and always returns a non-null object.
        /// </summary>
        private static global::Network.Message.MJActivityNotify Read(global::Network.Message.MJActivityNotify value, ProtoReader reader) {
            int fieldNumber;
            // ReadFieldHeader returns zero or less when the current message or enclosing sub-item
            // has no more bytes, which ends the loop.
            while((fieldNumber = reader.ReadFieldHeader()) > 0) {
                switch(fieldNumber) {
                    case 1: {
                        // The object is created lazily and registered with NoteObject before any
                        // field is assigned, so an existing instance passed by the caller is
                        // updated in place and never replaced.
                        if((object)value == null) {
                            global::Network.Message.MJActivityNotify created = new global::Network.Message.MJActivityNotify();
                            ProtoReader.NoteObject(((object)created), reader);
                            value = created;
                        }
                        // A repeated field 1 simply overwrites, so the last uid on the wire wins.
                        int number = reader.ReadInt32();
                        value.uid = number;
                        continue;
                    }
                    case 2: {
                        if((object)value == null) {
                            global::Network.Message.MJActivityNotify created = new global::Network.Message.MJActivityNotify();
                            ProtoReader.NoteObject(((object)created), reader);
                            value = created;
                        }
                        int number = reader.ReadInt32();
                        value.activity = number;
                        continue;
                    }
                    case 3: {
                        if((object)value == null) {
                            global::Network.Message.MJActivityNotify created = new global::Network.Message.MJActivityNotify();
                            ProtoReader.NoteObject(((object)created), reader);
                            value = created;
                        }
                        // Passing the current cardInfo into the nested Read merges the incoming
                        // fields into it; two field-3 entries therefore combine into one card
                        // instead of the second replacing the first.
                        global::Network.Message.MJCardInfo existing = value.cardInfo;
                        SubItemToken token = ProtoReader.StartSubItem(reader);
                        // The nested Read sees only the sub-item's bytes, because StartSubItem
                        // bounds the reader to the length prefix and EndSubItem checks that every
                        // byte was consumed.
                        global::Network.Message.MJCardInfo read = Read(existing, reader);
                        ProtoReader.EndSubItem(token, reader);
                        global::Network.Message.MJCardInfo cardInfo = read;
                        // The nested Read never returns null, so in practice this assignment
                        // always happens.
                        if((object)cardInfo != null) {
                            value.cardInfo = cardInfo;
                        }
                        continue;
                    }
                    case 4: {
                        if((object)value == null) {
                            global::Network.Message.MJActivityNotify created = new global::Network.Message.MJActivityNotify();
                            ProtoReader.NoteObject(((object)created), reader);
                            value = created;
                        }
                        // The list already on the message is reused, so incoming cards are
                        // appended after any entries it held before the read.
                        global::System.Collections.Generic.List<global::Network.Message.MJCardInfo> list = value.gangCardList;
                        if(list == null) {
                            list = new global::System.Collections.Generic.List<global::Network.Message.MJCardInfo>();
                        }
                        // The current field number is captured so that the loop below keeps
                        // reading only while the next header repeats that same number.
                        int field = reader.FieldNumber;
                        do {
                            global::System.Collections.Generic.List<global::Network.Message.MJCardInfo> target = list;
                            SubItemToken token = ProtoReader.StartSubItem(reader);
                            // Each element is read into a fresh MJCardInfo by passing null, so
                            // list entries never merge with one another.
                            global::Network.Message.MJCardInfo item = Read(((global::Network.Message.MJCardInfo)null), reader);
                            ProtoReader.EndSubItem(token, reader);
                            target.Add(item);
                        } while(reader.TryReadFieldHeader(field));
                        continue;
                    }
                    case 5: {
                        if((object)value == null) {
                            global::Network.Message.MJActivityNotify created = new global::Network.Message.MJActivityNotify();
                            ProtoReader.NoteObject(((object)created), reader);
                            value = created;
                        }
                        int number = reader.ReadInt32();
                        value.activityIndex = number;
                        continue;
                    }
                }
                // Only field numbers not handled by the switch reach this point, since every
                // handled case ends with continue.
                if((object)value == null) {
                    global::Network.Message.MJActivityNotify created = new global::Network.Message.MJActivityNotify();
                    ProtoReader.NoteObject(((object)created), reader);
                    value = created;
                }
                // The unknown field is copied into the object's extension store instead of being
                // skipped, and the Write overload above re-emits it later.
                reader.AppendExtensionData(((global::ProtoBuf.IExtensible)value));
            }
            // Empty input, such as a zero-length sub-item, leaves value null through the whole
            // loop, so a default instance is created here and the caller never receives null.
            if((object)value == null) {
                global::Network.Message.MJActivityNotify created = new global::Network.Message.MJActivityNotify();
                ProtoReader.NoteObject(((object)created), reader);
                value = created;
            }
            return value;
        }
        
        /// <summary>
        /// Writes the uid, then one field-2 sub-item per MJHurtVo, using the MJHurtVo Write
        /// overload.
        /// </summary>
        private static void Write(global::Network.Message.MJBattleBillingDetailNotify value, ProtoWriter writer) {
            if((object)((object)value).GetType() != (object)typeof(global::Network.Message.MJBattleBillingDetailNotify)) {
                ThrowUnexpectedSubtype(typeof(global::Network.Message.MJBattleBillingDetailNotify), ((object)value).GetType());
            }
            // uid is written even when it is zero.
            int uid = value.uid;
            ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
            ProtoWriter.WriteInt32(uid, writer);
            global::System.Collections.Generic.List<global::Network.Message.MJHurtVo> hurtVoList = value.hurtVoList;
            if(hurtVoList != null) {
                global::System.Collections.Generic.List<global::Network.Message.MJHurtVo> list = hurtVoList;
                // Each hurt entry carries its own field-2 header and length prefix, written in
                // list order.
                foreach(global::Network.Message.MJHurtVo hurt in list) {
                    ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
                    SubItemToken token = ProtoWriter.StartSubItem(((object)hurt), writer);
                    Write(hurt, writer);
                    ProtoWriter.EndSubItem(token, writer);
                }
            }
            // Unknown fields kept from an earlier read follow the known ones.
            ProtoWriter.AppendExtensionData(((global::ProtoBuf.IExtensible)value), writer);
        }
        
        /// <summary>
        /// Reads uid and any number of MJHurtVo entries; unknown fields go to extension data and an
        /// empty input yields a default object.
        /// </summary>
        private static global::Network.Message.MJBattleBillingDetailNotify Read(global::Network.Message.MJBattleBillingDetailNotify value, ProtoReader reader) {
            int fieldNumber;
            while((fieldNumber = reader.ReadFieldHeader()) > 0) {
                switch(fieldNumber) {
                    case 1: {
                        if((object)value == null) {
                            global::Network.Message.MJBattleBillingDetailNotify created = new global::Network.Message.MJBattleBillingDetailNotify();
                            ProtoReader.NoteObject(((object)created), reader);
                            value = created;
                        }
                        int number = reader.ReadInt32();
                        value.uid = number;
                        continue;
                    }
                    case 2: {
                        if((object)value == null) {
                            global::Network.Message.MJBattleBillingDetailNotify created = new global::Network.Message.MJBattleBillingDetailNotify();
                            ProtoReader.NoteObject(((object)created), reader);
                            value = created;
                        }
                        // Incoming entries are appended after those already in the message's
                        // hurtVoList.
                        global::System.Collections.Generic.List<global::Network.Message.MJHurtVo> list = value.hurtVoList;
                        if(list == null) {
                            list = new global::System.Collections.Generic.List<global::Network.Message.MJHurtVo>();
                        }
                        // Consecutive field-2 entries are drained in a single do/while; each one
                        // is read into a new MJHurtVo through the nested Read.
                        int field = reader.FieldNumber;
                        do {
                            global::System.Collections.Generic.List<global::Network.Message.MJHurtVo> target = list;
                            SubItemToken token = ProtoReader.StartSubItem(reader);
                            global::Network.Message.MJHurtVo item = Read(((global::Network.Message.MJHurtVo)null), reader);
                            ProtoReader.EndSubItem(token, reader);
                            target.Add(item);
                        } while(reader.TryReadFieldHeader(field));
                        continue;
                    }
                }
                // Reached only for field numbers other than 1 and 2.
                if((object)value == null) {
                    global::Network.Message.MJBattleBillingDetailNotify created = new global::Network.Message.MJBattleBillingDetailNotify();
                    ProtoReader.NoteObject(((object)created), reader);
                    value = created;
                }
                reader.AppendExtensionData(((global::ProtoBuf.IExtensible)value));
            }
            if((object)value == null) {
                global::Network.Message.MJBattleBillingDetailNotify created = new global::Network.Message.MJBattleBillingDetailNotify();
                ProtoReader.NoteObject(((object)created), reader);
                value = created;
            }
            return value;
        }
        
        /// <summary>
        /// Writes the single uid field, even when zero, so the smallest output is two bytes: 0x08
        /// 0x00.
        /// </summary>
        private static void Write(global::Network.Message.MJBattleBillingDetailRequest value, ProtoWriter writer) {
            if((object)((object)value).GetType() != (object)typeof(global::Network.Message.MJBattleBillingDetailRequest)) {
                ThrowUnexpectedSubtype(typeof(global::Network.Message.MJBattleBillingDetailRequest), ((object)value).GetType());
            }
            // Field 1 is always present in the output, so a reader can tell an explicit zero from
            // an absent uid only by the header being there.
            int uid = value.uid;
            ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
            ProtoWriter.WriteInt32(uid, writer);
            ProtoWriter.AppendExtensionData(((global::ProtoBuf.IExtensible)value), writer);
        }
        
        /// <summary>
        /// Reads field 1 into uid; any other number is kept as extension data.
        /// </summary>
        private static global::Network.Message.MJBattleBillingDetailRequest Read(global::Network.Message.MJBattleBillingDetailRequest value, ProtoReader reader) {
            int fieldNumber;
            while((fieldNumber = reader.ReadFieldHeader()) > 0) {
                switch(fieldNumber) {
                    case 1: {
                        if((object)value == null) {
                            global::Network.Message.MJBattleBillingDetailRequest created = new global::Network.Message.MJBattleBillingDetailRequest();
                            ProtoReader.NoteObject(((object)created), reader);
                            value = created;
                        }
                        int number = reader.ReadInt32();
                        // If field 1 appears more than once, the last value wins.
                        value.uid = number;
                        continue;
                    }
                }
                if((object)value == null) {
                    global::Network.Message.MJBattleBillingDetailRequest created = new global::Network.Message.MJBattleBillingDetailRequest();
                    ProtoReader.NoteObject(((object)created), reader);
                    value = created;
                }
                reader.AppendExtensionData(((global::ProtoBuf.IExtensible)value));
            }
            // An empty payload still produces a new request object with default field values.
            if((object)value == null) {
                global::Network.Message.MJBattleBillingDetailRequest created = new global::Network.Message.MJBattleBillingDetailRequest();
                ProtoReader.NoteObject(((object)created), reader);
                value = created;
            }
            return value;
        }
        
        /// <summary>
        /// Writes a player's battle entry; uid, deltaMoney and bigWinner are always written, while
        /// the two strings are written only when not null.
        /// </summary>
        private static void Write(global::Network.Message.MJBattleOfItem value, ProtoWriter writer) {
            if((object)((object)value).GetType() != (object)typeof(global::Network.Message.MJBattleOfItem)) {
                ThrowUnexpectedSubtype(typeof(global::Network.Message.MJBattleOfItem), ((object)value).GetType());
            }
            // uid is emitted even when zero.
            int uid = value.uid;
            ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
            ProtoWriter.WriteInt32(uid, writer);
            string name = value.name;
            // A null name or headUrl is omitted, whereas an empty string is still written as a
            // header and a zero length.
            if(name != null) {
                ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
                ProtoWriter.WriteString(name, writer);
            }
            string headUrl = value.headUrl;
            if(headUrl != null) {
                ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, writer);
                ProtoWriter.WriteString(headUrl, writer);
            }
            // deltaMoney is written as a plain int32 varint, so a negative value such as -5 is
            // sign-extended to 64 bits and takes ten bytes, while 5 takes one.
            int deltaMoney = value.deltaMoney;
            ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, writer);
            ProtoWriter.WriteInt32(deltaMoney, writer);
            // bigWinner is always written, including false, which encodes as 0x28 0x00.
            bool bigWinner = value.bigWinner;
            ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, writer);
            ProtoWriter.WriteBoolean(bigWinner, writer);
            ProtoWriter.AppendExtensionData(((global::ProtoBuf.IExtensible)value), writer);
        }
        
        /// <summary>
        /// Reads an MJBattleOfItem field by field, creating the object on the first known field if
        /// none was passed in.
        /// </summary>
        private static global::Network.Message.MJBattleOfItem Read(global::Network.Message.MJBattleOfItem value, ProtoReader reader) {
            int fieldNumber;
            while((fieldNumber = reader.ReadFieldHeader()) > 0) {
                switch(fieldNumber) {
                    case 1: {
                        if((object)value == null) {
                            global::Network.Message.MJBattleOfItem created = new global::Network.Message.MJBattleOfItem();
                            ProtoReader.NoteObject(((object)created), reader);
                            value = created;
                        }
                        int number = reader.ReadInt32();
                        value.uid = number;
                        continue;
                    }
                    case 2: {
                        if((object)value == null) {
                            global::Network.Message.MJBattleOfItem created = new global::Network.Message.MJBattleOfItem();
                            ProtoReader.NoteObject(((object)created), reader);
                            value = created;
                        }
                        // The string is assigned only when ReadString returns a non-null value;
                        // otherwise any existing name stays.
                        string text = reader.ReadString();
                        if(text != null) {
                            value.name = text;
                        }
                        continue;
                    }
                    case 3: {
                        if((object)value == null) {
                            global::Network.Message.MJBattleOfItem created = new global::Network.Message.MJBattleOfItem();
                            ProtoReader.NoteObject(((object)created), reader);
                            value = created;
                        }
                        // headUrl follows the same rule as name: it is replaced only by a non-null
                        // string from the wire.
                        string text = reader.ReadString();
                        if(text != null) {
                            value.headUrl = text;
                        }
                        continue;
                    }
                    case 4: {
                        if((object)value == null) {
                            global::Network.Message.MJBattleOfItem created = new global::Network.Message.MJBattleOfItem();
                            ProtoReader.NoteObject(((object)created), reader);
                            value = created;
                        }
                        int number = reader.ReadInt32();
                        // Negative values come back intact from the ten-byte varint that Write
                        // produces for them.
                        value.deltaMoney = number;
                        continue;
                    }
                    case 5: {
                        if((object)value == null) {
                            global::Network.Message.MJBattleOfItem created = new global::Network.Message.MJBattleOfItem();
                            ProtoReader.NoteObject(((object)created), reader);
                            value = created;
                        }
                        // ReadBoolean decodes the varint to true or false.
                        bool flag = reader.ReadBoolean();
                        value.bigWinner = flag;
                        continue;
                    }
                }
                // Unknown field numbers are preserved as extension data.
                if((object)value == null) {
                    global::Network.Message.MJBattleOfItem created = new global::Network.Message.MJBattleOfItem();
                    ProtoReader.NoteObject(((object)created), reader);
                    value = created;
                }
                reader.AppendExtensionData(((global::ProtoBuf.IExtensible)value));
            }
            if((object)value == null) {
                global::Network.Message.MJBattleOfItem created = new global::Network.Message.MJBattleOfItem();
                ProtoReader.NoteObject(((object)created), reader);
                value = created;
            }
            return value;
        }
        
        /// <summary>
        /// Writes uid and countHurt, then each MJHurtVo as a field-3 sub-item.
        /// </summary>
        private static void Write(global::Network.Message.MJBattleRecordAnswer value, ProtoWriter writer) {
            if((object)((object)value).GetType() != (object)typeof(global::Network.Message.MJBattleRecordAnswer)) {
                ThrowUnexpectedSubtype(typeof(global::Network.Message.MJBattleRecordAnswer), ((object)value).GetType());
            }
            int uid = value.uid;
            ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
            ProtoWriter.WriteInt32(uid, writer);
            // countHurt is written from its own property and is not derived from hurtVoList.Count,
            // so the two can disagree on the wire.
            int countHurt = value.countHurt;
            ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
            ProtoWriter.WriteInt32(countHurt, writer);
            global::System.Collections.Generic.List<global::Network.Message.MJHurtVo> hurtVoList = value.hurtVoList;
            if(hurtVoList != null) {
                global::System.Collections.Generic.List<global::Network.Message.MJHurtVo> list = hurtVoList;
                // Each entry is framed separately with header 0x1A and a length prefix.
                foreach(global::Network.Message.MJHurtVo hurt in list) {
                    ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, writer);
                    SubItemToken token = ProtoWriter.StartSubItem(((object)hurt), writer);
                    Write(hurt, writer);
                    ProtoWriter.EndSubItem(token, writer);
                }
            }
            // Unknown fields come last.
            ProtoWriter.AppendExtensionData(((global::ProtoBuf.IExtensible)value), writer);
        }
        
        /// <summary>
        /// Reads uid, countHurt and a repeated list of MJHurtVo, keeping unknown fields as
        /// extension data.
        /// </summary>
        private static global::Network.Message.MJBattleRecordAnswer Read(global::Network.Message.MJBattleRecordAnswer value, ProtoReader reader) {
            int fieldNumber;
            while((fieldNumber = reader.ReadFieldHeader()) > 0) {
                switch(fieldNumber) {
                    case 1: {
                        if((object)value == null) {
                            global::Network.Message.MJBattleRecordAnswer created = new global::Network.Message.MJBattleRecordAnswer();
                            ProtoReader.NoteObject(((object)created), reader);
                            value = created;
                        }
                        int number = reader.ReadInt32();
                        value.uid = number;
                        continue;
                    }
                    case 2: {
                        if((object)value == null) {
                            global::Network.Message.MJBattleRecordAnswer created = new global::Network.Message.MJBattleRecordAnswer();
                            ProtoReader.NoteObject(((object)created), reader);
                            value = created;
                        }
                        int number = reader.ReadInt32();
                        // countHurt is taken as sent and is not checked against the number of list
                        // entries read in case 3.
                        value.countHurt = number;
                        continue;
                    }
                    case 3: {
                        if((object)value == null) {
                            global::Network.Message.MJBattleRecordAnswer created = new global::Network.Message.MJBattleRecordAnswer();
                            ProtoReader.NoteObject(((object)created), reader);
                            value = created;
                        }
                        // New entries are appended after any already in hurtVoList.
                        global::System.Collections.Generic.List<global::Network.Message.MJHurtVo> list = value.hurtVoList;
                        if(list == null) {
                            list = new global::System.Collections.Generic.List<global::Network.Message.MJHurtVo>();
                        }
                        // The captured field number keeps the do/while below limited to
                        // consecutive field-3 headers.
                        int field = reader.FieldNumber;
                        do {
                            global::System.Collections.Generic.List<global::Network.Message.MJHurtVo> target = list;
                            SubItemToken token = ProtoReader.StartSubItem(reader);
                            // Each entry starts from a fresh MJHurtVo, not from an existing list
                            // element.
                            global::Network.Message.MJHurtVo item = Read(((global::Network.Message.MJHurtVo)null), reader);
                            ProtoReader.EndSubItem(token, reader);
                            target.Add(item);
                        } while(reader.TryReadFieldHeader(field));
                        continue;
                    }
                }
                if((object)value == null) {
                    global::Network.Message.MJBattleRecordAnswer created = new global::Network.Message.MJBattleRecordAnswer();
                    ProtoReader.NoteObject(((object)created), reader);
                    value = created;
                }
                reader.AppendExtensionData(((global::ProtoBuf.IExtensible)value));
            }
            if((object)value == null) {
                global::Network.Message.MJBattleRecordAnswer created = new global::Network.Message.MJBattleRecordAnswer();
                ProtoReader.NoteObject(((object)created), reader);
                value = created;
            }
            return value;
        }
        
        /// <summary>
        /// Writes only uid as field 1, always, even when it is zero.
        /// </summary>
        private static void Write(global::Network.Message.MJBattleRecordRequest value, ProtoWriter writer) {
            if((object)((object)value).GetType() != (object)typeof(global::Network.Message.MJBattleRecordRequest)) {
                ThrowUnexpectedSubtype(typeof(global::Network.Message.MJBattleRecordRequest), ((object)value).GetType());
            }
            int uid = value.uid;
            ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
            ProtoWriter.WriteInt32(uid, writer);
            ProtoWriter.AppendExtensionData(((global::ProtoBuf.IExtensible)value), writer);
        }
        
        /// <summary>
        /// Reads uid from field 1; any other field is kept as extension data.
        /// </summary>
        private static global::Network.Message.MJBattleRecordRequest Read(global::Network.Message.MJBattleRecordRequest value, ProtoReader reader) {
            int fieldNumber;
            while((fieldNumber = reader.ReadFieldHeader()) > 0) {
                switch(fieldNumber) {
                    case 1: {
                        if((object)value == null) {
                            global::Network.Message.MJBattleRecordRequest created = new global::Network.Message.MJBattleRecordRequest();
                            ProtoReader.NoteObject(((object)created), reader);
                            value = created;
                        }
                        int number = reader.ReadInt32();
                        value.uid = number;
                        continue;
                    }
                }
                if((object)value == null) {
                    global::Network.Message.MJBattleRecordRequest created = new global::Network.Message.MJBattleRecordRequest();
                    ProtoReader.NoteObject(((object)created), reader);
                    value = created;
                }
                reader.AppendExtensionData(((global::ProtoBuf.IExtensible)value));
            }
            // With no fields present, a new MJBattleRecordRequest is created so that the result is
            // never null.
            if((object)value == null) {
                global::Network.Message.MJBattleRecordRequest created = new global::Network.Message.MJBattleRecordRequest();
                ProtoReader.NoteObject(((object)created), reader);
                value = created;
            }
            return value;
        }
        
        /// <summary>
        /// Writes uid, then one MJBattleOfItem sub-item per list entry under field 2.
        /// </summary>
        private static void Write(global::Network.Message.MJBattleResultsNotify value, ProtoWriter writer) {
            if((object)((object)value).GetType() != (object)typeof(global::Network.Message.MJBattleResultsNotify)) {
                ThrowUnexpectedSubtype(typeof(global::Network.Message.MJBattleResultsNotify), ((object)value).GetType());
            }
            int uid = value.uid;
            ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
            ProtoWriter.WriteInt32(uid, writer);
            global::System.Collections.Generic.List<global::Network.Message.MJBattleOfItem> battleOfItem = value.battleOfItem;
            if(battleOfItem != null) {
                global::System.Collections.Generic.List<global::Network.Message.MJBattleOfItem> list = battleOfItem;
                // Every item goes through the MJBattleOfItem Write overload above, between a
                // StartSubItem and EndSubItem pair.
                foreach(global::Network.Message.MJBattleOfItem item in list) {
                    ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
                    SubItemToken token = ProtoWriter.StartSubItem(((object)item), writer);
                    Write(item, writer);
                    ProtoWriter.EndSubItem(token, writer);
                }
            }
            // Unknown fields from an earlier read follow the list.
            ProtoWriter.AppendExtensionData(((global::ProtoBuf.IExtensible)value), writer);
        }
        
        /// <summary>
        /// Reads uid and a repeated list of MJBattleOfItem, preserving unknown fields.
        /// </summary>
        private static global::Network.Message.MJBattleResultsNotify Read(global::Network.Message.MJBattleResultsNotify value, ProtoReader reader) {
            int fieldNumber;
            while((fieldNumber = reader.ReadFieldHeader()) > 0) {
                switch(fieldNumber) {
                    case 1: {
                        if((object)value == null) {
                            global::Network.Message.MJBattleResultsNotify created = new global::Network.Message.MJBattleResultsNotify();
                            ProtoReader.NoteObject(((object)created), reader);
                            value = created;
                        }
                        int number = reader.ReadInt32();
                        value.uid = number;
                        continue;
                    }
                    case 2: {
                        if((object)value == null) {
                            global::Network.Message.MJBattleResultsNotify created = new global::Network.Message.MJBattleResultsNotify();
                            ProtoReader.NoteObject(((object)created), reader);
                            value = created;
                        }
                        // Items are appended to the battleOfItem list already on the message when
                        // there is one.
                        global::System.Collections.Generic.List<global::Network.Message.MJBattleOfItem> list = value.battleOfItem;
                        if(list == null) {
                            list = new global::System.Collections.Generic.List<global::Network.Message.MJBattleOfItem>();
                        }
                        int field = reader.FieldNumber;
                        do {
                            global::System.Collections.Generic.List<global::Network.Message.MJBattleOfItem> target = list;
                            SubItemToken token = ProtoReader.StartSubItem(reader);
                            // The nested Read is handed null, so each item starts as a fresh
                            // MJBattleOfItem built from its own sub-item bytes.
                            global::Network.Message.MJBattleOfItem item = Read(((global::Network.Message.MJBattleOfItem)null), reader);
                            ProtoReader.EndSubItem(token, reader);
                            target.Add(item);
                        } while(reader.TryReadFieldHeader(field));
                        continue;
                    }
                }
                if((object)value == null) {
                    global::Network.Message.MJBattleResultsNotify created = new global::Network.Message.MJBattleResultsNotify();
                    ProtoReader.NoteObject(((object)created), reader);
                    value = created;
                }
                reader.AppendExtensionData(((global::ProtoBuf.IExtensible)value));
            }
            if((object)value == null) {
                global::Network.Message.MJBattleResultsNotify created = new global::Network.Message.MJBattleResultsNotify();
                ProtoReader.NoteObject(((object)created), reader);
                value = created;
            }
            return value;
        }
        
        /// <summary>
        /// Writes roomID as field 1; unlike the other requests here, the key is a room and not a
        /// uid.
        /// </summary>
        private static void Write(global::Network.Message.MJBattleResultsRequest value, ProtoWriter writer) {
            if((object)((object)value).GetType() != (object)typeof(global::Network.Message.MJBattleResultsRequest)) {
                ThrowUnexpectedSubtype(typeof(global::Network.Message.MJBattleResultsRequest), ((object)value).GetType());
            }
            // roomID is emitted even when zero.
            int roomID = value.roomID;
            ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
            ProtoWriter.WriteInt32(roomID, writer);
            ProtoWriter.AppendExtensionData(((global::ProtoBuf.IExtensible)value), writer);
        }
        
        /// <summary>
        /// Reads roomID from field 1 and keeps any other field number as extension data.
        /// </summary>
        private static global::Network.Message.MJBattleResultsRequest Read(global::Network.Message.MJBattleResultsRequest value, ProtoReader reader) {
            int fieldNumber;
            while((fieldNumber = reader.ReadFieldHeader()) > 0) {
                switch(fieldNumber) {
                    case 1: {
                        if((object)value == null) {
                            global::Network.Message.MJBattleResultsRequest created = new global::Network.Message.MJBattleResultsRequest();
                            ProtoReader.NoteObject(((object)created), reader);
                            value = created;
                        }
                        int number = reader.ReadInt32();
                        value.roomID = number;
                        continue;
                    }
                }
                if((object)value == null) {
                    global::Network.Message.MJBattleResultsRequest created = new global::Network.Message.MJBattleResultsRequest();
                    ProtoReader.NoteObject(((object)created), reader);
                    value = created;
                }
                reader.AppendExtensionData(((global::ProtoBuf.IExtensible)value));
            }
            // Empty input yields a default MJBattleResultsRequest and never null.
            if((object)value == null) {
                global::Network.Message.MJBattleResultsRequest created = new global::Network.Message.MJBattleResultsRequest();
                ProtoReader.NoteObject(((object)created), reader);
                value = created;
            }
            return value;
        }
        
        /// <summary>
        /// Writes uid, gold and deltaGold as fields 1 to 3, each always present even when zero.
        /// </summary>
        private static void Write(global::Network.Message.MJCalculationResults value, ProtoWriter writer) {
            if((object)((object)value).GetType() != (object)typeof(global::Network.Message.MJCalculationResults)) {
                ThrowUnexpectedSubtype(typeof(global::Network.Message.MJCalculationResults), ((object)value).GetType());
            }
            int uid = value.uid;
            ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
            ProtoWriter.WriteInt32(uid, writer);
            int gold = value.gold;
            ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
            ProtoWriter.WriteInt32(gold, writer);
            // deltaGold is written independently of gold and is not computed from it; a negative
            // delta takes ten varint bytes on the wire.
            int deltaGold = value.deltaGold;
            ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
            ProtoWriter.WriteInt32(deltaGold, writer);
            ProtoWriter.AppendExtensionData(((global::ProtoBuf.IExtensible)value), writer);
        }
        
        /// <summary>
        /// Reads the three int fields in any order; a repeated field overwrites, so the last
        /// occurrence wins.
        /// </summary>
        private static global::Network.Message.MJCalculationResults Read(global::Network.Message.MJCalculationResults value, ProtoReader reader) {
            int fieldNumber;
            while((fieldNumber = reader.ReadFieldHeader()) > 0) {
                switch(fieldNumber) {
                    case 1: {
                        if((object)value == null) {
                            global::Network.Message.MJCalculationResults created = new global::Network.Message.MJCalculationResults();
                            ProtoReader.NoteObject(((object)created), reader);
                            value = created;
                        }
                        int number = reader.ReadInt32();
                        value.uid = number;
                        continue;
                    }
                    case 2: {
                        if((object)value == null) {
                            global::Network.Message.MJCalculationResults created = new global::Network.Message.MJCalculationResults();
                            ProtoReader.NoteObject(((object)created), reader);
                            value = created;
                        }
                        int number = reader.ReadInt32();
                        value.gold = number;
                        continue;
                    }
                    case 3: {
                        if((object)value == null) {
                            global::Network.Message.MJCalculationResults created = new global::Network.Message.MJCalculationResults();
                            ProtoReader.NoteObject(((object)created), reader);
                            value = created;
                        }
                        int number = reader.ReadInt32();
                        // gold and deltaGold are stored exactly as received, with no check that
                        // they are consistent with each other.
                        value.deltaGold = number;
                        continue;
                    }
                }
                if((object)value == null) {
                    global::Network.Message.MJCalculationResults created = new global::Network.Message.MJCalculationResults();
                    ProtoReader.NoteObject(((object)created), reader);
                    value = created;
                }
                reader.AppendExtensionData(((global::ProtoBuf.IExtensible)value));
            }
            if((object)value == null) {
                global::Network.Message.MJCalculationResults created = new global::Network.Message.MJCalculationResults();
                ProtoReader.NoteObject(((object)created), reader);
                value = created;
            }
            return value;
        }
        
        /// <summary>
        /// Writes a bare MJCardColor as field 1, mapping each named member to a fixed wire number
        /// instead of casting its underlying value.
        /// </summary>
        private static void Write(global::Network.Message.MJCardColor value, ProtoWriter writer) {
            ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
            // The explicit switch fixes the wire numbers at 0 to 3; changing the enum's underlying
            // values would leave the encoding unchanged, and so would reordering its members.
            switch(value) {
                case global::Network.Message.MJCardColor.MJ_COLOR_NONE: {
                    ProtoWriter.WriteInt32(0, writer);
                    break;
                }
                case global::Network.Message.MJCardColor.WAN: {
                    ProtoWriter.WriteInt32(1, writer);
                    break;
                }
                case global::Network.Message.MJCardColor.TIAO: {
                    ProtoWriter.WriteInt32(2, writer);
                    break;
                }
                case global::Network.Message.MJCardColor.TONG: {
                    ProtoWriter.WriteInt32(3, writer);
                    break;
                }
                // Any value outside the four named members, such as one made by casting an
                // arbitrary int, goes to ThrowEnumException instead of being written.
                default: {
                    ProtoWriter.ThrowEnumException(writer, ((object)value));
                    break;
                }
            }
        }
        
        /// <summary>
        /// The value parameter is not read; the result comes only from the next int32 on the wire.
        /// </summary>
        private static global::Network.Message.MJCardColor Read(global::Network.Message.MJCardColor value, ProtoReader reader) {
            global::Network.Message.MJCardColor result = default(global::Network.Message.MJCardColor);
            // No field header is read here, so the caller must already have consumed the header
            // before this overload runs.
            int raw = reader.ReadInt32();
            switch(raw) {
                case 0: {
                    result = global::Network.Message.MJCardColor.MJ_COLOR_NONE;
                    break;
                }
                case 1: {
                    result = global::Network.Message.MJCardColor.WAN;
                    break;
                }
                case 2: {
                    result = global::Network.Message.MJCardColor.TIAO;
                    break;
                }
                case 3: {
                    result = global::Network.Message.MJCardColor.TONG;
                    break;
                }
                // Wire numbers outside 0 to 3 are reported through ThrowEnumException instead of
                // being turned into an undefined enum value.
                default: {
                    reader.ThrowEnumException(typeof(global::Network.Message.MJCardColor), raw);
                    break;
                }
            }
            return result;
        }
        
        /// <summary>
        /// Writes count and index as fields 1 and 2, then cardColor as field 3; all three are
        /// always written.
        /// </summary>
        private static void Write(global::Network.Message.MJCardInfo value, ProtoWriter writer) {
            if((object)((object)value).GetType() != (object)typeof(global::Network.Message.MJCardInfo)) {
                ThrowUnexpectedSubtype(typeof(global::Network.Message.MJCardInfo), ((object)value).GetType());
            }
            int count = value.count;
            ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
            ProtoWriter.WriteInt32(count, writer);
            int index = value.index;
            ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
            ProtoWriter.WriteInt32(index, writer);
            // cardColor is mapped with the same switch as the standalone enum Write, but inline,
            // under field 3.
            global::Network.Message.MJCardColor cardColor = value.cardColor;
            ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
            switch(cardColor) {
                case global::Network.Message.MJCardColor.MJ_COLOR_NONE: {
                    ProtoWriter.WriteInt32(0, writer);
                    break;
                }
                case global::Network.Message.MJCardColor.WAN: {
                    ProtoWriter.WriteInt32(1, writer);
                    break;
                }
                case global::Network.Message.MJCardColor.TIAO: {
                    ProtoWriter.WriteInt32(2, writer);
                    break;
                }
                case global::Network.Message.MJCardColor.TONG: {
                    ProtoWriter.WriteInt32(3, writer);
                    break;
                }
                // An unnamed cardColor is rejected here, after fields 1 and 2 have already been
                // written to the output.
                default: {
                    ProtoWriter.ThrowEnumException(writer, ((object)cardColor));
                    break;
                }
            }
            ProtoWriter.AppendExtensionData(((global::ProtoBuf.IExtensible)value), writer);
        }
        
        /// <summary>
        /// Reads a card's count, index and color; the color wire number is mapped back through the
        /// same fixed table that Write uses.
        /// </summary>
        private static global::Network.Message.MJCardInfo Read(global::Network.Message.MJCardInfo value, ProtoReader reader) {
            // The color is held in a local declared before the loop, so each field-3 entry
            // overwrites it before it is assigned to the card.
            global::Network.Message.MJCardColor color = default(global::Network.Message.MJCardColor);
            int fieldNumber;
            while((fieldNumber = reader.ReadFieldHeader()) > 0) {
                switch(fieldNumber) {
                    case 1: {
                        if((object)value == null) {
                            global::Network.Message.MJCardInfo created = new global::Network.Message.MJCardInfo();
                            ProtoReader.NoteObject(((object)created), reader);
                            value = created;
                        }
                        int number = reader.ReadInt32();
                        value.count = number;
                        continue;
                    }
                    case 2: {
                        if((object)value == null) {
                            global::Network.Message.MJCardInfo created = new global::Network.Message.MJCardInfo();
                            ProtoReader.NoteObject(((object)created), reader);
                            value = created;
                        }
                        int number = reader.ReadInt32();
                        value.index = number;
                        continue;
                    }
                    case 3: {
                        if((object)value == null) {
                            global::Network.Message.MJCardInfo created = new global::Network.Message.MJCardInfo();
                            ProtoReader.NoteObject(((object)created), reader);
                            value = created;
                        }
                        int number = reader.ReadInt32();
                        // Wire numbers 0 to 3 map to the four named members; for example a 2 on
                        // the wire becomes TIAO.
                        switch(number) {
                            case 0: {
                                color = global::Network.Message.MJCardColor.MJ_COLOR_NONE;
                                break;
                            }
                            case 1: {
                                color = global::Network.Message.MJCardColor.WAN;
                                break;
                            }
                            case 2: {
                                color = global::Network.Message.MJCardColor.TIAO;
                                break;
                            }
                            case 3: {
                                color = global::Network.Message.MJCardColor.TONG;
                                break;
                            }
                            // A wire number with no named member goes to ThrowEnumException before
                            // the assignment below is reached.
                            default: {
                                reader.ThrowEnumException(typeof(global::Network.Message.MJCardColor), number);
                                break;
                            }
                        }
                        // cardColor changes only when field 3 is present; otherwise the card keeps
                        // the value it already had.
                        value.cardColor = color;
                        continue;
                    }
                }
                if((object)value == null) {
                    global::Network.Message.MJCardInfo created = new global::Network.Message.MJCardInfo();
                    ProtoReader.NoteObject(((object)created), reader);
                    value = created;
                }
                reader.AppendExtensionData(((global::ProtoBuf.IExtensible)value));
            }
            // An empty sub-item, such as a zero-length card in a gang list, still yields a default
            // MJCardInfo here.
            if((object)value == null) {
                global::Network.Message.MJCardInfo created = new global::Network.Message.MJCardInfo();
                ProtoReader.NoteObject(((object)created), reader);
                value = created;
            }
            return value;
        }
    }
}
#pragma warning restore CS1591, CS0612, NUT1003
