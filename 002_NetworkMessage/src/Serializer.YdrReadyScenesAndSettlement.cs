/*
 * Converts the card-game message types in the Network.Message namespace to and from the protobuf
 * wire format, using hand-written Read and Write overloads on the partial Serializer class. Each
 * Read loops over field headers until the reader returns zero. It creates the message on the first
 * field it sees, dispatches on the field number, and keeps unknown fields as extension data. Each
 * Write refuses subclasses, emits fields in ascending field-number order, and wraps nested
 * messages in sub-item tokens so their length prefix is filled in. Enums are written as explicit
 * integers that the paired Read maps back. The same Serializer overloads call each other for
 * nested types.
 */
namespace Network.Message {
    using ProtoBuf;
    using ProtoBuf.Meta;
    using System;
    using System.Collections.Generic;
    public sealed partial class Serializer : TypeModel {
        /// <summary>
        /// Reads one YDRPlayerScenesInfo: field 1 is an int, fields 2 to 4 are repeated
        /// YDRLongCardInfo messages, and field 5 is repeated YDRPlayerChiCardsInfo. A caller may
        /// pass an existing instance to merge into, or null to have one created.
        /// </summary>
        private static global::Network.Message.YDRPlayerScenesInfo Read(global::Network.Message.YDRPlayerScenesInfo obj, ProtoReader reader) {
            int fieldNumber;
            // ReadFieldHeader returns zero at the end of the current message or sub-item, which is
            // how the loop knows where this message stops inside a larger buffer.
            while ((fieldNumber = reader.ReadFieldHeader()) > 0) { 
                if(fieldNumber == 1) {
                    // The object is created lazily and registered with the reader through
                    // NoteObject before any value is stored. This same guard is repeated in every
                    // branch because any field may arrive first, or none at all.
                    if (obj == null) {global::Network.Message.YDRPlayerScenesInfo typedObj = new global::Network.Message.YDRPlayerScenesInfo(); ProtoReader.NoteObject(typedObj, reader); obj = typedObj;}
                    // A varint header for field 1 is the byte 8 ((1 << 3) | 0). A uid of 300, for
                    // example, follows as the two bytes 0xAC 0x02.
                    obj.uid = reader.ReadInt32();
                    continue;
                }
                else if(fieldNumber == 2) {
                    if (obj == null) {global::Network.Message.YDRPlayerScenesInfo typedObj = new global::Network.Message.YDRPlayerScenesInfo(); ProtoReader.NoteObject(typedObj, reader); obj = typedObj;}
                    // Repeated message fields are not packed: each element is its own
                    // length-delimited record that carries field number 2. The do/while reads each
                    // item through the YDRLongCardInfo overload between StartSubItem and
                    // EndSubItem. TryReadFieldHeader consumes the next header only when it repeats
                    // the same number, so a run such as 2,2,3 takes both 2s here and leaves 3 for
                    // the outer loop.
                    List<global::Network.Message.YDRLongCardInfo> listValue_ = obj.ydrPengList; if(listValue_ == null) {listValue_ = new List<global::Network.Message.YDRLongCardInfo>();} int field = reader.FieldNumber; do {SubItemToken token_ = ProtoReader.StartSubItem(reader); global::Network.Message.YDRLongCardInfo item_ = Read((global::Network.Message.YDRLongCardInfo)null, reader); ProtoReader.EndSubItem(token_, reader); listValue_.Add(item_);} while (reader.TryReadFieldHeader(field));
                    continue;
                }
                else if(fieldNumber == 3) {
                    if (obj == null) {global::Network.Message.YDRPlayerScenesInfo typedObj = new global::Network.Message.YDRPlayerScenesInfo(); ProtoReader.NoteObject(typedObj, reader); obj = typedObj;}
                    // Same pattern as field 2, for field 3. If field 3 entries are split by other
                    // fields, for example 3,1,3, the outer loop returns here a second time and
                    // appends again.
                    List<global::Network.Message.YDRLongCardInfo> listValue_ = obj.ydrShaList; if(listValue_ == null) {listValue_ = new List<global::Network.Message.YDRLongCardInfo>();} int field = reader.FieldNumber; do {SubItemToken token_ = ProtoReader.StartSubItem(reader); global::Network.Message.YDRLongCardInfo item_ = Read((global::Network.Message.YDRLongCardInfo)null, reader); ProtoReader.EndSubItem(token_, reader); listValue_.Add(item_);} while (reader.TryReadFieldHeader(field));
                    continue;
                }
                else if(fieldNumber == 4) {
                    if (obj == null) {global::Network.Message.YDRPlayerScenesInfo typedObj = new global::Network.Message.YDRPlayerScenesInfo(); ProtoReader.NoteObject(typedObj, reader); obj = typedObj;}
                    // Field 4 follows the identical repeated-message pattern, with the
                    // YDRLongCardInfo element type.
                    List<global::Network.Message.YDRLongCardInfo> listValue_ = obj.ydrTuHuoList; if(listValue_ == null) {listValue_ = new List<global::Network.Message.YDRLongCardInfo>();} int field = reader.FieldNumber; do {SubItemToken token_ = ProtoReader.StartSubItem(reader); global::Network.Message.YDRLongCardInfo item_ = Read((global::Network.Message.YDRLongCardInfo)null, reader); ProtoReader.EndSubItem(token_, reader); listValue_.Add(item_);} while (reader.TryReadFieldHeader(field));
                    continue;
                }
                else if(fieldNumber == 5) {
                    if (obj == null) {global::Network.Message.YDRPlayerScenesInfo typedObj = new global::Network.Message.YDRPlayerScenesInfo(); ProtoReader.NoteObject(typedObj, reader); obj = typedObj;}
                    // Field 5 differs only in its element type, which is decoded by the
                    // YDRPlayerChiCardsInfo overload of Read.
                    List<global::Network.Message.YDRPlayerChiCardsInfo> listValue_ = obj.ydrChiList; if(listValue_ == null) {listValue_ = new List<global::Network.Message.YDRPlayerChiCardsInfo>();} int field = reader.FieldNumber; do {SubItemToken token_ = ProtoReader.StartSubItem(reader); global::Network.Message.YDRPlayerChiCardsInfo item_ = Read((global::Network.Message.YDRPlayerChiCardsInfo)null, reader); ProtoReader.EndSubItem(token_, reader); listValue_.Add(item_);} while (reader.TryReadFieldHeader(field));
                    continue;
                }
                // Any field number other than 1 to 5 lands here. AppendExtensionData keeps the raw
                // field on the object, so a later Write can emit it again instead of losing it.
                if (obj == null) {global::Network.Message.YDRPlayerScenesInfo typedObj = new global::Network.Message.YDRPlayerScenesInfo(); ProtoReader.NoteObject(typedObj, reader); obj = typedObj;}
                // The extension data is stored on obj, which is why the object must exist before
                // this call even when no known field has been seen.
                reader.AppendExtensionData(obj);
            }
            // An empty payload, such as a zero-length sub-item, never enters the loop. This final
            // guard still returns a default-constructed instance rather than null.
            if (obj == null) {global::Network.Message.YDRPlayerScenesInfo typedObj = new global::Network.Message.YDRPlayerScenesInfo(); ProtoReader.NoteObject(typedObj, reader); obj = typedObj;}

			return obj;
		}
        /// <summary>
        /// Writes a YDRPlayerStatus enum as field 1 with a varint body. This is the standalone
        /// form; messages that embed the enum repeat the same mapping inline under their own field
        /// number.
        /// </summary>
        private static void Write(global::Network.Message.YDRPlayerStatus value, ProtoWriter writer) {
            // The header is written before the value is checked, so an unmapped value throws after
            // the header is already in the output.
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
                {global::Network.Message.YDRPlayerStatus tmp = value; 
                // The wire numbers are fixed by this chain: READY_ING is 1, READY_OK 2, XIA_Ke 3
                // and BAO_ZI 4, whatever the enum's own underlying values are. Any other value
                // goes to ThrowEnumException.
                if(tmp == global::Network.Message.YDRPlayerStatus.READY_ING) {ProtoWriter.WriteInt32((Int32)1, writer);}
                else if(tmp == global::Network.Message.YDRPlayerStatus.READY_OK) {ProtoWriter.WriteInt32((Int32)2, writer);}
                else if(tmp == global::Network.Message.YDRPlayerStatus.XIA_Ke) {ProtoWriter.WriteInt32((Int32)3, writer);}
                else if(tmp == global::Network.Message.YDRPlayerStatus.BAO_ZI) {ProtoWriter.WriteInt32((Int32)4, writer);}
                else ProtoWriter.ThrowEnumException(writer, value);}
        }
        /// <summary>
        /// Decodes a YDRPlayerStatus from the current field's varint. The field header has already
        /// been read by the caller, and the incoming value parameter is not used.
        /// </summary>
        private static global::Network.Message.YDRPlayerStatus Read(global::Network.Message.YDRPlayerStatus value, ProtoReader source) { 
            // The numbers 1 to 4 map back to the same members that Write assigns them to, so a
            // value written and then read comes back unchanged.
            int num = source.ReadInt32();
            {if(num == (Int32)1) {return global::Network.Message.YDRPlayerStatus.READY_ING;}
            else if(num == (Int32)2) {return global::Network.Message.YDRPlayerStatus.READY_OK;}
            else if(num == (Int32)3) {return global::Network.Message.YDRPlayerStatus.XIA_Ke;}
            else if(num == (Int32)4) {return global::Network.Message.YDRPlayerStatus.BAO_ZI;}
            else {source.ThrowEnumException(typeof(global::Network.Message.YDRPlayerStatus), num); return default(global::Network.Message.YDRPlayerStatus);}}
        }
        /// <summary>
        /// Writes a YDRReadyAllInfoNotify: a repeated YDRPlayerGameStatus list as field 1, then
        /// crrentJu and maxJu as int fields 2 and 3.
        /// </summary>
        private static void Write(global::Network.Message.YDRReadyAllInfoNotify obj, ProtoWriter writer) {
            // Only the exact declared type is accepted; a subclass instance is rejected through
            // ThrowUnexpectedSubtype before any bytes are written.
            if(obj.GetType() != typeof(global::Network.Message.YDRReadyAllInfoNotify)) {TypeModel.ThrowUnexpectedSubtype(typeof(global::Network.Message.YDRReadyAllInfoNotify), obj.GetType());}
            // A null list and an empty list both write nothing for field 1. Each element gets its
            // own header, byte 10 ((1 << 3) | 2), and its own length-delimited body between
            // StartSubItem and EndSubItem.
            if(obj.ydrPlayerGameStatusList != null) {List<global::Network.Message.YDRPlayerGameStatus> list_ = obj.ydrPlayerGameStatusList; foreach(var item_ in list_) {ProtoWriter.WriteFieldHeader(1, WireType.String, writer); SubItemToken token_ = ProtoWriter.StartSubItem(item_, writer); Write(item_, writer); ProtoWriter.EndSubItem(token_, writer);}}
            var value = obj.crrentJu;
            // Fields 2 and 3 are written even when they are zero, so a zero count still appears on
            // the wire.
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
            // WriteInt32 uses a plain varint, so a negative value takes ten bytes rather than a
            // short zigzag form.
            ProtoWriter.WriteInt32((Int32)value, writer);
            var value_ = obj.maxJu;
            ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
            ProtoWriter.WriteInt32((Int32)value_, writer);
            // Written last so that unknown fields kept by an earlier Read follow the known ones.
            ProtoWriter.AppendExtensionData(obj, writer);
        }
        /// <summary>
        /// Reads a YDRReadyAllInfoNotify, merging into obj when one is given. Field 1 uses the
        /// repeated-message pattern and fields 2 and 3 are plain ints.
        /// </summary>
        private static global::Network.Message.YDRReadyAllInfoNotify Read(global::Network.Message.YDRReadyAllInfoNotify obj, ProtoReader reader) {
            int fieldNumber;
            while ((fieldNumber = reader.ReadFieldHeader()) > 0) { 
                if(fieldNumber == 1) {
                    if (obj == null) {global::Network.Message.YDRReadyAllInfoNotify typedObj = new global::Network.Message.YDRReadyAllInfoNotify(); ProtoReader.NoteObject(typedObj, reader); obj = typedObj;}
                    // Consecutive field 1 records are read in one pass through the
                    // YDRPlayerGameStatus overload. A later field 1 record re-enters this branch
                    // and appends again.
                    List<global::Network.Message.YDRPlayerGameStatus> listValue_ = obj.ydrPlayerGameStatusList; if(listValue_ == null) {listValue_ = new List<global::Network.Message.YDRPlayerGameStatus>();} int field = reader.FieldNumber; do {SubItemToken token_ = ProtoReader.StartSubItem(reader); global::Network.Message.YDRPlayerGameStatus item_ = Read((global::Network.Message.YDRPlayerGameStatus)null, reader); ProtoReader.EndSubItem(token_, reader); listValue_.Add(item_);} while (reader.TryReadFieldHeader(field));
                    continue;
                }
                else if(fieldNumber == 2) {
                    if (obj == null) {global::Network.Message.YDRReadyAllInfoNotify typedObj = new global::Network.Message.YDRReadyAllInfoNotify(); ProtoReader.NoteObject(typedObj, reader); obj = typedObj;}
                    // If field 2 appears more than once, the last value read wins, because each
                    // occurrence overwrites crrentJu.
                    obj.crrentJu = reader.ReadInt32();
                    continue;
                }
                else if(fieldNumber == 3) {
                    if (obj == null) {global::Network.Message.YDRReadyAllInfoNotify typedObj = new global::Network.Message.YDRReadyAllInfoNotify(); ProtoReader.NoteObject(typedObj, reader); obj = typedObj;}
                    // Field 3 follows the same last-one-wins rule, writing into maxJu.
                    obj.maxJu = reader.ReadInt32();
                    continue;
                }
                // Field numbers other than 1 to 3 are preserved as extension data on the object.
                if (obj == null) {global::Network.Message.YDRReadyAllInfoNotify typedObj = new global::Network.Message.YDRReadyAllInfoNotify(); ProtoReader.NoteObject(typedObj, reader); obj = typedObj;}
                reader.AppendExtensionData(obj);
            }
            // A message with no fields still yields an instance, with both counters left at their
            // default values.
            if (obj == null) {global::Network.Message.YDRReadyAllInfoNotify typedObj = new global::Network.Message.YDRReadyAllInfoNotify(); ProtoReader.NoteObject(typedObj, reader); obj = typedObj;}

			return obj;
		}
        /// <summary>
        /// Writes a YDRReadyRequest as two always-present int fields: uid as field 1 and roomID as
        /// field 2.
        /// </summary>
        private static void Write(global::Network.Message.YDRReadyRequest obj, ProtoWriter writer) {
            // The exact-type check matches the other Write methods, so a subclass throws before
            // any output is produced.
            if(obj.GetType() != typeof(global::Network.Message.YDRReadyRequest)) {TypeModel.ThrowUnexpectedSubtype(typeof(global::Network.Message.YDRReadyRequest), obj.GetType());}
            var value = obj.uid;
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            // A uid of 0 still costs two bytes on the wire: header 8 and a single zero byte.
            ProtoWriter.WriteInt32((Int32)value, writer);
            var value_ = obj.roomID;
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
            // Header for field 2 as a varint is the byte 16 ((2 << 3) | 0), followed by the roomID
            // varint.
            ProtoWriter.WriteInt32((Int32)value_, writer);
            // Extension data captured when this request was read is written back after the known
            // fields.
            ProtoWriter.AppendExtensionData(obj, writer);
        }
        /// <summary>
        /// Reads a YDRReadyRequest. Both known fields are ints, and everything else is routed to
        /// extension data.
        /// </summary>
        private static global::Network.Message.YDRReadyRequest Read(global::Network.Message.YDRReadyRequest obj, ProtoReader reader) {
            int fieldNumber;
            while ((fieldNumber = reader.ReadFieldHeader()) > 0) { 
                if(fieldNumber == 1) {
                    if (obj == null) {global::Network.Message.YDRReadyRequest typedObj = new global::Network.Message.YDRReadyRequest(); ProtoReader.NoteObject(typedObj, reader); obj = typedObj;}
                    // Later occurrences of field 1 overwrite earlier ones.
                    obj.uid = reader.ReadInt32();
                    continue;
                }
                else if(fieldNumber == 2) {
                    if (obj == null) {global::Network.Message.YDRReadyRequest typedObj = new global::Network.Message.YDRReadyRequest(); ProtoReader.NoteObject(typedObj, reader); obj = typedObj;}
                    // Field 2 follows the same overwrite rule, storing into roomID.
                    obj.roomID = reader.ReadInt32();
                    continue;
                }
                // An unknown field still forces creation of the object so its raw bytes have
                // somewhere to be kept.
                if (obj == null) {global::Network.Message.YDRReadyRequest typedObj = new global::Network.Message.YDRReadyRequest(); ProtoReader.NoteObject(typedObj, reader); obj = typedObj;}
                reader.AppendExtensionData(obj);
            }
            // With no fields present, the returned request holds default values for uid and
            // roomID.
            if (obj == null) {global::Network.Message.YDRReadyRequest typedObj = new global::Network.Message.YDRReadyRequest(); ProtoReader.NoteObject(typedObj, reader); obj = typedObj;}

			return obj;
		}
        /// <summary>
        /// Writes a YDRScenesInfoNotify: field 1 is repeated YDRPlayerScenesInfo, field 2 is
        /// repeated YDRLongCardInfo, and field 3 is a single optional message.
        /// </summary>
        private static void Write(global::Network.Message.YDRScenesInfoNotify obj, ProtoWriter writer) {
            if(obj.GetType() != typeof(global::Network.Message.YDRScenesInfoNotify)) {TypeModel.ThrowUnexpectedSubtype(typeof(global::Network.Message.YDRScenesInfoNotify), obj.GetType());}
            // Each player scene entry is written through the matching Write overload inside its
            // own sub-item. A null list contributes no bytes.
            if(obj.ydrPlayerScenesInfos != null) {List<global::Network.Message.YDRPlayerScenesInfo> list_ = obj.ydrPlayerScenesInfos; foreach(var item_ in list_) {ProtoWriter.WriteFieldHeader(1, WireType.String, writer); SubItemToken token_ = ProtoWriter.StartSubItem(item_, writer); Write(item_, writer); ProtoWriter.EndSubItem(token_, writer);}}
            // Field 2 entries are also length-delimited, each with header byte 18 ((2 << 3) | 2).
            if(obj.ydrOutCardsInfo != null) {List<global::Network.Message.YDRLongCardInfo> list_ = obj.ydrOutCardsInfo; foreach(var item_ in list_) {ProtoWriter.WriteFieldHeader(2, WireType.String, writer); SubItemToken token_ = ProtoWriter.StartSubItem(item_, writer); Write(item_, writer); ProtoWriter.EndSubItem(token_, writer);}}
            // Unlike the int fields in other messages, this single message field is skipped
            // entirely when ydrPlayerOperableCard is null.
            if(obj.ydrPlayerOperableCard != null) {ProtoWriter.WriteFieldHeader(3, WireType.String, writer); SubItemToken token_ = ProtoWriter.StartSubItem(obj.ydrPlayerOperableCard, writer); Write(obj.ydrPlayerOperableCard, writer); ProtoWriter.EndSubItem(token_, writer);}
            // Extension data is appended after field 3, keeping the known fields in ascending
            // order.
            ProtoWriter.AppendExtensionData(obj, writer);
        }
        /// <summary>
        /// Reads a YDRScenesInfoNotify. The two repeated fields append items, while field 3 merges
        /// into the single nested message.
        /// </summary>
        private static global::Network.Message.YDRScenesInfoNotify Read(global::Network.Message.YDRScenesInfoNotify obj, ProtoReader reader) {
            int fieldNumber;
            while ((fieldNumber = reader.ReadFieldHeader()) > 0) { 
                if(fieldNumber == 1) {
                    if (obj == null) {global::Network.Message.YDRScenesInfoNotify typedObj = new global::Network.Message.YDRScenesInfoNotify(); ProtoReader.NoteObject(typedObj, reader); obj = typedObj;}
                    // Each element is decoded by the YDRPlayerScenesInfo overload in this file,
                    // which creates a fresh instance because null is passed in.
                    List<global::Network.Message.YDRPlayerScenesInfo> listValue_ = obj.ydrPlayerScenesInfos; if(listValue_ == null) {listValue_ = new List<global::Network.Message.YDRPlayerScenesInfo>();} int field = reader.FieldNumber; do {SubItemToken token_ = ProtoReader.StartSubItem(reader); global::Network.Message.YDRPlayerScenesInfo item_ = Read((global::Network.Message.YDRPlayerScenesInfo)null, reader); ProtoReader.EndSubItem(token_, reader); listValue_.Add(item_);} while (reader.TryReadFieldHeader(field));
                    continue;
                }
                else if(fieldNumber == 2) {
                    if (obj == null) {global::Network.Message.YDRScenesInfoNotify typedObj = new global::Network.Message.YDRScenesInfoNotify(); ProtoReader.NoteObject(typedObj, reader); obj = typedObj;}
                    // Field 2 entries are read with the same run-then-reenter pattern as the other
                    // repeated fields.
                    List<global::Network.Message.YDRLongCardInfo> listValue_ = obj.ydrOutCardsInfo; if(listValue_ == null) {listValue_ = new List<global::Network.Message.YDRLongCardInfo>();} int field = reader.FieldNumber; do {SubItemToken token_ = ProtoReader.StartSubItem(reader); global::Network.Message.YDRLongCardInfo item_ = Read((global::Network.Message.YDRLongCardInfo)null, reader); ProtoReader.EndSubItem(token_, reader); listValue_.Add(item_);} while (reader.TryReadFieldHeader(field));
                    continue;
                }
                else if(fieldNumber == 3) {
                    if (obj == null) {global::Network.Message.YDRScenesInfoNotify typedObj = new global::Network.Message.YDRScenesInfoNotify(); ProtoReader.NoteObject(typedObj, reader); obj = typedObj;}
                    // The sub-item token bounds the nested read, so the inner loop stops at the
                    // end of this embedded message rather than at the end of the whole buffer.
                    SubItemToken token_ = ProtoReader.StartSubItem(reader);
                    // The current value is passed in, so a second field 3 record merges its fields
                    // into the existing nested object instead of replacing it.
                    var field = Read(obj.ydrPlayerOperableCard, reader);
                    // EndSubItem must follow the nested read, so the reader returns to the outer
                    // message before the next header is read.
                    ProtoReader.EndSubItem(token_, reader);
                    // The assignment is guarded so that an existing nested object is never
                    // replaced by null.
                    if(field != null) {obj.ydrPlayerOperableCard = field;}
                    continue;
                }
                // Fields beyond 1 to 3 are kept as extension data.
                if (obj == null) {global::Network.Message.YDRScenesInfoNotify typedObj = new global::Network.Message.YDRScenesInfoNotify(); ProtoReader.NoteObject(typedObj, reader); obj = typedObj;}
                reader.AppendExtensionData(obj);
            }
            // An empty scenes notify is returned as an instance whose fields are left as the
            // constructor set them.
            if (obj == null) {global::Network.Message.YDRScenesInfoNotify typedObj = new global::Network.Message.YDRScenesInfoNotify(); ProtoReader.NoteObject(typedObj, reader); obj = typedObj;}

			return obj;
		}
        /// <summary>
        /// Writes a YDRSettlementNotify: roomID as field 1, repeated YDRHurtVo as field 2, and the
        /// YDRoomStatus enum as field 3.
        /// </summary>
        private static void Write(global::Network.Message.YDRSettlementNotify obj, ProtoWriter writer) {
            if(obj.GetType() != typeof(global::Network.Message.YDRSettlementNotify)) {TypeModel.ThrowUnexpectedSubtype(typeof(global::Network.Message.YDRSettlementNotify), obj.GetType());}
            var value = obj.roomID;
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            // roomID is always written, even when it is zero.
            ProtoWriter.WriteInt32((Int32)value, writer);
            // Each hurt entry is a separate field 2 record. A null list omits the field
            // altogether.
            if(obj.ydrHurtVoList != null) {List<global::Network.Message.YDRHurtVo> list_ = obj.ydrHurtVoList; foreach(var item_ in list_) {ProtoWriter.WriteFieldHeader(2, WireType.String, writer); SubItemToken token_ = ProtoWriter.StartSubItem(item_, writer); Write(item_, writer); ProtoWriter.EndSubItem(token_, writer);}}
            var value_ = obj.ydRoomStatus;
            // As with the player status, the header goes out before the enum value is validated.
            ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
                {global::Network.Message.YDRoomStatus tmp = value_; 
                // YDRoomStatus uses the wire numbers 1 to 8 in this order, from READY through
                // HUANG_JU. For example, PLAYING is written as 5 and OVER as 6.
                if(tmp == global::Network.Message.YDRoomStatus.READY) {ProtoWriter.WriteInt32((Int32)1, writer);}
                else if(tmp == global::Network.Message.YDRoomStatus.DISPATCHER_CARD) {ProtoWriter.WriteInt32((Int32)2, writer);}
                else if(tmp == global::Network.Message.YDRoomStatus.QI_CARD) {ProtoWriter.WriteInt32((Int32)3, writer);}
                else if(tmp == global::Network.Message.YDRoomStatus.TOU_CARD) {ProtoWriter.WriteInt32((Int32)4, writer);}
                else if(tmp == global::Network.Message.YDRoomStatus.PLAYING) {ProtoWriter.WriteInt32((Int32)5, writer);}
                else if(tmp == global::Network.Message.YDRoomStatus.OVER) {ProtoWriter.WriteInt32((Int32)6, writer);}
                else if(tmp == global::Network.Message.YDRoomStatus.NO_QI_OVER) {ProtoWriter.WriteInt32((Int32)7, writer);}
                else if(tmp == global::Network.Message.YDRoomStatus.HUANG_JU) {ProtoWriter.WriteInt32((Int32)8, writer);}
                else ProtoWriter.ThrowEnumException(writer, value_);}
            // Preserved unknown fields are appended after the status.
            ProtoWriter.AppendExtensionData(obj, writer);
        }
        /// <summary>
        /// Reads a YDRSettlementNotify, decoding the room status inline rather than through a
        /// separate enum overload.
        /// </summary>
        private static global::Network.Message.YDRSettlementNotify Read(global::Network.Message.YDRSettlementNotify obj, ProtoReader reader) {
            int fieldNumber;
            while ((fieldNumber = reader.ReadFieldHeader()) > 0) { 
                if(fieldNumber == 1) {
                    if (obj == null) {global::Network.Message.YDRSettlementNotify typedObj = new global::Network.Message.YDRSettlementNotify(); ProtoReader.NoteObject(typedObj, reader); obj = typedObj;}
                    // Last occurrence of field 1 wins.
                    obj.roomID = reader.ReadInt32();
                    continue;
                }
                else if(fieldNumber == 2) {
                    if (obj == null) {global::Network.Message.YDRSettlementNotify typedObj = new global::Network.Message.YDRSettlementNotify(); ProtoReader.NoteObject(typedObj, reader); obj = typedObj;}
                    // Hurt entries are read one sub-item at a time and appended in wire order.
                    List<global::Network.Message.YDRHurtVo> listValue_ = obj.ydrHurtVoList; if(listValue_ == null) {listValue_ = new List<global::Network.Message.YDRHurtVo>();} int field = reader.FieldNumber; do {SubItemToken token_ = ProtoReader.StartSubItem(reader); global::Network.Message.YDRHurtVo item_ = Read((global::Network.Message.YDRHurtVo)null, reader); ProtoReader.EndSubItem(token_, reader); listValue_.Add(item_);} while (reader.TryReadFieldHeader(field));
                    continue;
                }
                else if(fieldNumber == 3) {
                    if (obj == null) {global::Network.Message.YDRSettlementNotify typedObj = new global::Network.Message.YDRSettlementNotify(); ProtoReader.NoteObject(typedObj, reader); obj = typedObj;}
                    // The varint is read first and then mapped through the same 1 to 8 table that
                    // Write uses. A value of 7, for example, becomes NO_QI_OVER.
                    var value = reader.ReadInt32();           global::Network.Message.YDRoomStatus item;
            if(value == (Int32)1) {item = global::Network.Message.YDRoomStatus.READY;}
            else if(value == (Int32)2) {item = global::Network.Message.YDRoomStatus.DISPATCHER_CARD;}
            else if(value == (Int32)3) {item = global::Network.Message.YDRoomStatus.QI_CARD;}
            else if(value == (Int32)4) {item = global::Network.Message.YDRoomStatus.TOU_CARD;}
            else if(value == (Int32)5) {item = global::Network.Message.YDRoomStatus.PLAYING;}
            else if(value == (Int32)6) {item = global::Network.Message.YDRoomStatus.OVER;}
            else if(value == (Int32)7) {item = global::Network.Message.YDRoomStatus.NO_QI_OVER;}
            else if(value == (Int32)8) {item = global::Network.Message.YDRoomStatus.HUANG_JU;}
            else {reader.ThrowEnumException(typeof(global::Network.Message.YDRoomStatus), value); item = default(global::Network.Message.YDRoomStatus);}
            // Assigned only after decoding finishes, so the object receives either a mapped member
            // or the default value.
            obj.ydRoomStatus = item;
                    continue;
                }
                // Field numbers outside 1 to 3 are kept for re-emission by Write.
                if (obj == null) {global::Network.Message.YDRSettlementNotify typedObj = new global::Network.Message.YDRSettlementNotify(); ProtoReader.NoteObject(typedObj, reader); obj = typedObj;}
                reader.AppendExtensionData(obj);
            }
            // Settlement messages with no fields still come back as non-null objects.
            if (obj == null) {global::Network.Message.YDRSettlementNotify typedObj = new global::Network.Message.YDRSettlementNotify(); ProtoReader.NoteObject(typedObj, reader); obj = typedObj;}

			return obj;
		}
        /// <summary>
        /// Writes a YDRStatusNotify: uid as field 1 and a YDRPlayerStatus as field 2.
        /// </summary>
        private static void Write(global::Network.Message.YDRStatusNotify obj, ProtoWriter writer) {
            // The exact-type check rejects subclasses before writing.
            if(obj.GetType() != typeof(global::Network.Message.YDRStatusNotify)) {TypeModel.ThrowUnexpectedSubtype(typeof(global::Network.Message.YDRStatusNotify), obj.GetType());}
            var value = obj.uid;
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            ProtoWriter.WriteInt32((Int32)value, writer);
            var value_ = obj.status;
            // The status mapping here is the same as the standalone YDRPlayerStatus Write, but is
            // placed under field number 2.
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
                {global::Network.Message.YDRPlayerStatus tmp = value_; 
                // READY_ING goes out as 1 and BAO_ZI as 4. Any value outside these four throws
                // after the field 2 header has been written.
                if(tmp == global::Network.Message.YDRPlayerStatus.READY_ING) {ProtoWriter.WriteInt32((Int32)1, writer);}
                else if(tmp == global::Network.Message.YDRPlayerStatus.READY_OK) {ProtoWriter.WriteInt32((Int32)2, writer);}
                else if(tmp == global::Network.Message.YDRPlayerStatus.XIA_Ke) {ProtoWriter.WriteInt32((Int32)3, writer);}
                else if(tmp == global::Network.Message.YDRPlayerStatus.BAO_ZI) {ProtoWriter.WriteInt32((Int32)4, writer);}
                else ProtoWriter.ThrowEnumException(writer, value_);}
            // Unknown fields from an earlier Read are appended last.
            ProtoWriter.AppendExtensionData(obj, writer);
        }
        /// <summary>
        /// Reads a YDRStatusNotify; the status enum is decoded inline with the same table used by
        /// the standalone Read.
        /// </summary>
        private static global::Network.Message.YDRStatusNotify Read(global::Network.Message.YDRStatusNotify obj, ProtoReader reader) {
            int fieldNumber;
            while ((fieldNumber = reader.ReadFieldHeader()) > 0) { 
                if(fieldNumber == 1) {
                    if (obj == null) {global::Network.Message.YDRStatusNotify typedObj = new global::Network.Message.YDRStatusNotify(); ProtoReader.NoteObject(typedObj, reader); obj = typedObj;}
                    // Field 1 overwrites uid on each occurrence.
                    obj.uid = reader.ReadInt32();
                    continue;
                }
                else if(fieldNumber == 2) {
                    if (obj == null) {global::Network.Message.YDRStatusNotify typedObj = new global::Network.Message.YDRStatusNotify(); ProtoReader.NoteObject(typedObj, reader); obj = typedObj;}
                    // The raw varint is read before mapping, so a malformed number fails only at
                    // the mapping step below.
                    var value = reader.ReadInt32();           global::Network.Message.YDRPlayerStatus item;
            if(value == (Int32)1) {item = global::Network.Message.YDRPlayerStatus.READY_ING;}
            else if(value == (Int32)2) {item = global::Network.Message.YDRPlayerStatus.READY_OK;}
            else if(value == (Int32)3) {item = global::Network.Message.YDRPlayerStatus.XIA_Ke;}
            else if(value == (Int32)4) {item = global::Network.Message.YDRPlayerStatus.BAO_ZI;}
            else {reader.ThrowEnumException(typeof(global::Network.Message.YDRPlayerStatus), value); item = default(global::Network.Message.YDRPlayerStatus);}
            // The decoded status replaces any earlier value for field 2.
            obj.status = item;
                    continue;
                }
                // Unknown fields are captured on the object for later writing.
                if (obj == null) {global::Network.Message.YDRStatusNotify typedObj = new global::Network.Message.YDRStatusNotify(); ProtoReader.NoteObject(typedObj, reader); obj = typedObj;}
                reader.AppendExtensionData(obj);
            }
            // An empty message yields an instance with default uid and status.
            if (obj == null) {global::Network.Message.YDRStatusNotify typedObj = new global::Network.Message.YDRStatusNotify(); ProtoReader.NoteObject(typedObj, reader); obj = typedObj;}

			return obj;
		}
        /// <summary>
        /// Writes a YDRSyncCardNumberNotify as two always-present ints: roomID as field 1 and
        /// lastCardNumber as field 2.
        /// </summary>
        private static void Write(global::Network.Message.YDRSyncCardNumberNotify obj, ProtoWriter writer) {
            if(obj.GetType() != typeof(global::Network.Message.YDRSyncCardNumberNotify)) {TypeModel.ThrowUnexpectedSubtype(typeof(global::Network.Message.YDRSyncCardNumberNotify), obj.GetType());}
            var value = obj.roomID;
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            ProtoWriter.WriteInt32((Int32)value, writer);
            var value_ = obj.lastCardNumber;
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
            // A lastCardNumber of 0 is still written, so a reader can tell an explicit zero from a
            // default only through what the message type does on construction.
            ProtoWriter.WriteInt32((Int32)value_, writer);
            // Extension data follows the two known fields.
            ProtoWriter.AppendExtensionData(obj, writer);
        }
        /// <summary>
        /// Reads a YDRSyncCardNumberNotify. Both known fields are plain ints, and the last
        /// occurrence of each wins.
        /// </summary>
        private static global::Network.Message.YDRSyncCardNumberNotify Read(global::Network.Message.YDRSyncCardNumberNotify obj, ProtoReader reader) {
            int fieldNumber;
            while ((fieldNumber = reader.ReadFieldHeader()) > 0) { 
                if(fieldNumber == 1) {
                    if (obj == null) {global::Network.Message.YDRSyncCardNumberNotify typedObj = new global::Network.Message.YDRSyncCardNumberNotify(); ProtoReader.NoteObject(typedObj, reader); obj = typedObj;}
                    // Field 1 stores into roomID.
                    obj.roomID = reader.ReadInt32();
                    continue;
                }
                else if(fieldNumber == 2) {
                    if (obj == null) {global::Network.Message.YDRSyncCardNumberNotify typedObj = new global::Network.Message.YDRSyncCardNumberNotify(); ProtoReader.NoteObject(typedObj, reader); obj = typedObj;}
                    // Field 2 stores into lastCardNumber.
                    obj.lastCardNumber = reader.ReadInt32();
                    continue;
                }
                // Any other field number is preserved as extension data.
                if (obj == null) {global::Network.Message.YDRSyncCardNumberNotify typedObj = new global::Network.Message.YDRSyncCardNumberNotify(); ProtoReader.NoteObject(typedObj, reader); obj = typedObj;}
                reader.AppendExtensionData(obj);
            }
            // Returns a default instance when the payload has no fields.
            if (obj == null) {global::Network.Message.YDRSyncCardNumberNotify typedObj = new global::Network.Message.YDRSyncCardNumberNotify(); ProtoReader.NoteObject(typedObj, reader); obj = typedObj;}

			return obj;
		}
        /// <summary>
        /// Writes a YDRSyncCrrentJuNotify as three always-present ints: roomID as field 1, crrentJu
        /// as field 2 and maxJu as field 3.
        /// </summary>
        private static void Write(global::Network.Message.YDRSyncCrrentJuNotify obj, ProtoWriter writer) {
            // Subclass instances are rejected before any header is written.
            if(obj.GetType() != typeof(global::Network.Message.YDRSyncCrrentJuNotify)) {TypeModel.ThrowUnexpectedSubtype(typeof(global::Network.Message.YDRSyncCrrentJuNotify), obj.GetType());}
            var value = obj.roomID;
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            ProtoWriter.WriteInt32((Int32)value, writer);
            var value_ = obj.crrentJu;
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
            // crrentJu goes out as field 2, so crrentJu 3 encodes as the bytes 16, 3.
            ProtoWriter.WriteInt32((Int32)value_, writer);
            var value__ = obj.maxJu;
            // maxJu uses header byte 24 ((3 << 3) | 0).
            ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
            ProtoWriter.WriteInt32((Int32)value__, writer);
            // Unknown fields captured on read are appended after field 3.
            ProtoWriter.AppendExtensionData(obj, writer);
        }
    }
}
