/*
 * Encodes and decodes a set of room, team and game-log protobuf messages by hand for a
 * protobuf-net TypeModel, with one Write/Read pair per message type chosen by overload on the
 * instance's type. Each Write first rejects any runtime subtype, then emits the known fields in
 * field-number order with their wire types, and finishes by appending whatever extension data the
 * instance holds. Each Read loops over field headers until the reader reports no more fields. It
 * creates and registers the target object on first use, assigns each known field, and routes any
 * other field number into the instance's extension data so that Write can emit it again later.
 * Nested messages are framed with StartSubItem/EndSubItem and recurse into the overload for the
 * child's type, so the Write and Read of each message must agree on field numbers and wire types.
 */
using System;
using ProtoBuf;
using ProtoBuf.Meta;

namespace Network.Message
{
    public sealed partial class Serializer : TypeModel
    {
        # region Message serializers

        /// <summary>
        /// Decodes a NimleaveTeamAnswer, either merging into the instance passed in or, when that
        /// is null, into one created on demand. ReadFieldHeader returns a positive field number for
        /// each field and zero or less at the end of the current message or sub-item, which ends
        /// the loop. Both fields are plain varint int32 reads. If a field number repeats, the later
        /// value simply overwrites the earlier one, so for the bytes 08 01 08 03 result ends as 3.
        /// </summary>
        private static NimleaveTeamAnswer Read(NimleaveTeamAnswer instance, ProtoReader source)
        {
            int fieldNumber;
            while ((fieldNumber = source.ReadFieldHeader()) > 0)
            {
                switch (fieldNumber)
                {
                    case 1:
                        // The object is created inside each case rather than once up front, so an
                        // instance supplied by the caller is reused untouched. NoteObject
                        // registers a newly constructed object with the reader before any field
                        // value is assigned to it.
                        if (instance == null) { instance = new NimleaveTeamAnswer(); ProtoReader.NoteObject(instance, source); }
                        instance.result = source.ReadInt32();
                        break;
                    case 2:
                        if (instance == null) { instance = new NimleaveTeamAnswer(); ProtoReader.NoteObject(instance, source); }
                        instance.nim_result = source.ReadInt32();
                        break;
                    // Any field number without a case, such as a field only the sending side
                    // knows, is kept in the instance's extension data instead of being dropped.
                    // The cast to IExtensible throws if the message type does not implement that
                    // interface.
                    default:
                        if (instance == null) { instance = new NimleaveTeamAnswer(); ProtoReader.NoteObject(instance, source); }
                        source.AppendExtensionData((IExtensible)instance);
                        break;
                }
            }
            // Reached only when the input held no fields at all, for example a zero-length body,
            // so the caller still gets a non-null empty message.
            if (instance == null) { instance = new NimleaveTeamAnswer(); ProtoReader.NoteObject(instance, source); }
            return instance;
        }

        /// <summary>
        /// Encodes a NimleaveTeamRequest. The instance must be non-null, because GetType is called
        /// on it before anything else.
        /// </summary>
        private static void Write(NimleaveTeamRequest instance, ProtoWriter dest)
        {
            // Checking the exact runtime type before any bytes are written means a derived class
            // is refused outright, rather than being encoded as its base type and losing its extra
            // members.
            if (instance.GetType() != typeof(NimleaveTeamRequest))
                TypeModel.ThrowUnexpectedSubtype(typeof(NimleaveTeamRequest), instance.GetType());
            // gid is written only when non-null, under tag byte 0x0A, which is (1 << 3) | 2 for a
            // length-delimited field. A null gid leaves field 1 off the wire, and Read then keeps
            // whatever gid the target instance already had. An empty string is still written, as
            // 0A 00.
            if (instance.gid != null)
            {
                ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
                ProtoWriter.WriteString(instance.gid, dest);
            }
            // Extension data goes last, after the known fields. Unknown fields captured by Read
            // are therefore sent again, and they survive a read-then-write round trip.
            ProtoWriter.AppendExtensionData((IExtensible)instance, dest);
        }

        /// <summary>
        /// Mirrors the Write above: field 1 is read as a string, and every other field number goes
        /// to extension data.
        /// </summary>
        private static NimleaveTeamRequest Read(NimleaveTeamRequest instance, ProtoReader source)
        {
            int fieldNumber;
            while ((fieldNumber = source.ReadFieldHeader()) > 0)
            {
                switch (fieldNumber)
                {
                    case 1:
                        if (instance == null) { instance = new NimleaveTeamRequest(); ProtoReader.NoteObject(instance, source); }
                        var gid = source.ReadString();
                        // Only a non-null string replaces gid, so this step never clears an
                        // existing value.
                        if (gid != null) instance.gid = gid;
                        break;
                    default:
                        if (instance == null) { instance = new NimleaveTeamRequest(); ProtoReader.NoteObject(instance, source); }
                        source.AppendExtensionData((IExtensible)instance);
                        break;
                }
            }
            if (instance == null) { instance = new NimleaveTeamRequest(); ProtoReader.NoteObject(instance, source); }
            return instance;
        }

        /// <summary>
        /// result is written even when it is zero, so this answer is never empty on the wire. A
        /// result of 0 encodes as 08 00, and a negative int32 takes the full ten-byte varint form.
        /// </summary>
        private static void Write(PlayerDismissRoomAnswer instance, ProtoWriter dest)
        {
            if (instance.GetType() != typeof(PlayerDismissRoomAnswer))
                TypeModel.ThrowUnexpectedSubtype(typeof(PlayerDismissRoomAnswer), instance.GetType());
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
            ProtoWriter.WriteInt32(instance.result, dest);
            ProtoWriter.AppendExtensionData((IExtensible)instance, dest);
        }

        /// <summary>
        /// Field 1 is read back with ReadInt32, matching the varint the Write above emits. Unknown
        /// fields go to extension data, as in every Read here.
        /// </summary>
        private static PlayerDismissRoomAnswer Read(PlayerDismissRoomAnswer instance, ProtoReader source)
        {
            int fieldNumber;
            while ((fieldNumber = source.ReadFieldHeader()) > 0)
            {
                switch (fieldNumber)
                {
                    case 1:
                        if (instance == null) { instance = new PlayerDismissRoomAnswer(); ProtoReader.NoteObject(instance, source); }
                        instance.result = source.ReadInt32();
                        break;
                    default:
                        if (instance == null) { instance = new PlayerDismissRoomAnswer(); ProtoReader.NoteObject(instance, source); }
                        source.AppendExtensionData((IExtensible)instance);
                        break;
                }
            }
            if (instance == null) { instance = new PlayerDismissRoomAnswer(); ProtoReader.NoteObject(instance, source); }
            return instance;
        }

        /// <summary>
        /// uid is written unconditionally as a field 1 varint, so a uid of 7 gives the bytes 08 07
        /// followed by any extension data.
        /// </summary>
        private static void Write(PlayerDismissRoomNotity instance, ProtoWriter dest)
        {
            if (instance.GetType() != typeof(PlayerDismissRoomNotity))
                TypeModel.ThrowUnexpectedSubtype(typeof(PlayerDismissRoomNotity), instance.GetType());
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
            ProtoWriter.WriteInt32(instance.uid, dest);
            ProtoWriter.AppendExtensionData((IExtensible)instance, dest);
        }

        /// <summary>
        /// Restores uid from field 1. A missing field 1 leaves uid at whatever value the target
        /// instance already held.
        /// </summary>
        private static PlayerDismissRoomNotity Read(PlayerDismissRoomNotity instance, ProtoReader source)
        {
            int fieldNumber;
            while ((fieldNumber = source.ReadFieldHeader()) > 0)
            {
                switch (fieldNumber)
                {
                    case 1:
                        if (instance == null) { instance = new PlayerDismissRoomNotity(); ProtoReader.NoteObject(instance, source); }
                        instance.uid = source.ReadInt32();
                        break;
                    default:
                        if (instance == null) { instance = new PlayerDismissRoomNotity(); ProtoReader.NoteObject(instance, source); }
                        source.AppendExtensionData((IExtensible)instance);
                        break;
                }
            }
            if (instance == null) { instance = new PlayerDismissRoomNotity(); ProtoReader.NoteObject(instance, source); }
            return instance;
        }

        /// <summary>
        /// Both fields are written on every call. A uid of 5 with result true gives 08 05 10 01,
        /// where 0x10 is (2 &lt;&lt; 3) | 0 and the boolean is a one-byte varint.
        /// </summary>
        private static void Write(PlayerDismissRoomReplyNotity instance, ProtoWriter dest)
        {
            if (instance.GetType() != typeof(PlayerDismissRoomReplyNotity))
                TypeModel.ThrowUnexpectedSubtype(typeof(PlayerDismissRoomReplyNotity), instance.GetType());
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
            ProtoWriter.WriteInt32(instance.uid, dest);
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
            ProtoWriter.WriteBoolean(instance.result, dest);
            ProtoWriter.AppendExtensionData((IExtensible)instance, dest);
        }

        /// <summary>
        /// Field 2 is read with ReadBoolean, matching the varint boolean the Write above emits. The
        /// two cases can arrive in either order.
        /// </summary>
        private static PlayerDismissRoomReplyNotity Read(PlayerDismissRoomReplyNotity instance, ProtoReader source)
        {
            int fieldNumber;
            while ((fieldNumber = source.ReadFieldHeader()) > 0)
            {
                switch (fieldNumber)
                {
                    case 1:
                        if (instance == null) { instance = new PlayerDismissRoomReplyNotity(); ProtoReader.NoteObject(instance, source); }
                        instance.uid = source.ReadInt32();
                        break;
                    case 2:
                        if (instance == null) { instance = new PlayerDismissRoomReplyNotity(); ProtoReader.NoteObject(instance, source); }
                        instance.result = source.ReadBoolean();
                        break;
                    default:
                        if (instance == null) { instance = new PlayerDismissRoomReplyNotity(); ProtoReader.NoteObject(instance, source); }
                        source.AppendExtensionData((IExtensible)instance);
                        break;
                }
            }
            if (instance == null) { instance = new PlayerDismissRoomReplyNotity(); ProtoReader.NoteObject(instance, source); }
            return instance;
        }

        /// <summary>
        /// The only known field is the boolean reply, written even when false, as 08 00.
        /// </summary>
        private static void Write(PlayerDismissRoomReplyRequest instance, ProtoWriter dest)
        {
            if (instance.GetType() != typeof(PlayerDismissRoomReplyRequest))
                TypeModel.ThrowUnexpectedSubtype(typeof(PlayerDismissRoomReplyRequest), instance.GetType());
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
            ProtoWriter.WriteBoolean(instance.result, dest);
            ProtoWriter.AppendExtensionData((IExtensible)instance, dest);
        }

        /// <summary>
        /// Reads the single boolean in field 1 and sends anything else to extension data.
        /// </summary>
        private static PlayerDismissRoomReplyRequest Read(PlayerDismissRoomReplyRequest instance, ProtoReader source)
        {
            int fieldNumber;
            while ((fieldNumber = source.ReadFieldHeader()) > 0)
            {
                switch (fieldNumber)
                {
                    case 1:
                        if (instance == null) { instance = new PlayerDismissRoomReplyRequest(); ProtoReader.NoteObject(instance, source); }
                        instance.result = source.ReadBoolean();
                        break;
                    default:
                        if (instance == null) { instance = new PlayerDismissRoomReplyRequest(); ProtoReader.NoteObject(instance, source); }
                        source.AppendExtensionData((IExtensible)instance);
                        break;
                }
            }
            if (instance == null) { instance = new PlayerDismissRoomReplyRequest(); ProtoReader.NoteObject(instance, source); }
            return instance;
        }

        /// <summary>
        /// This message has no known fields, so its whole encoding is whatever extension data the
        /// instance carries. With none, it writes zero bytes.
        /// </summary>
        private static void Write(PlayerDismissRoomRequest instance, ProtoWriter dest)
        {
            if (instance.GetType() != typeof(PlayerDismissRoomRequest))
                TypeModel.ThrowUnexpectedSubtype(typeof(PlayerDismissRoomRequest), instance.GetType());
            ProtoWriter.AppendExtensionData((IExtensible)instance, dest);
        }

        /// <summary>
        /// The switch has no case labels, so every field number lands in default and any content is
        /// kept as extension data. An empty input yields a fresh empty instance.
        /// </summary>
        private static PlayerDismissRoomRequest Read(PlayerDismissRoomRequest instance, ProtoReader source)
        {
            int fieldNumber;
            while ((fieldNumber = source.ReadFieldHeader()) > 0)
            {
                switch (fieldNumber)
                {
                    default:
                        if (instance == null) { instance = new PlayerDismissRoomRequest(); ProtoReader.NoteObject(instance, source); }
                        source.AppendExtensionData((IExtensible)instance);
                        break;
                }
            }
            if (instance == null) { instance = new PlayerDismissRoomRequest(); ProtoReader.NoteObject(instance, source); }
            return instance;
        }

        /// <summary>
        /// type is always written. player and dir are written only when set, so a notification with
        /// no player and a dir of 0 encodes as just field 1.
        /// </summary>
        private static void Write(PlayerEnterRoomNotity instance, ProtoWriter dest)
        {
            if (instance.GetType() != typeof(PlayerEnterRoomNotity))
                TypeModel.ThrowUnexpectedSubtype(typeof(PlayerEnterRoomNotity), instance.GetType());
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
            ProtoWriter.WriteInt32(instance.type, dest);
            // player is a nested message in field 2, framed as length-delimited. StartSubItem
            // opens the frame, the Write overload for player's declared type emits its fields, and
            // EndSubItem closes the frame with its length. The three calls must stay paired in
            // this order.
            if (instance.player != null)
            {
                ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
                var player_token = ProtoWriter.StartSubItem(instance.player, dest);
                Write(instance.player, dest);
                ProtoWriter.EndSubItem(player_token, dest);
            }
            // dir is skipped when it is zero. A reader merging into an existing instance therefore
            // keeps its old dir when the sender's dir is 0.
            if (instance.dir != 0)
            {
                ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
                ProtoWriter.WriteInt32(instance.dir, dest);
            }
            ProtoWriter.AppendExtensionData((IExtensible)instance, dest);
        }

        private static PlayerEnterRoomNotity Read(PlayerEnterRoomNotity instance, ProtoReader source)
        {
            int fieldNumber;
            while ((fieldNumber = source.ReadFieldHeader()) > 0)
            {
                switch (fieldNumber)
                {
                    case 1:
                        if (instance == null) { instance = new PlayerEnterRoomNotity(); ProtoReader.NoteObject(instance, source); }
                        instance.type = source.ReadInt32();
                        break;
                    case 2:
                        if (instance == null) { instance = new PlayerEnterRoomNotity(); ProtoReader.NoteObject(instance, source); }
                        // The current player is passed down, so a repeated field 2 is read into
                        // the same child object rather than a new one. The child Read stops at the
                        // boundary opened by StartSubItem, and EndSubItem returns the reader to
                        // this message.
                        var player = instance.player;
                        var player_token = ProtoReader.StartSubItem(source);
                        var _player = Read(player, source);
                        ProtoReader.EndSubItem(player_token, source);
                        // The child is assigned only when the call returns non-null, so this step
                        // does not clear an existing player.
                        if (_player != null) instance.player = _player;
                        break;
                    case 3:
                        if (instance == null) { instance = new PlayerEnterRoomNotity(); ProtoReader.NoteObject(instance, source); }
                        // dir is a plain int32 read. Because Write omits a zero dir, an absent
                        // field 3 and a dir of 0 look the same here.
                        instance.dir = source.ReadInt32();
                        break;
                    default:
                        if (instance == null) { instance = new PlayerEnterRoomNotity(); ProtoReader.NoteObject(instance, source); }
                        source.AppendExtensionData((IExtensible)instance);
                        break;
                }
            }
            if (instance == null) { instance = new PlayerEnterRoomNotity(); ProtoReader.NoteObject(instance, source); }
            return instance;
        }

        /// <summary>
        /// type is always written, uid only when non-zero, and isTrueLeave only when true. With
        /// type 2, uid 0 and isTrueLeave false, the output is just 08 02. With uid 9 and
        /// isTrueLeave true, it becomes 08 02 10 09 18 01.
        /// </summary>
        private static void Write(PlayerExitRoomNotity instance, ProtoWriter dest)
        {
            if (instance.GetType() != typeof(PlayerExitRoomNotity))
                TypeModel.ThrowUnexpectedSubtype(typeof(PlayerExitRoomNotity), instance.GetType());
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
            ProtoWriter.WriteInt32(instance.type, dest);
            if (instance.uid != 0)
            {
                ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
                ProtoWriter.WriteInt32(instance.uid, dest);
            }
            // A false isTrueLeave is never sent, so the receiver cannot tell false from absent and
            // keeps the target's existing value.
            if (instance.isTrueLeave)
            {
                ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
                ProtoWriter.WriteBoolean(instance.isTrueLeave, dest);
            }
            ProtoWriter.AppendExtensionData((IExtensible)instance, dest);
        }

        /// <summary>
        /// Each of the three fields is assigned as it arrives. Fields omitted by Write leave the
        /// target's current uid or isTrueLeave as they were.
        /// </summary>
        private static PlayerExitRoomNotity Read(PlayerExitRoomNotity instance, ProtoReader source)
        {
            int fieldNumber;
            while ((fieldNumber = source.ReadFieldHeader()) > 0)
            {
                switch (fieldNumber)
                {
                    case 1:
                        if (instance == null) { instance = new PlayerExitRoomNotity(); ProtoReader.NoteObject(instance, source); }
                        instance.type = source.ReadInt32();
                        break;
                    case 2:
                        if (instance == null) { instance = new PlayerExitRoomNotity(); ProtoReader.NoteObject(instance, source); }
                        instance.uid = source.ReadInt32();
                        break;
                    case 3:
                        if (instance == null) { instance = new PlayerExitRoomNotity(); ProtoReader.NoteObject(instance, source); }
                        instance.isTrueLeave = source.ReadBoolean();
                        break;
                    default:
                        if (instance == null) { instance = new PlayerExitRoomNotity(); ProtoReader.NoteObject(instance, source); }
                        source.AppendExtensionData((IExtensible)instance);
                        break;
                }
            }
            if (instance == null) { instance = new PlayerExitRoomNotity(); ProtoReader.NoteObject(instance, source); }
            return instance;
        }

        /// <summary>
        /// Like PlayerDismissRoomRequest, this message has no known fields, so only its extension
        /// data is written.
        /// </summary>
        private static void Write(PlayerExitRoomRequest instance, ProtoWriter dest)
        {
            if (instance.GetType() != typeof(PlayerExitRoomRequest))
                TypeModel.ThrowUnexpectedSubtype(typeof(PlayerExitRoomRequest), instance.GetType());
            ProtoWriter.AppendExtensionData((IExtensible)instance, dest);
        }

        /// <summary>
        /// With no case labels, every incoming field goes through default into extension data.
        /// </summary>
        private static PlayerExitRoomRequest Read(PlayerExitRoomRequest instance, ProtoReader source)
        {
            int fieldNumber;
            while ((fieldNumber = source.ReadFieldHeader()) > 0)
            {
                switch (fieldNumber)
                {
                    default:
                        if (instance == null) { instance = new PlayerExitRoomRequest(); ProtoReader.NoteObject(instance, source); }
                        source.AppendExtensionData((IExtensible)instance);
                        break;
                }
            }
            if (instance == null) { instance = new PlayerExitRoomRequest(); ProtoReader.NoteObject(instance, source); }
            return instance;
        }

        /// <summary>
        /// type is always written as a field 1 varint, so even a type of 0 produces 08 00.
        /// </summary>
        private static void Write(PlayerGiftLogRequest instance, ProtoWriter dest)
        {
            if (instance.GetType() != typeof(PlayerGiftLogRequest))
                TypeModel.ThrowUnexpectedSubtype(typeof(PlayerGiftLogRequest), instance.GetType());
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
            ProtoWriter.WriteInt32(instance.type, dest);
            ProtoWriter.AppendExtensionData((IExtensible)instance, dest);
        }

        /// <summary>
        /// Reads the int32 type from field 1 and keeps any other field as extension data.
        /// </summary>
        private static PlayerGiftLogRequest Read(PlayerGiftLogRequest instance, ProtoReader source)
        {
            int fieldNumber;
            while ((fieldNumber = source.ReadFieldHeader()) > 0)
            {
                switch (fieldNumber)
                {
                    case 1:
                        if (instance == null) { instance = new PlayerGiftLogRequest(); ProtoReader.NoteObject(instance, source); }
                        instance.type = source.ReadInt32();
                        break;
                    default:
                        if (instance == null) { instance = new PlayerGiftLogRequest(); ProtoReader.NoteObject(instance, source); }
                        source.AppendExtensionData((IExtensible)instance);
                        break;
                }
            }
            if (instance == null) { instance = new PlayerGiftLogRequest(); ProtoReader.NoteObject(instance, source); }
            return instance;
        }

        /// <summary>
        /// groupInfo is a nested message in field 1, written only when non-null. A null groupInfo
        /// produces a message holding nothing but extension data.
        /// </summary>
        private static void Write(PlayerJoinGroupNotify instance, ProtoWriter dest)
        {
            if (instance.GetType() != typeof(PlayerJoinGroupNotify))
                TypeModel.ThrowUnexpectedSubtype(typeof(PlayerJoinGroupNotify), instance.GetType());
            if (instance.groupInfo != null)
            {
                ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
                var groupInfo_token = ProtoWriter.StartSubItem(instance.groupInfo, dest);
                Write(instance.groupInfo, dest);
                ProtoWriter.EndSubItem(groupInfo_token, dest);
            }
            ProtoWriter.AppendExtensionData((IExtensible)instance, dest);
        }

        private static PlayerJoinGroupNotify Read(PlayerJoinGroupNotify instance, ProtoReader source)
        {
            int fieldNumber;
            while ((fieldNumber = source.ReadFieldHeader()) > 0)
            {
                switch (fieldNumber)
                {
                    case 1:
                        if (instance == null) { instance = new PlayerJoinGroupNotify(); ProtoReader.NoteObject(instance, source); }
                        // Same merge pattern as player above: the existing groupInfo is handed to
                        // its Read overload inside a sub-item frame and is replaced only by a
                        // non-null result.
                        var groupInfo = instance.groupInfo;
                        var groupInfo_token = ProtoReader.StartSubItem(source);
                        var _groupInfo = Read(groupInfo, source);
                        ProtoReader.EndSubItem(groupInfo_token, source);
                        if (_groupInfo != null) instance.groupInfo = _groupInfo;
                        break;
                    default:
                        if (instance == null) { instance = new PlayerJoinGroupNotify(); ProtoReader.NoteObject(instance, source); }
                        source.AppendExtensionData((IExtensible)instance);
                        break;
                }
            }
            if (instance == null) { instance = new PlayerJoinGroupNotify(); ProtoReader.NoteObject(instance, source); }
            return instance;
        }

        /// <summary>
        /// uid and direction are both always written, even when zero. A uid of 3 with direction 1
        /// encodes as 08 03 10 01.
        /// </summary>
        private static void Write(PlayerRoomDirInfo instance, ProtoWriter dest)
        {
            if (instance.GetType() != typeof(PlayerRoomDirInfo))
                TypeModel.ThrowUnexpectedSubtype(typeof(PlayerRoomDirInfo), instance.GetType());
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
            ProtoWriter.WriteInt32(instance.uid, dest);
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
            ProtoWriter.WriteInt32(instance.direction, dest);
            ProtoWriter.AppendExtensionData((IExtensible)instance, dest);
        }

        /// <summary>
        /// Both int32 fields are read back in whatever order they arrive, and unknown fields go to
        /// extension data.
        /// </summary>
        private static PlayerRoomDirInfo Read(PlayerRoomDirInfo instance, ProtoReader source)
        {
            int fieldNumber;
            while ((fieldNumber = source.ReadFieldHeader()) > 0)
            {
                switch (fieldNumber)
                {
                    case 1:
                        if (instance == null) { instance = new PlayerRoomDirInfo(); ProtoReader.NoteObject(instance, source); }
                        instance.uid = source.ReadInt32();
                        break;
                    case 2:
                        if (instance == null) { instance = new PlayerRoomDirInfo(); ProtoReader.NoteObject(instance, source); }
                        instance.direction = source.ReadInt32();
                        break;
                    default:
                        if (instance == null) { instance = new PlayerRoomDirInfo(); ProtoReader.NoteObject(instance, source); }
                        source.AppendExtensionData((IExtensible)instance);
                        break;
                }
            }
            if (instance == null) { instance = new PlayerRoomDirInfo(); ProtoReader.NoteObject(instance, source); }
            return instance;
        }

        /// <summary>
        /// Fields 1, 3, 5 and 6 are always written, while fields 2, 4, 7 and 8 are written only
        /// when non-zero or non-null. The output keeps field-number order from 1 to 8.
        /// </summary>
        private static void Write(PlayGameLog instance, ProtoWriter dest)
        {
            if (instance.GetType() != typeof(PlayGameLog))
                TypeModel.ThrowUnexpectedSubtype(typeof(PlayGameLog), instance.GetType());
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
            ProtoWriter.WriteInt32(instance.uid, dest);
            if (instance.gid != 0)
            {
                ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
                ProtoWriter.WriteInt32(instance.gid, dest);
            }
            ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
            ProtoWriter.WriteInt32(instance.roomid, dest);
            // gname is the only string field and uses tag 0x22, which is (4 << 3) | 2. It is
            // skipped when null, but an empty string is still sent as 22 00.
            if (instance.gname != null)
            {
                ProtoWriter.WriteFieldHeader(4, WireType.String, dest);
                ProtoWriter.WriteString(instance.gname, dest);
            }
            ProtoWriter.WriteFieldHeader(5, WireType.Variant, dest);
            ProtoWriter.WriteInt32(instance.score, dest);
            // time is the only 64-bit field, under tag 0x30, which is (6 << 3) | 0. Write and Read
            // both use the Int64 calls, so values beyond the int32 range carry through.
            ProtoWriter.WriteFieldHeader(6, WireType.Variant, dest);
            ProtoWriter.WriteInt64(instance.time, dest);
            if (instance.gameType != 0)
            {
                ProtoWriter.WriteFieldHeader(7, WireType.Variant, dest);
                ProtoWriter.WriteInt32(instance.gameType, dest);
            }
            if (instance.gameSubType != 0)
            {
                ProtoWriter.WriteFieldHeader(8, WireType.Variant, dest);
                ProtoWriter.WriteInt32(instance.gameSubType, dest);
            }
            ProtoWriter.AppendExtensionData((IExtensible)instance, dest);
        }

        /// <summary>
        /// Every case is a plain assignment except gname, which replaces the field only when a
        /// non-null string comes back. A PlayGameLog read from a list element is framed by the
        /// caller's sub-item, so this loop stops at that element's end.
        /// </summary>
        private static PlayGameLog Read(PlayGameLog instance, ProtoReader source)
        {
            int fieldNumber;
            while ((fieldNumber = source.ReadFieldHeader()) > 0)
            {
                switch (fieldNumber)
                {
                    case 1:
                        if (instance == null) { instance = new PlayGameLog(); ProtoReader.NoteObject(instance, source); }
                        instance.uid = source.ReadInt32();
                        break;
                    case 2:
                        if (instance == null) { instance = new PlayGameLog(); ProtoReader.NoteObject(instance, source); }
                        instance.gid = source.ReadInt32();
                        break;
                    case 3:
                        if (instance == null) { instance = new PlayGameLog(); ProtoReader.NoteObject(instance, source); }
                        instance.roomid = source.ReadInt32();
                        break;
                    case 4:
                        if (instance == null) { instance = new PlayGameLog(); ProtoReader.NoteObject(instance, source); }
                        var gname = source.ReadString();
                        if (gname != null) instance.gname = gname;
                        break;
                    case 5:
                        if (instance == null) { instance = new PlayGameLog(); ProtoReader.NoteObject(instance, source); }
                        instance.score = source.ReadInt32();
                        break;
                    case 6:
                        if (instance == null) { instance = new PlayGameLog(); ProtoReader.NoteObject(instance, source); }
                        instance.time = source.ReadInt64();
                        break;
                    case 7:
                        if (instance == null) { instance = new PlayGameLog(); ProtoReader.NoteObject(instance, source); }
                        instance.gameType = source.ReadInt32();
                        break;
                    case 8:
                        if (instance == null) { instance = new PlayGameLog(); ProtoReader.NoteObject(instance, source); }
                        instance.gameSubType = source.ReadInt32();
                        break;
                    default:
                        if (instance == null) { instance = new PlayGameLog(); ProtoReader.NoteObject(instance, source); }
                        source.AppendExtensionData((IExtensible)instance);
                        break;
                }
            }
            if (instance == null) { instance = new PlayGameLog(); ProtoReader.NoteObject(instance, source); }
            return instance;
        }

        /// <summary>
        /// logs is encoded as repeated field 1. Each element gets its own header and its own
        /// length-delimited sub-item through the PlayGameLog writer, in list order.
        /// </summary>
        private static void Write(PlayGameLogAnswer instance, ProtoWriter dest)
        {
            if (instance.GetType() != typeof(PlayGameLogAnswer))
                TypeModel.ThrowUnexpectedSubtype(typeof(PlayGameLogAnswer), instance.GetType());
            // A null list and an empty list both write nothing for field 1, so the two cannot be
            // told apart on the wire.
            if (instance.logs != null)
            {
                foreach (PlayGameLog log in instance.logs)
                {
                    // The header is written again for every element rather than once for the list.
                    // Three logs therefore produce three separate field 1 entries, each with its
                    // own length prefix.
                    ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
                    var logs_token = ProtoWriter.StartSubItem(log, dest);
                    Write(log, dest);
                    ProtoWriter.EndSubItem(logs_token, dest);
                }
            }
            ProtoWriter.AppendExtensionData((IExtensible)instance, dest);
        }

        #endregion
    }
}
