/*
 * Hand-written-style protobuf-net serializers for a set of message types, one Write and one Read
 * overload per type, kept as static members of the Serializer type model. Write first rejects
 * subclasses, then emits each populated field as a numbered header plus value, and finally replays
 * any unknown fields kept from an earlier read. Read loops over field headers until the current
 * message or sub-item ends. It creates the target object lazily, assigns each known field, and
 * keeps unrecognised fields as extension data. Nested and repeated messages go through the same
 * overloads, framed by length-prefixed sub-items that the writer and reader open and close in
 * matching pairs.
 */
namespace Network.Message {
    using ProtoBuf;
    using ProtoBuf.Meta;
    using System;
    using System.Collections.Generic;
    
    
    public sealed partial class Serializer : TypeModel {
        
        /// <summary>
        /// Reads a GiftToRoleLog from the reader's current position. Passing a non-null obj merges
        /// into that instance: fields absent from the stream keep their old values, and fields
        /// present overwrite them. Passing null makes the method build a fresh instance, and the
        /// method returns an object even when the stream holds no fields at all.
        /// </summary>
        private static GiftToRoleLog Read(GiftToRoleLog obj, ProtoReader reader) {
            int num;
            // ReadFieldHeader returns 0 at the end of the stream or at the limit set by an
            // enclosing StartSubItem, so this loop reads exactly one message's fields. Fields may
            // arrive in any order, and a repeated field number simply overwrites the earlier
            // value.
            while ((num = reader.ReadFieldHeader()) > 0) {
                if ((num == 1)) {
                    // The object is created only when the first field arrives, and this same null
                    // check is repeated in every branch. A message whose fields all arrive in an
                    // unusual order still ends up with exactly one instance.
                    if ((obj == null)) {
                        Network.Message.GiftToRoleLog created = new Network.Message.GiftToRoleLog();
                        // Registers the new instance with the reader right after construction,
                        // before any field is assigned. It is done at this point so the reader
                        // already knows the object while its fields are being filled.
                        ProtoReader.NoteObject(created, reader);
                        obj = created;
                    }
                    // Field 1 is a varint read as a 32-bit int. A zero on the wire is assigned
                    // like any other value, so an explicit 0 replaces whatever sendUid held
                    // before.
                    int value = reader.ReadInt32();
                    obj.sendUid = value;
                    continue;
                }
                if ((num == 2)) {
                    if ((obj == null)) {
                        Network.Message.GiftToRoleLog created = new Network.Message.GiftToRoleLog();
                        ProtoReader.NoteObject(created, reader);
                        obj = created;
                    }
                    string value = reader.ReadString();
                    // ReadString yields the decoded text, and an empty length-prefixed string
                    // comes through as "". The null guard only prevents overwriting an existing
                    // name with null.
                    if ((value != null)) {
                        obj.sendRoleName = value;
                    }
                    continue;
                }
                if ((num == 3)) {
                    if ((obj == null)) {
                        Network.Message.GiftToRoleLog created = new Network.Message.GiftToRoleLog();
                        ProtoReader.NoteObject(created, reader);
                        obj = created;
                    }
                    int value = reader.ReadInt32();
                    obj.toUid = value;
                    continue;
                }
                if ((num == 4)) {
                    if ((obj == null)) {
                        Network.Message.GiftToRoleLog created = new Network.Message.GiftToRoleLog();
                        ProtoReader.NoteObject(created, reader);
                        obj = created;
                    }
                    string value = reader.ReadString();
                    if ((value != null)) {
                        obj.toRoleName = value;
                    }
                    continue;
                }
                if ((num == 5)) {
                    if ((obj == null)) {
                        Network.Message.GiftToRoleLog created = new Network.Message.GiftToRoleLog();
                        ProtoReader.NoteObject(created, reader);
                        obj = created;
                    }
                    int value = reader.ReadInt32();
                    obj.currencyType = value;
                    continue;
                }
                if ((num == 6)) {
                    if ((obj == null)) {
                        Network.Message.GiftToRoleLog created = new Network.Message.GiftToRoleLog();
                        ProtoReader.NoteObject(created, reader);
                        obj = created;
                    }
                    int value = reader.ReadInt32();
                    obj.amount = value;
                    continue;
                }
                if ((num == 7)) {
                    if ((obj == null)) {
                        Network.Message.GiftToRoleLog created = new Network.Message.GiftToRoleLog();
                        ProtoReader.NoteObject(created, reader);
                        obj = created;
                    }
                    // The time field is read as a 64-bit varint, unlike the other numeric fields
                    // here, so it must stay long on both sides to keep values above the int range.
                    long value = reader.ReadInt64();
                    obj.time = value;
                    continue;
                }
                // Any field number other than 1 to 7 lands here, including numbers added by newer
                // peers. The object is created first so the unknown data has somewhere to go.
                if ((obj == null)) {
                    Network.Message.GiftToRoleLog created = new Network.Message.GiftToRoleLog();
                    ProtoReader.NoteObject(created, reader);
                    obj = created;
                }
                // Copies the raw field into obj's extension store instead of dropping it. A later
                // Write of the same object can then re-emit it through AppendExtensionData.
                reader.AppendExtensionData(obj);
            }
            // Reached when the loop saw no fields at all, for example a zero-length sub-item.
            // Returning a new default object rather than null means callers never have to check
            // for null.
            if ((obj == null)) {
                Network.Message.GiftToRoleLog created = new Network.Message.GiftToRoleLog();
                ProtoReader.NoteObject(created, reader);
                obj = created;
            }
            return obj;
        }
        
        /// <summary>
        /// Writes a GroupBaseData as fields 1 to 6. Strings are skipped only when null, and ints
        /// are skipped when zero, which matches the protobuf convention that an absent scalar reads
        /// back as its default.
        /// </summary>
        private static void Write(GroupBaseData obj, ProtoWriter writer) {
            // Only the exact type is supported, because a subclass would carry data this writer
            // knows nothing about. ThrowUnexpectedSubtype raises instead of silently writing a
            // partial message.
            if ((((object)(obj.GetType())) != typeof(GroupBaseData))) {
                TypeModel.ThrowUnexpectedSubtype(typeof(GroupBaseData), obj.GetType());
            }
            // gid and groupName are written whenever they are non-null, even when empty. An empty
            // gid therefore still costs two bytes, header 0x0A followed by length 0.
            string gid = obj.gid;
            if ((gid != null)) {
                ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
                ProtoWriter.WriteString(gid, writer);
            }
            string groupName = obj.groupName;
            if ((groupName != null)) {
                ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
                ProtoWriter.WriteString(groupName, writer);
            }
            // A uid of 0 is omitted. Because Read leaves missing fields untouched, a zero uid does
            // not reset a non-zero uid when merging into an existing object.
            int uid = obj.uid;
            if ((uid != 0)) {
                ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
                ProtoWriter.WriteInt32(uid, writer);
            }
            int creatorid = obj.creatorid;
            if ((creatorid != 0)) {
                ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
                ProtoWriter.WriteInt32(creatorid, writer);
            }
            string notice = obj.notice;
            if ((notice != null)) {
                // Unlike gid and groupName, notice is also skipped when empty, so "" and null both
                // produce no field 5 on the wire.
                if ((notice != "")) {
                    ProtoWriter.WriteFieldHeader(5, WireType.String, writer);
                    ProtoWriter.WriteString(notice, writer);
                }
            }
            // count follows the same zero-skip rule: for example, count = 3 writes header 0x30 and
            // then byte 0x03, while count = 0 writes nothing.
            int count = obj.count;
            if ((count != 0)) {
                ProtoWriter.WriteFieldHeader(6, WireType.Variant, writer);
                ProtoWriter.WriteInt32(count, writer);
            }
            // Extension data is appended last, after the known fields, so unknown fields read
            // earlier are echoed back with their original numbers.
            ProtoWriter.AppendExtensionData(obj, writer);
        }
        
        /// <summary>
        /// Reads a GroupBaseData using the same lazy-create and merge rules as the other Read
        /// overloads. It is also called for the nested groupInfo field and for each element of a
        /// group list.
        /// </summary>
        private static GroupBaseData Read(GroupBaseData obj, ProtoReader reader) {
            int num;
            while ((num = reader.ReadFieldHeader()) > 0) {
                if ((num == 1)) {
                    if ((obj == null)) {
                        Network.Message.GroupBaseData created = new Network.Message.GroupBaseData();
                        ProtoReader.NoteObject(created, reader);
                        obj = created;
                    }
                    string value = reader.ReadString();
                    if ((value != null)) {
                        obj.gid = value;
                    }
                    continue;
                }
                if ((num == 2)) {
                    if ((obj == null)) {
                        Network.Message.GroupBaseData created = new Network.Message.GroupBaseData();
                        ProtoReader.NoteObject(created, reader);
                        obj = created;
                    }
                    string value = reader.ReadString();
                    if ((value != null)) {
                        obj.groupName = value;
                    }
                    continue;
                }
                if ((num == 3)) {
                    if ((obj == null)) {
                        Network.Message.GroupBaseData created = new Network.Message.GroupBaseData();
                        ProtoReader.NoteObject(created, reader);
                        obj = created;
                    }
                    int value = reader.ReadInt32();
                    obj.uid = value;
                    continue;
                }
                if ((num == 4)) {
                    if ((obj == null)) {
                        Network.Message.GroupBaseData created = new Network.Message.GroupBaseData();
                        ProtoReader.NoteObject(created, reader);
                        obj = created;
                    }
                    int value = reader.ReadInt32();
                    obj.creatorid = value;
                    continue;
                }
                if ((num == 5)) {
                    if ((obj == null)) {
                        Network.Message.GroupBaseData created = new Network.Message.GroupBaseData();
                        ProtoReader.NoteObject(created, reader);
                        obj = created;
                    }
                    string value = reader.ReadString();
                    if ((value != null)) {
                        obj.notice = value;
                    }
                    continue;
                }
                if ((num == 6)) {
                    if ((obj == null)) {
                        Network.Message.GroupBaseData created = new Network.Message.GroupBaseData();
                        ProtoReader.NoteObject(created, reader);
                        obj = created;
                    }
                    int value = reader.ReadInt32();
                    obj.count = value;
                    continue;
                }
                // Field numbers outside 1 to 6, or a known number arriving with an unexpected
                // meaning to a newer sender, are preserved as extension data here.
                if ((obj == null)) {
                    Network.Message.GroupBaseData created = new Network.Message.GroupBaseData();
                    ProtoReader.NoteObject(created, reader);
                    obj = created;
                }
                reader.AppendExtensionData(obj);
            }
            if ((obj == null)) {
                Network.Message.GroupBaseData created = new Network.Message.GroupBaseData();
                ProtoReader.NoteObject(created, reader);
                obj = created;
            }
            return obj;
        }
        
        /// <summary>
        /// Writes a GroupInfoAnswer: an optional nested GroupBaseData as field 1, then one field-2
        /// entry per member, and finally any extension data.
        /// </summary>
        private static void Write(GroupInfoAnswer obj, ProtoWriter writer) {
            if ((((object)(obj.GetType())) != typeof(GroupInfoAnswer))) {
                TypeModel.ThrowUnexpectedSubtype(typeof(GroupInfoAnswer), obj.GetType());
            }
            Network.Message.GroupBaseData groupInfo = obj.groupInfo;
            if ((groupInfo != null)) {
                // A nested message uses WireType.String, the length-delimited wire type, so a
                // reader that does not know the field can still skip it by length.
                ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
                // StartSubItem returns a token marking where the length prefix belongs. The nested
                // Write must run completely before EndSubItem, because EndSubItem uses that token
                // to fill in the byte count.
                SubItemToken token = ProtoWriter.StartSubItem(groupInfo, writer);
                Write(groupInfo, writer);
                ProtoWriter.EndSubItem(token, writer);
            }
            // A null members list writes nothing, and an empty list also writes nothing. The
            // reader cannot tell the two apart.
            List<Network.Message.GroupMemberData> members = obj.members;
            if ((members != null)) {
                List<Network.Message.GroupMemberData>.Enumerator enumerator = members.GetEnumerator();
                try {
                    for (
                    ; enumerator.MoveNext(); 
                    ) {
                        Network.Message.GroupMemberData member = enumerator.Current;
                        // Each element gets its own header and length prefix rather than one
                        // packed block. Three members produce three separate field-2 records in
                        // list order.
                        ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
                        SubItemToken token = ProtoWriter.StartSubItem(member, writer);
                        Write(member, writer);
                        ProtoWriter.EndSubItem(token, writer);
                    }
                }
                finally {
                    ((System.IDisposable)(enumerator)).Dispose();
                }
            }
            ProtoWriter.AppendExtensionData(obj, writer);
        }
        
        /// <summary>
        /// Reads a GroupInfoAnswer: field 1 is merged into the nested GroupBaseData, and
        /// consecutive field-2 records are decoded as member sub-messages.
        /// </summary>
        private static GroupInfoAnswer Read(GroupInfoAnswer obj, ProtoReader reader) {
            int num;
            while ((num = reader.ReadFieldHeader()) > 0) {
                if ((num == 1)) {
                    if ((obj == null)) {
                        Network.Message.GroupInfoAnswer created = new Network.Message.GroupInfoAnswer();
                        ProtoReader.NoteObject(created, reader);
                        obj = created;
                    }
                    // The existing groupInfo is handed to the nested Read, so a second field-1
                    // record in the same stream merges into the first rather than replacing it.
                    Network.Message.GroupBaseData existing = obj.groupInfo;
                    // StartSubItem reads the length prefix and limits the reader, so the nested
                    // Read loop stops at the end of this sub-message instead of consuming the
                    // parent's fields.
                    SubItemToken token = ProtoReader.StartSubItem(reader);
                    Network.Message.GroupBaseData read = Read(existing, reader);
                    ProtoReader.EndSubItem(token, reader);
                    Network.Message.GroupBaseData groupInfo = read;
                    // The nested Read never returns null, so this assignment always takes place,
                    // even for an empty sub-message.
                    if ((groupInfo != null)) {
                        obj.groupInfo = groupInfo;
                    }
                    continue;
                }
                if ((num == 2)) {
                    if ((obj == null)) {
                        Network.Message.GroupInfoAnswer created = new Network.Message.GroupInfoAnswer();
                        ProtoReader.NoteObject(created, reader);
                        obj = created;
                    }
                    // When members is null a fresh list is created here to collect the elements
                    // read below.
                    List<Network.Message.GroupMemberData> members = obj.members;
                    if ((members == null)) {
                        members = new List<Network.Message.GroupMemberData>();
                    }
                    // Remembers the field number so the do-while below can keep consuming elements
                    // while the next header has the same number.
                    int fieldNumber = reader.FieldNumber;
                    // TryReadFieldHeader consumes the next header only when it matches
                    // fieldNumber. A run of field-2 records is handled in one pass, and the first
                    // different field falls back to the outer loop.
                    do {
                        List<Network.Message.GroupMemberData> list = members;
                        SubItemToken token = ProtoReader.StartSubItem(reader);
                        // Passing null gives every element its own new GroupMemberData, rather
                        // than merging successive members into one object.
                        Network.Message.GroupMemberData member = Read((Network.Message.GroupMemberData)null, reader);
                        ProtoReader.EndSubItem(token, reader);
                        list.Add(member);
                    }
                    while (reader.TryReadFieldHeader(fieldNumber));
                    continue;
                }
                if ((obj == null)) {
                    Network.Message.GroupInfoAnswer created = new Network.Message.GroupInfoAnswer();
                    ProtoReader.NoteObject(created, reader);
                    obj = created;
                }
                reader.AppendExtensionData(obj);
            }
            if ((obj == null)) {
                Network.Message.GroupInfoAnswer created = new Network.Message.GroupInfoAnswer();
                ProtoReader.NoteObject(created, reader);
                obj = created;
            }
            return obj;
        }
        
        /// <summary>
        /// Writes a GroupInfoRequest. gid is written unconditionally, even when zero: gid = 5
        /// produces bytes 0x08 0x05, and gid = 0 produces 0x08 0x00.
        /// </summary>
        private static void Write(GroupInfoRequest obj, ProtoWriter writer) {
            if ((((object)(obj.GetType())) != typeof(GroupInfoRequest))) {
                TypeModel.ThrowUnexpectedSubtype(typeof(GroupInfoRequest), obj.GetType());
            }
            int gid = obj.gid;
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            ProtoWriter.WriteInt32(gid, writer);
            ProtoWriter.AppendExtensionData(obj, writer);
        }
        
        /// <summary>
        /// Reads a GroupInfoRequest. Only field 1 is recognised, and any other field is kept as
        /// extension data.
        /// </summary>
        private static GroupInfoRequest Read(GroupInfoRequest obj, ProtoReader reader) {
            int num;
            while ((num = reader.ReadFieldHeader()) > 0) {
                if ((num == 1)) {
                    if ((obj == null)) {
                        Network.Message.GroupInfoRequest created = new Network.Message.GroupInfoRequest();
                        ProtoReader.NoteObject(created, reader);
                        obj = created;
                    }
                    int value = reader.ReadInt32();
                    obj.gid = value;
                    continue;
                }
                if ((obj == null)) {
                    Network.Message.GroupInfoRequest created = new Network.Message.GroupInfoRequest();
                    ProtoReader.NoteObject(created, reader);
                    obj = created;
                }
                reader.AppendExtensionData(obj);
            }
            if ((obj == null)) {
                Network.Message.GroupInfoRequest created = new Network.Message.GroupInfoRequest();
                ProtoReader.NoteObject(created, reader);
                obj = created;
            }
            return obj;
        }
        
        /// <summary>
        /// Writes a GroupListAnswer: every group as a separate length-prefixed field-1 record, then
        /// count as field 2 when non-zero.
        /// </summary>
        private static void Write(GroupListAnswer obj, ProtoWriter writer) {
            if ((((object)(obj.GetType())) != typeof(GroupListAnswer))) {
                TypeModel.ThrowUnexpectedSubtype(typeof(GroupListAnswer), obj.GetType());
            }
            List<Network.Message.GroupBaseData> groups = obj.groups;
            if ((groups != null)) {
                List<Network.Message.GroupBaseData>.Enumerator enumerator = groups.GetEnumerator();
                try {
                    for (
                    ; enumerator.MoveNext(); 
                    ) {
                        Network.Message.GroupBaseData group = enumerator.Current;
                        ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
                        SubItemToken token = ProtoWriter.StartSubItem(group, writer);
                        // Uses the GroupBaseData Write overload above, so each group is again
                        // checked for exact type and written with the same default-skipping rules.
                        Write(group, writer);
                        ProtoWriter.EndSubItem(token, writer);
                    }
                }
                finally {
                    ((System.IDisposable)(enumerator)).Dispose();
                }
            }
            // count is written independently of groups. Nothing here ties it to the number of list
            // entries.
            int count = obj.count;
            if ((count != 0)) {
                ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
                ProtoWriter.WriteInt32(count, writer);
            }
            ProtoWriter.AppendExtensionData(obj, writer);
        }
        
        /// <summary>
        /// Reads a GroupListAnswer. Runs of field-1 records become GroupBaseData elements, and
        /// field 2 sets count.
        /// </summary>
        private static GroupListAnswer Read(GroupListAnswer obj, ProtoReader reader) {
            int num;
            while ((num = reader.ReadFieldHeader()) > 0) {
                if ((num == 1)) {
                    if ((obj == null)) {
                        Network.Message.GroupListAnswer created = new Network.Message.GroupListAnswer();
                        ProtoReader.NoteObject(created, reader);
                        obj = created;
                    }
                    List<Network.Message.GroupBaseData> groups = obj.groups;
                    if ((groups == null)) {
                        groups = new List<Network.Message.GroupBaseData>();
                    }
                    // Captures the group field number so consecutive group records are read in one
                    // do-while without returning to the outer dispatch.
                    int fieldNumber = reader.FieldNumber;
                    do {
                        List<Network.Message.GroupBaseData> list = groups;
                        SubItemToken token = ProtoReader.StartSubItem(reader);
                        // Each element starts from null, so each group in the stream yields a
                        // distinct GroupBaseData instance.
                        Network.Message.GroupBaseData group = Read((Network.Message.GroupBaseData)null, reader);
                        ProtoReader.EndSubItem(token, reader);
                        list.Add(group);
                    }
                    while (reader.TryReadFieldHeader(fieldNumber));
                    continue;
                }
                if ((num == 2)) {
                    if ((obj == null)) {
                        Network.Message.GroupListAnswer created = new Network.Message.GroupListAnswer();
                        ProtoReader.NoteObject(created, reader);
                        obj = created;
                    }
                    int value = reader.ReadInt32();
                    obj.count = value;
                    continue;
                }
                if ((obj == null)) {
                    Network.Message.GroupListAnswer created = new Network.Message.GroupListAnswer();
                    ProtoReader.NoteObject(created, reader);
                    obj = created;
                }
                reader.AppendExtensionData(obj);
            }
            if ((obj == null)) {
                Network.Message.GroupListAnswer created = new Network.Message.GroupListAnswer();
                ProtoReader.NoteObject(created, reader);
                obj = created;
            }
            return obj;
        }
        
        /// <summary>
        /// GroupListRequest has no known fields, so its encoding is only whatever extension data
        /// the object carries, often zero bytes.
        /// </summary>
        private static void Write(GroupListRequest obj, ProtoWriter writer) {
            if ((((object)(obj.GetType())) != typeof(GroupListRequest))) {
                TypeModel.ThrowUnexpectedSubtype(typeof(GroupListRequest), obj.GetType());
            }
            ProtoWriter.AppendExtensionData(obj, writer);
        }
        
        /// <summary>
        /// With no known fields, every field read is stored as extension data. An empty stream
        /// still yields a new default instance through the final null check.
        /// </summary>
        private static GroupListRequest Read(GroupListRequest obj, ProtoReader reader) {
            int num;
            while ((num = reader.ReadFieldHeader()) > 0) {
                if ((obj == null)) {
                    Network.Message.GroupListRequest created = new Network.Message.GroupListRequest();
                    ProtoReader.NoteObject(created, reader);
                    obj = created;
                }
                reader.AppendExtensionData(obj);
            }
            if ((obj == null)) {
                Network.Message.GroupListRequest created = new Network.Message.GroupListRequest();
                ProtoReader.NoteObject(created, reader);
                obj = created;
            }
            return obj;
        }
        
        /// <summary>
        /// Writes a GroupMemberData. uid is always written, the two strings are skipped when null
        /// or empty, and the remaining numbers are skipped when zero.
        /// </summary>
        private static void Write(GroupMemberData obj, ProtoWriter writer) {
            if ((((object)(obj.GetType())) != typeof(GroupMemberData))) {
                TypeModel.ThrowUnexpectedSubtype(typeof(GroupMemberData), obj.GetType());
            }
            // uid has no zero check, so a member with uid 0 still produces 0x08 0x00. A negative
            // uid is written as a ten-byte varint, as protobuf does for int32.
            int uid = obj.uid;
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            ProtoWriter.WriteInt32(uid, writer);
            string name = obj.name;
            if ((name != null)) {
                // Empty name and portrait strings are omitted just like null ones, so a reader
                // sees no field and keeps its existing or default value.
                if ((name != "")) {
                    ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
                    ProtoWriter.WriteString(name, writer);
                }
            }
            string portrait = obj.portrait;
            if ((portrait != null)) {
                if ((portrait != "")) {
                    ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
                    ProtoWriter.WriteString(portrait, writer);
                }
            }
            int sex = obj.sex;
            if ((sex != 0)) {
                ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
                ProtoWriter.WriteInt32(sex, writer);
            }
            int online = obj.online;
            if ((online != 0)) {
                ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
                ProtoWriter.WriteInt32(online, writer);
            }
            // joinTime is a 64-bit value compared with 0L and written as a varint. For example,
            // 1000 encodes as header 0x30 followed by 0xE8 0x07.
            long joinTime = obj.joinTime;
            if ((joinTime != ((long)(0)))) {
                ProtoWriter.WriteFieldHeader(6, WireType.Variant, writer);
                ProtoWriter.WriteInt64(joinTime, writer);
            }
            ProtoWriter.AppendExtensionData(obj, writer);
        }
        
        /// <summary>
        /// Reads a GroupMemberData field by field. It is called with null for every element of a
        /// member list, so each call normally builds a fresh object.
        /// </summary>
        private static GroupMemberData Read(GroupMemberData obj, ProtoReader reader) {
            int num;
            while ((num = reader.ReadFieldHeader()) > 0) {
                if ((num == 1)) {
                    if ((obj == null)) {
                        Network.Message.GroupMemberData created = new Network.Message.GroupMemberData();
                        ProtoReader.NoteObject(created, reader);
                        obj = created;
                    }
                    int value = reader.ReadInt32();
                    obj.uid = value;
                    continue;
                }
                if ((num == 2)) {
                    if ((obj == null)) {
                        Network.Message.GroupMemberData created = new Network.Message.GroupMemberData();
                        ProtoReader.NoteObject(created, reader);
                        obj = created;
                    }
                    string value = reader.ReadString();
                    if ((value != null)) {
                        obj.name = value;
                    }
                    continue;
                }
                if ((num == 3)) {
                    if ((obj == null)) {
                        Network.Message.GroupMemberData created = new Network.Message.GroupMemberData();
                        ProtoReader.NoteObject(created, reader);
                        obj = created;
                    }
                    string value = reader.ReadString();
                    if ((value != null)) {
                        obj.portrait = value;
                    }
                    continue;
                }
                if ((num == 4)) {
                    if ((obj == null)) {
                        Network.Message.GroupMemberData created = new Network.Message.GroupMemberData();
                        ProtoReader.NoteObject(created, reader);
                        obj = created;
                    }
                    int value = reader.ReadInt32();
                    obj.sex = value;
                    continue;
                }
                if ((num == 5)) {
                    if ((obj == null)) {
                        Network.Message.GroupMemberData created = new Network.Message.GroupMemberData();
                        ProtoReader.NoteObject(created, reader);
                        obj = created;
                    }
                    int value = reader.ReadInt32();
                    obj.online = value;
                    continue;
                }
                if ((num == 6)) {
                    if ((obj == null)) {
                        Network.Message.GroupMemberData created = new Network.Message.GroupMemberData();
                        ProtoReader.NoteObject(created, reader);
                        obj = created;
                    }
                    // Field 6 is read with ReadInt64, matching the long written by the writer.
                    // Reading it as 32-bit would fail for larger values.
                    long value = reader.ReadInt64();
                    obj.joinTime = value;
                    continue;
                }
                if ((obj == null)) {
                    Network.Message.GroupMemberData created = new Network.Message.GroupMemberData();
                    ProtoReader.NoteObject(created, reader);
                    obj = created;
                }
                reader.AppendExtensionData(obj);
            }
            if ((obj == null)) {
                Network.Message.GroupMemberData created = new Network.Message.GroupMemberData();
                ProtoReader.NoteObject(created, reader);
                obj = created;
            }
            return obj;
        }
        
        /// <summary>
        /// Writes a HoldCardsVo: uid always as field 1, then one length-prefixed field-2 record per
        /// card in list order.
        /// </summary>
        private static void Write(HoldCardsVo obj, ProtoWriter writer) {
            if ((((object)(obj.GetType())) != typeof(HoldCardsVo))) {
                TypeModel.ThrowUnexpectedSubtype(typeof(HoldCardsVo), obj.GetType());
            }
            int uid = obj.uid;
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            ProtoWriter.WriteInt32(uid, writer);
            List<Network.Message.MJCardInfo> cardInfo = obj.cardInfo;
            if ((cardInfo != null)) {
                List<Network.Message.MJCardInfo>.Enumerator enumerator = cardInfo.GetEnumerator();
                try {
                    for (
                    ; enumerator.MoveNext(); 
                    ) {
                        Network.Message.MJCardInfo card = enumerator.Current;
                        ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
                        SubItemToken token = ProtoWriter.StartSubItem(card, writer);
                        // Delegates to the MJCardInfo overload of Write inside the sub-item
                        // framing, so the card's bytes are counted into its length prefix.
                        Write(card, writer);
                        ProtoWriter.EndSubItem(token, writer);
                    }
                }
                finally {
                    ((System.IDisposable)(enumerator)).Dispose();
                }
            }
            ProtoWriter.AppendExtensionData(obj, writer);
        }
        
        /// <summary>
        /// Reads a HoldCardsVo. uid comes from field 1, and each run of field-2 records is decoded
        /// as a sequence of MJCardInfo sub-messages.
        /// </summary>
        private static HoldCardsVo Read(HoldCardsVo obj, ProtoReader reader) {
            int num;
            while ((num = reader.ReadFieldHeader()) > 0) {
                if ((num == 1)) {
                    if ((obj == null)) {
                        Network.Message.HoldCardsVo created = new Network.Message.HoldCardsVo();
                        ProtoReader.NoteObject(created, reader);
                        obj = created;
                    }
                    int value = reader.ReadInt32();
                    obj.uid = value;
                    continue;
                }
                if ((num == 2)) {
                    if ((obj == null)) {
                        Network.Message.HoldCardsVo created = new Network.Message.HoldCardsVo();
                        ProtoReader.NoteObject(created, reader);
                        obj = created;
                    }
                    List<Network.Message.MJCardInfo> cardInfo = obj.cardInfo;
                    if ((cardInfo == null)) {
                        cardInfo = new List<Network.Message.MJCardInfo>();
                    }
                    int fieldNumber = reader.FieldNumber;
                    do {
                        List<Network.Message.MJCardInfo> list = cardInfo;
                        SubItemToken token = ProtoReader.StartSubItem(reader);
                        // A null start object means each card record becomes its own MJCardInfo,
                        // in the order the records appear on the wire.
                        Network.Message.MJCardInfo card = Read((Network.Message.MJCardInfo)null, reader);
                        ProtoReader.EndSubItem(token, reader);
                        list.Add(card);
                    }
                    while (reader.TryReadFieldHeader(fieldNumber));
                    continue;
                }
                if ((obj == null)) {
                    Network.Message.HoldCardsVo created = new Network.Message.HoldCardsVo();
                    ProtoReader.NoteObject(created, reader);
                    obj = created;
                }
                reader.AppendExtensionData(obj);
            }
            if ((obj == null)) {
                Network.Message.HoldCardsVo created = new Network.Message.HoldCardsVo();
                ProtoReader.NoteObject(created, reader);
                obj = created;
            }
            return obj;
        }
        
        /// <summary>
        /// Writes an IntIntME with both key and value always present, so a pair of zeros still
        /// encodes as 0x08 0x00 0x10 0x00.
        /// </summary>
        private static void Write(IntIntME obj, ProtoWriter writer) {
            if ((((object)(obj.GetType())) != typeof(IntIntME))) {
                TypeModel.ThrowUnexpectedSubtype(typeof(IntIntME), obj.GetType());
            }
            int key = obj.key;
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            ProtoWriter.WriteInt32(key, writer);
            int value = obj.value;
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
            ProtoWriter.WriteInt32(value, writer);
            ProtoWriter.AppendExtensionData(obj, writer);
        }
        
        /// <summary>
        /// Reads an IntIntME. key and value take whatever arrives last for fields 1 and 2, and
        /// values not on the wire keep their current or default value.
        /// </summary>
        private static IntIntME Read(IntIntME obj, ProtoReader reader) {
            int num;
            while ((num = reader.ReadFieldHeader()) > 0) {
                if ((num == 1)) {
                    if ((obj == null)) {
                        Network.Message.IntIntME created = new Network.Message.IntIntME();
                        ProtoReader.NoteObject(created, reader);
                        obj = created;
                    }
                    int value = reader.ReadInt32();
                    obj.key = value;
                    continue;
                }
                if ((num == 2)) {
                    if ((obj == null)) {
                        Network.Message.IntIntME created = new Network.Message.IntIntME();
                        ProtoReader.NoteObject(created, reader);
                        obj = created;
                    }
                    int value = reader.ReadInt32();
                    obj.value = value;
                    continue;
                }
                if ((obj == null)) {
                    Network.Message.IntIntME created = new Network.Message.IntIntME();
                    ProtoReader.NoteObject(created, reader);
                    obj = created;
                }
                reader.AppendExtensionData(obj);
            }
            if ((obj == null)) {
                Network.Message.IntIntME created = new Network.Message.IntIntME();
                ProtoReader.NoteObject(created, reader);
                obj = created;
            }
            return obj;
        }
        
        /// <summary>
        /// Writes an IntStrME: key always, and value only when non-null. An empty value is still
        /// written, as header 0x12 and length 0.
        /// </summary>
        private static void Write(IntStrME obj, ProtoWriter writer) {
            if ((((object)(obj.GetType())) != typeof(IntStrME))) {
                TypeModel.ThrowUnexpectedSubtype(typeof(IntStrME), obj.GetType());
            }
            int key = obj.key;
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            ProtoWriter.WriteInt32(key, writer);
            string value = obj.value;
            if ((value != null)) {
                ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
                ProtoWriter.WriteString(value, writer);
            }
            ProtoWriter.AppendExtensionData(obj, writer);
        }
        
        /// <summary>
        /// Reads an IntStrME. A field-2 string replaces value, and a missing field 2 leaves value
        /// unchanged.
        /// </summary>
        private static IntStrME Read(IntStrME obj, ProtoReader reader) {
            int num;
            while ((num = reader.ReadFieldHeader()) > 0) {
                if ((num == 1)) {
                    if ((obj == null)) {
                        Network.Message.IntStrME created = new Network.Message.IntStrME();
                        ProtoReader.NoteObject(created, reader);
                        obj = created;
                    }
                    int value = reader.ReadInt32();
                    obj.key = value;
                    continue;
                }
                if ((num == 2)) {
                    if ((obj == null)) {
                        Network.Message.IntStrME created = new Network.Message.IntStrME();
                        ProtoReader.NoteObject(created, reader);
                        obj = created;
                    }
                    string value = reader.ReadString();
                    if ((value != null)) {
                        obj.value = value;
                    }
                    continue;
                }
                if ((obj == null)) {
                    Network.Message.IntStrME created = new Network.Message.IntStrME();
                    ProtoReader.NoteObject(created, reader);
                    obj = created;
                }
                reader.AppendExtensionData(obj);
            }
            if ((obj == null)) {
                Network.Message.IntStrME created = new Network.Message.IntStrME();
                ProtoReader.NoteObject(created, reader);
                obj = created;
            }
            return obj;
        }
        
        /// <summary>
        /// Writes an InviteJoinGroupRequest: groupid when non-null, including empty, then uid
        /// unconditionally as field 2.
        /// </summary>
        private static void Write(InviteJoinGroupRequest obj, ProtoWriter writer) {
            if ((((object)(obj.GetType())) != typeof(InviteJoinGroupRequest))) {
                TypeModel.ThrowUnexpectedSubtype(typeof(InviteJoinGroupRequest), obj.GetType());
            }
            string groupid = obj.groupid;
            if ((groupid != null)) {
                ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
                ProtoWriter.WriteString(groupid, writer);
            }
            int uid = obj.uid;
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
            ProtoWriter.WriteInt32(uid, writer);
            ProtoWriter.AppendExtensionData(obj, writer);
        }
        
        /// <summary>
        /// Reads an InviteJoinGroupRequest. Field 1 is the string groupid and field 2 the int uid,
        /// and any other field is kept as extension data.
        /// </summary>
        private static InviteJoinGroupRequest Read(InviteJoinGroupRequest obj, ProtoReader reader) {
            int num;
            while ((num = reader.ReadFieldHeader()) > 0) {
                if ((num == 1)) {
                    if ((obj == null)) {
                        Network.Message.InviteJoinGroupRequest created = new Network.Message.InviteJoinGroupRequest();
                        ProtoReader.NoteObject(created, reader);
                        obj = created;
                    }
                    string value = reader.ReadString();
                    if ((value != null)) {
                        obj.groupid = value;
                    }
                    continue;
                }
                if ((num == 2)) {
                    if ((obj == null)) {
                        Network.Message.InviteJoinGroupRequest created = new Network.Message.InviteJoinGroupRequest();
                        ProtoReader.NoteObject(created, reader);
                        obj = created;
                    }
                    int value = reader.ReadInt32();
                    obj.uid = value;
                    continue;
                }
                if ((obj == null)) {
                    Network.Message.InviteJoinGroupRequest created = new Network.Message.InviteJoinGroupRequest();
                    ProtoReader.NoteObject(created, reader);
                    obj = created;
                }
                reader.AppendExtensionData(obj);
            }
            if ((obj == null)) {
                Network.Message.InviteJoinGroupRequest created = new Network.Message.InviteJoinGroupRequest();
                ProtoReader.NoteObject(created, reader);
                obj = created;
            }
            return obj;
        }
        
        /// <summary>
        /// Writes an InviteJoinGroupRequestAnswer with uid and result both always written. A result
        /// of 0 is sent explicitly rather than being left for the reader to infer from absence.
        /// </summary>
        private static void Write(InviteJoinGroupRequestAnswer obj, ProtoWriter writer) {
            if ((((object)(obj.GetType())) != typeof(InviteJoinGroupRequestAnswer))) {
                TypeModel.ThrowUnexpectedSubtype(typeof(InviteJoinGroupRequestAnswer), obj.GetType());
            }
            int uid = obj.uid;
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            ProtoWriter.WriteInt32(uid, writer);
            // result shares the unconditional rule with uid, so for example uid 7 and result 0
            // encode as 0x08 0x07 0x10 0x00.
            int result = obj.result;
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
            ProtoWriter.WriteInt32(result, writer);
            ProtoWriter.AppendExtensionData(obj, writer);
        }
    }
}
