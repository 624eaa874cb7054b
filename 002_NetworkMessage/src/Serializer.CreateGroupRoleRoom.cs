/*
 * Converts network message objects and the CommandID enum to and from the protobuf wire format,
 * using the ProtoWriter and ProtoReader primitives of protobuf-net. Each message type has a Write
 * and Read pair that must agree on field numbers and wire types, because one side's bytes are the
 * other side's input. Write checks the exact runtime type, emits the fields in ascending field
 * order, nests sub-messages through StartSubItem and EndSubItem, and ends with any stored
 * extension data. Read loops over field headers until none remain, creating the target object only
 * when it first needs it and merging into any instance passed in, so an empty message still yields
 * a fresh default object.
 */
using ProtoBuf;
using ProtoBuf.Meta;
using System;
using System.Collections.Generic;

namespace Network.Message
{
    public sealed partial class Serializer : TypeModel
    {
    /// <summary>
    /// Maps a raw varint to a CommandID through an explicit switch, so only the listed numbers are
    /// accepted. For example, a key of 263 gives CREATE_ROOM_REQUEST. Numbers between listed ones,
    /// such as 267, 268 or 271, fall to the default branch, and so does any value above 1059.
    /// </summary>
    private static CommandID Read(CommandID value, ProtoReader source)
    {
        CommandID result=default(CommandID);
        // The enum travels as a plain 32-bit varint, so the number is read before any case is
        // matched.
        int key = source.ReadInt32();
        switch(key)
        {
        case 1: result = CommandID.WELCOME_NOTIFY; break;
        case 2: result = CommandID.LOGIN_REQUEST; break;
        case 3: result = CommandID.LOGIN_ANSWER; break;
        case 4: result = CommandID.SERVER_NOMINATE_REQUEST; break;
        case 5: result = CommandID.SERVER_NOMINATE_ANSWER; break;
        case 6: result = CommandID.GAME_SYSTEM_MSG_NOTIFY; break;
        case 7: result = CommandID.ALERT_NOTIFY; break;
        case 8: result = CommandID.UNBIND_GAME_ACCOUNT_NOTIFY; break;
        case 9: result = CommandID.BIND_GAME_ACCOUNT_NOTIFY; break;
        case 256: result = CommandID.GAME_PING_ECHO; break;
        case 257: result = CommandID.GAME_LOGIN_REQUEST; break;
        case 258: result = CommandID.GAME_LOGIN_ANSWER; break;
        case 259: result = CommandID.CREATE_ROLE_REQUEST; break;
        case 260: result = CommandID.CREATE_ROLE_ANSWER; break;
        case 261: result = CommandID.ENTER_GAMEHALL_REQUEST; break;
        case 262: result = CommandID.ENTER_GAMEHALL_ANSWER; break;
        case 263: result = CommandID.CREATE_ROOM_REQUEST; break;
        case 264: result = CommandID.CREATE_ROOM_ANSWER; break;
        case 265: result = CommandID.ENTER_ROOM_REQUEST; break;
        case 266: result = CommandID.ENTER_ROOM_ANSWER; break;
        case 269: result = CommandID.PLAYER_ENTER_ROOM_NOTIFY; break;
        case 270: result = CommandID.PLAYER_EXIT_ROOM_NOTIFY; break;
        case 272: result = CommandID.PLAYER_MODIFY_ATTRIB_VALUE; break;
        case 273: result = CommandID.ENTER_ROUND_NOTIFY; break;
        case 274: result = CommandID.PLAYER_EXIT_ROOM_REQUEST; break;
        case 275: result = CommandID.PLAYER_DISMISS_ROOM_REQUEST; break;
        case 276: result = CommandID.PLAYER_DISMISS_ROOM_NOTITY; break;
        case 277: result = CommandID.PLAYER_DISMISS_ROOM_REPLY_REQUEST; break;
        case 278: result = CommandID.PLAYER_DISMISS_ROOM_REPLY_NOTITY; break;
        case 279: result = CommandID.DISMISS_ROOM_NOTITY; break;
        case 280: result = CommandID.DISMISS_ROOM_VOTE_RESULT_NOTIFY; break;
        case 281: result = CommandID.PLAYER_ALL_DISMISS_ROOM_VOTE_RESULT_NOTIFY; break;
        case 288: result = CommandID.SEND_QUICK_MESSAGE_REQUEST; break;
        case 289: result = CommandID.QUICK_MESSAGE_NOTITY; break;
        case 775: result = CommandID.FIND_ROLE_BY_NAME_REQUEST; break;
        case 776: result = CommandID.FIND_ROLE_BY_NAME_ANSWER; break;
        case 290: result = CommandID.PLAY_GAME_LOG_REQEUST; break;
        case 291: result = CommandID.PLAY_GAME_LOG_ANSWER; break;
        case 512: result = CommandID.BUY_GOODS_REQUEST; break;
        case 513: result = CommandID.BUY_GOODS_ANSWER; break;
        case 769: result = CommandID.GET_FRIENDS_REQUEST; break;
        case 770: result = CommandID.GET_FRIENDS_ANSWER; break;
        case 771: result = CommandID.ADD_FRIEND_REQUEST; break;
        case 772: result = CommandID.ADD_FRIEND_ANSWER; break;
        case 773: result = CommandID.DEL_FRIEND_REQUEST; break;
        case 774: result = CommandID.DEL_FRIEND_ANSWER; break;
        case 777: result = CommandID.ANSWER_ADD_FRIEND_REQUEST; break;
        case 778: result = CommandID.ANSWER_ADD_FRIEND_ANSWER; break;
        case 779: result = CommandID.SEND_ADD_FRIEND_BEG_NOTIFY; break;
        case 780: result = CommandID.GET_STRANGERS_REQUEST; break;
        case 781: result = CommandID.GET_STRANGERS_ANSWER; break;
        case 782: result = CommandID.DEL_FRIEND_NOTIFY; break;
        case 783: result = CommandID.GET_FRIEND_DATA_REQUEST; break;
        case 784: result = CommandID.GET_FRIEND_DATA_ANSWER; break;
        case 785: result = CommandID.ANSWER_ADD_FRIEND_NOTIFY; break;
        case 786: result = CommandID.GIFT_FIREND_GOLD_REQUEST; break;
        case 787: result = CommandID.GIFT_FIREND_GOLD_ANSWER; break;
        case 788: result = CommandID.GIFT_LOG_REQEUST; break;
        case 789: result = CommandID.GIFT_LOG_ANSWER; break;
        case 1042: result = CommandID.CREATE_GROUP_REQUEST; break;
        case 1043: result = CommandID.CREATE_GROUP_ANSWER; break;
        case 1044: result = CommandID.GROUP_LIST_REQUEST; break;
        case 1045: result = CommandID.GROUP_LIST_ANSWER; break;
        case 1046: result = CommandID.GROUP_INFO_REQUEST; break;
        case 1047: result = CommandID.GROUP_INFO_ANSWER; break;
        case 1048: result = CommandID.INVITE_JION_GROUP_REQUEST; break;
        case 1049: result = CommandID.INVITE_JION_GROUP_ANSWER; break;
        case 1050: result = CommandID.NEW_MEMBER_JOIN_GROUP_NOTIFY; break;
        case 1051: result = CommandID.KICK_GROUP_MEMBER_REQUEST; break;
        case 1052: result = CommandID.KICK_GROUP_MEMBER_NOTIFY; break;
        case 1053: result = CommandID.GROUP_MEMBER_EXIT_REQUEST; break;
        case 1054: result = CommandID.GROUP_MEMBER_EXIT_NOTIFY; break;
        case 1056: result = CommandID.GROUP_CREATE_ROOM_INFO_NOTIFY; break;
        case 1057: result = CommandID.CREATE_ROOM_INFO_GROUP_NOTIFY; break;
        case 1058: result = CommandID.REMOTE_PLAYER_MEMBER_EXIT_NOTIFY; break;
        case 1059: result = CommandID.PLAYER_JOIN_GROUP_NOTIFY; break;
        // An unlisted key goes to ThrowEnumException with the enum type and the offending number.
        // result is only returned when a case matched.
        default: source.ThrowEnumException(typeof(CommandID), key); break;
        }
        return result;
    }
    private static void Write(CreateGroupAnswer obj, ProtoWriter dest)
    {
        // Only the exact type is serialized here. A derived instance is rejected by
        // ThrowUnexpectedSubtype instead of being written with this type's field layout and
        // silently losing its extra members.
        if(obj.GetType() != typeof(CreateGroupAnswer))
            ThrowUnexpectedSubtype(typeof(CreateGroupAnswer), obj.GetType());
        // result goes out as field 1 even when it is zero, so a reader always receives it
        // explicitly.
        int num = obj.result;
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
        ProtoWriter.WriteInt32(num, dest);
        GroupBaseData value = obj.groupInfo;
        // A null groupInfo leaves field 2 out of the stream entirely, and Read then leaves the
        // reader's groupInfo untouched.
        if(value != null)
        {
            ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
            // Field 2 is a length-delimited sub-message. The token from StartSubItem must be
            // passed to the matching EndSubItem after the nested Write, so the writer can close
            // the length prefix of exactly this nested group.
            SubItemToken token = ProtoWriter.StartSubItem(value, dest);
            Write(value, dest);
            ProtoWriter.EndSubItem(token, dest);
        }
        // Unknown fields kept from an earlier Read are written back after the known ones, so data
        // this type does not model survives a round trip.
        ProtoWriter.AppendExtensionData(obj, dest);
    }
    private static CreateGroupAnswer Read(CreateGroupAnswer value, ProtoReader source)
    {
        int tag;
        // ReadFieldHeader returns zero at the end of the current message or sub-item, which ends
        // the loop. Fields may arrive in any order, and a repeated field number simply overwrites
        // the earlier value.
        while((tag = source.ReadFieldHeader()) > 0)
        {
            switch(tag)
            {
            case 1:
            {
                // The object is created lazily on the first field and registered with NoteObject
                // right away, so the reader's object tracking sees it before any nested data is
                // read.
                if(value == null)
                {
                    value = new CreateGroupAnswer();
                    ProtoReader.NoteObject(value, source);
                }
                int num = source.ReadInt32();
                value.result = num;
                continue;
            }
            case 2:
            {
                if(value == null)
                {
                    value = new CreateGroupAnswer();
                    ProtoReader.NoteObject(value, source);
                }
                // The current groupInfo is handed to the nested Read so that a second field 2 in
                // the stream merges into the existing object instead of replacing it.
                GroupBaseData groupBaseData1 = value.groupInfo;
                SubItemToken token1 = ProtoReader.StartSubItem(source);
                GroupBaseData groupBaseData2 = Read(groupBaseData1, source);
                ProtoReader.EndSubItem(token1, source);
                GroupBaseData groupBaseData3 = groupBaseData2;
                // The field is only assigned when the nested read produced an object, so an
                // existing groupInfo is never cleared by this step.
                if(groupBaseData3 != null)
                    value.groupInfo = groupBaseData3;
                continue;
            }
            default:
            {
                // Any tag without a case of its own is still consumed, through
                // AppendExtensionData, so the loop can move on to the next header. The write side
                // later re-emits these stored bytes.
                if(value == null)
                {
                    value = new CreateGroupAnswer();
                    ProtoReader.NoteObject(value, source);
                }
                source.AppendExtensionData(value);
                continue;
            }
            }
        }
        // Reached when the message had no fields at all, for example a zero-length sub-item. A new
        // default instance is returned rather than null.
        if(value == null)
        {
            value = new CreateGroupAnswer();
            ProtoReader.NoteObject(value, source);
        }
        return value;
    }
    private static void Write(CreateGroupRequest obj, ProtoWriter dest)
    {
        if(obj.GetType() != typeof(CreateGroupRequest))
            ThrowUnexpectedSubtype(typeof(CreateGroupRequest), obj.GetType());
        string value = obj.name;
        // An empty or null name is not written, so on the wire the two look the same as an absent
        // field.
        if(value != null && value != "")
        {
            ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
            ProtoWriter.WriteString(value, dest);
        }
        ProtoWriter.AppendExtensionData(obj, dest);
    }
    private static CreateGroupRequest Read(CreateGroupRequest value, ProtoReader source)
    {
        int tag;
        while((tag = source.ReadFieldHeader()) > 0)
        {
            switch(tag)
            {
            case 1:
            {
                if(value == null)
                {
                    value = new CreateGroupRequest();
                    ProtoReader.NoteObject(value, source);
                }
                string str = source.ReadString();
                // A null read leaves any existing name in place, which keeps merge semantics when
                // value was supplied by the caller.
                if(str != null)
                    value.name = str;
                continue;
            }
            default:
            {
                if(value == null)
                {
                    value = new CreateGroupRequest();
                    ProtoReader.NoteObject(value, source);
                }
                source.AppendExtensionData(value);
                continue;
            }
            }
        }
        if(value == null)
        {
            value = new CreateGroupRequest();
            ProtoReader.NoteObject(value, source);
        }
        return value;
    }
    private static void Write(CreateRoleAnswer obj, ProtoWriter dest)
    {
        if(obj.GetType() != typeof(CreateRoleAnswer))
            ThrowUnexpectedSubtype(typeof(CreateRoleAnswer), obj.GetType());
        // uid is carried as field number 2. Nothing is written as field 1, and Read must use the
        // same number 2.
        int num = obj.uid;
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
        ProtoWriter.WriteInt32(num, dest);
        ProtoWriter.AppendExtensionData(obj, dest);
    }
    private static CreateRoleAnswer Read(CreateRoleAnswer value, ProtoReader source)
    {
        int tag;
        while((tag = source.ReadFieldHeader()) > 0)
        {
            switch(tag)
            {
            // Only field 2 is known here. A field 1 arriving from another sender would go to the
            // extension data through the default branch.
            case 2:
            {
                if(value == null)
                {
                    value = new CreateRoleAnswer();
                    ProtoReader.NoteObject(value, source);
                }
                int num = source.ReadInt32();
                value.uid = num;
                continue;
            }
            default:
            {
                if(value == null)
                {
                    value = new CreateRoleAnswer();
                    ProtoReader.NoteObject(value, source);
                }
                source.AppendExtensionData(value);
                continue;
            }
            }
        }
        if(value == null)
        {
            value = new CreateRoleAnswer();
            ProtoReader.NoteObject(value, source);
        }
        return value;
    }
    private static void Write(CreateRoleRequest obj, ProtoWriter dest)
    {
        if(obj.GetType() != typeof(CreateRoleRequest))
            ThrowUnexpectedSubtype(typeof(CreateRoleRequest), obj.GetType());
        string value = obj.userInfo;
        // userInfo is written whenever it is non-null, even as an empty string. ssoType below is
        // skipped when it is empty, so the two string fields follow different omission rules.
        if(value != null)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
            ProtoWriter.WriteString(value, dest);
        }
        string str1 = obj.ssoType;
        if(str1 != null && str1 != "")
        {
            ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
            ProtoWriter.WriteString(str1, dest);
        }
        ProtoWriter.AppendExtensionData(obj, dest);
    }
    private static CreateRoleRequest Read(CreateRoleRequest value, ProtoReader source)
    {
        int tag;
        while((tag = source.ReadFieldHeader()) > 0)
        {
            // str is shared by both string cases. Each case assigns it fresh before use.
            string str;
            switch(tag)
            {
            case 1:
            {
                if(value == null)
                {
                    value = new CreateRoleRequest();
                    ProtoReader.NoteObject(value, source);
                }
                str = source.ReadString();
                if(str != null)
                    value.userInfo = str;
                continue;
            }
            case 2:
            {
                if(value == null)
                {
                    value = new CreateRoleRequest();
                    ProtoReader.NoteObject(value, source);
                }
                str = source.ReadString();
                if(str != null)
                    value.ssoType = str;
                continue;
            }
            default:
            {
                if(value == null)
                {
                    value = new CreateRoleRequest();
                    ProtoReader.NoteObject(value, source);
                }
                source.AppendExtensionData(value);
                continue;
            }
            }
        }
        if(value == null)
        {
            value = new CreateRoleRequest();
            ProtoReader.NoteObject(value, source);
        }
        return value;
    }
    private static void Write(CreateRoomAnswer obj, ProtoWriter dest)
    {
        if(obj.GetType() != typeof(CreateRoomAnswer))
            ThrowUnexpectedSubtype(typeof(CreateRoomAnswer), obj.GetType());
        // result is written unconditionally as field 1, while the optional fields that follow are
        // skipped at their default values.
        int num1 = obj.result;
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
        ProtoWriter.WriteInt32(num1, dest);
        int num2 = obj.roomId;
        // A roomId of 0 is not written. The reader then keeps its own current roomId, which for a
        // fresh object is the type's default.
        if(num2 != 0)
        {
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
            ProtoWriter.WriteInt32(num2, dest);
        }
        RemoteRoomInfo value = obj.roomInfo;
        if(value != null)
        {
            ProtoWriter.WriteFieldHeader(3, WireType.String, dest);
            // roomInfo is nested as a length-prefixed sub-message on field 3. The StartSubItem and
            // EndSubItem calls must stay paired around the nested Write.
            SubItemToken token = ProtoWriter.StartSubItem(value, dest);
            Write(value, dest);
            ProtoWriter.EndSubItem(token, dest);
        }
        bool newValue = obj.needEnterRoom;
        // needEnterRoom is only sent when it is true. A false value is conveyed by the field's
        // absence.
        if(newValue)
        {
            ProtoWriter.WriteFieldHeader(4, WireType.Variant, dest);
            ProtoWriter.WriteBoolean(newValue, dest);
        }
        ProtoWriter.AppendExtensionData(obj, dest);
    }
    private static CreateRoomAnswer Read(CreateRoomAnswer value, ProtoReader source)
    {
        int tag;
        while((tag = source.ReadFieldHeader()) > 0)
        {
            switch(tag)
            {
            case 1:
            {
                if(value == null)
                {
                    value = new CreateRoomAnswer();
                    ProtoReader.NoteObject(value, source);
                }
                int num1 = source.ReadInt32();
                value.result = num1;
                continue;
            }
            case 2:
            {
                if(value == null)
                {
                    value = new CreateRoomAnswer();
                    ProtoReader.NoteObject(value, source);
                }
                int num2 = source.ReadInt32();
                value.roomId = num2;
                continue;
            }
            case 3:
            {
                if(value == null)
                {
                    value = new CreateRoomAnswer();
                    ProtoReader.NoteObject(value, source);
                }
                // The existing roomInfo is passed in so the nested Read can merge into it. A null
                // result from that read does not overwrite the field.
                RemoteRoomInfo remoteRoomInfo1 = value.roomInfo;
                SubItemToken token1 = ProtoReader.StartSubItem(source);
                RemoteRoomInfo remoteRoomInfo2 = Read(remoteRoomInfo1, source);
                ProtoReader.EndSubItem(token1, source);
                RemoteRoomInfo remoteRoomInfo3 = remoteRoomInfo2;
                if(remoteRoomInfo3 != null)
                    value.roomInfo = remoteRoomInfo3;
                continue;
            }
            case 4:
            {
                if(value == null)
                {
                    value = new CreateRoomAnswer();
                    ProtoReader.NoteObject(value, source);
                }
                // ReadBoolean decodes the varint written by WriteBoolean on field 4.
                bool flag = source.ReadBoolean();
                value.needEnterRoom = flag;
                continue;
            }
            default:
            {
                if(value == null)
                {
                    value = new CreateRoomAnswer();
                    ProtoReader.NoteObject(value, source);
                }
                source.AppendExtensionData(value);
                continue;
            }
            }
        }
        if(value == null)
        {
            value = new CreateRoomAnswer();
            ProtoReader.NoteObject(value, source);
        }
        return value;
    }
    private static void Write(CreateRoomInfoGroupNotify obj, ProtoWriter dest)
    {
        if(obj.GetType() != typeof(CreateRoomInfoGroupNotify))
            ThrowUnexpectedSubtype(typeof(CreateRoomInfoGroupNotify), obj.GetType());
        // type and subtype (fields 1 and 2) are always written, even when they are zero.
        int num1 = obj.type;
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
        ProtoWriter.WriteInt32(num1, dest);
        int num2 = obj.subtype;
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
        ProtoWriter.WriteInt32(num2, dest);
        List<int> playtype = obj.playtype;
        // Each element of playtype gets its own field-3 header, which is the unpacked repeated
        // layout. For example, [3, 5] is written as header 3 then varint 3, and header 3 then
        // varint 5. A null list writes nothing.
        if(playtype != null)
        {
            List<int> intList = playtype;
            foreach(int num3 in intList)
            {
                ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
                ProtoWriter.WriteInt32(num3, dest);
            }
        }
        int num4 = obj.basescore;
        // basescore is only written when it is non-zero, unlike maxplayer and roomId below, which
        // are always written.
        if(num4 != 0)
        {
            ProtoWriter.WriteFieldHeader(4, WireType.Variant, dest);
            ProtoWriter.WriteInt32(num4, dest);
        }
        int num5 = obj.maxplayer;
        ProtoWriter.WriteFieldHeader(5, WireType.Variant, dest);
        ProtoWriter.WriteInt32(num5, dest);
        int num6 = obj.roomId;
        ProtoWriter.WriteFieldHeader(6, WireType.Variant, dest);
        ProtoWriter.WriteInt32(num6, dest);
        ProtoWriter.AppendExtensionData(obj, dest);
    }
    private static CreateRoomInfoGroupNotify Read(CreateRoomInfoGroupNotify value, ProtoReader source)
    {
        int tag;
        while((tag = source.ReadFieldHeader()) > 0)
        {
            // num holds the field number of the repeated field while consecutive headers are read
            // in case 3.
            int num;
            switch(tag)
            {
            case 1:
            {
                if(value == null)
                {
                    value = new CreateRoomInfoGroupNotify();
                    ProtoReader.NoteObject(value, source);
                }
                int num1 = source.ReadInt32();
                value.type = num1;
                continue;
            }
            case 2:
            {
                if(value == null)
                {
                    value = new CreateRoomInfoGroupNotify();
                    ProtoReader.NoteObject(value, source);
                }
                int num2 = source.ReadInt32();
                value.subtype = num2;
                continue;
            }
            case 3:
            {
                if(value == null)
                {
                    value = new CreateRoomInfoGroupNotify();
                    ProtoReader.NoteObject(value, source);
                }
                // intList2 is the existing playtype list, or a new list when playtype is null.
                // Both wire layouts below add each decoded value to intList2.
                List<int> intList1 = value.playtype;
                List<int> intList2 = intList1 ?? new List<int>();
                // A non-String wire type means the values are unpacked. The first value is read,
                // then TryReadFieldHeader(num) consumes the next header only if it repeats the
                // same field number. In the [3, 5] example it reads 3, matches the second field-3
                // header, reads 5, and stops at the next different field.
                if(source.WireType != WireType.String)
                {
                    num = source.FieldNumber;
                    do
                    {
                        intList2.Add(source.ReadInt32());
                    }
                    while(source.TryReadFieldHeader(num));
                }
                else
                {
                    // A String wire type means a packed block: one length prefix covering all the
                    // varints. HasSubValue keeps reading Variant values until the end of that
                    // block is reached.
                    SubItemToken token = ProtoReader.StartSubItem(source);
                    while(ProtoReader.HasSubValue(WireType.Variant, source))
                        intList2.Add(source.ReadInt32());
                    ProtoReader.EndSubItem(token, source);
                }
                continue;
            }
            case 4:
            {
                if(value == null)
                {
                    value = new CreateRoomInfoGroupNotify();
                    ProtoReader.NoteObject(value, source);
                }
                int num3 = source.ReadInt32();
                value.basescore = num3;
                continue;
            }
            case 5:
            {
                if(value == null)
                {
                    value = new CreateRoomInfoGroupNotify();
                    ProtoReader.NoteObject(value, source);
                }
                int num4 = source.ReadInt32();
                value.maxplayer = num4;
                continue;
            }
            case 6:
            {
                if(value == null)
                {
                    value = new CreateRoomInfoGroupNotify();
                    ProtoReader.NoteObject(value, source);
                }
                int num5 = source.ReadInt32();
                value.roomId = num5;
                continue;
            }
            default:
            {
                if(value == null)
                {
                    value = new CreateRoomInfoGroupNotify();
                    ProtoReader.NoteObject(value, source);
                }
                source.AppendExtensionData(value);
                continue;
            }
            }
        }
        if(value == null)
        {
            value = new CreateRoomInfoGroupNotify();
            ProtoReader.NoteObject(value, source);
        }
        return value;
    }
    private static void Write(CreateRoomRequest obj, ProtoWriter dest)
    {
        if(obj.GetType() != typeof(CreateRoomRequest))
            ThrowUnexpectedSubtype(typeof(CreateRoomRequest), obj.GetType());
        // The layout matches CreateRoomInfoGroupNotify for fields 1 to 5. Field 6 here is the
        // string gId rather than an integer roomId, so the two types must not share bytes.
        int num1 = obj.type;
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
        ProtoWriter.WriteInt32(num1, dest);
        int num2 = obj.subtype;
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
        ProtoWriter.WriteInt32(num2, dest);
        List<int> playtype = obj.playtype;
        // playtype is written unpacked, one field-3 header per element. The Read below also
        // accepts the packed form from other writers.
        if(playtype != null)
        {
            List<int> intList = playtype;
            foreach(int num3 in intList)
            {
                ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
                ProtoWriter.WriteInt32(num3, dest);
            }
        }
        int num4 = obj.basescore;
        if(num4 != 0)
        {
            ProtoWriter.WriteFieldHeader(4, WireType.Variant, dest);
            ProtoWriter.WriteInt32(num4, dest);
        }
        int num5 = obj.maxplayer;
        ProtoWriter.WriteFieldHeader(5, WireType.Variant, dest);
        ProtoWriter.WriteInt32(num5, dest);
        string str = obj.gId;
        // gId is omitted when it is null or empty, so the reader keeps whatever gId it already
        // holds.
        if(str != null && str != "")
        {
            ProtoWriter.WriteFieldHeader(6, WireType.String, dest);
            ProtoWriter.WriteString(str, dest);
        }
        ProtoWriter.AppendExtensionData(obj, dest);
    }
    private static CreateRoomRequest Read(CreateRoomRequest value, ProtoReader source)
    {
        int tag;
        while((tag = source.ReadFieldHeader()) > 0)
        {
            int num;
            switch(tag)
            {
            case 1:
            {
                if(value == null)
                {
                    value = new CreateRoomRequest();
                    ProtoReader.NoteObject(value, source);
                }
                int num1 = source.ReadInt32();
                value.type = num1;
                continue;
            }
            case 2:
            {
                if(value == null)
                {
                    value = new CreateRoomRequest();
                    ProtoReader.NoteObject(value, source);
                }
                int num2 = source.ReadInt32();
                value.subtype = num2;
                continue;
            }
            case 3:
            {
                if(value == null)
                {
                    value = new CreateRoomRequest();
                    ProtoReader.NoteObject(value, source);
                }
                List<int> intList1 = value.playtype;
                List<int> intList2 = intList1 ?? new List<int>();
                // This branches on the same packed or unpacked check as the notify type.
                // Consecutive unpacked entries are pulled in one loop, and packed entries are read
                // inside their length-delimited block.
                if(source.WireType != WireType.String)
                {
                    num = source.FieldNumber;
                    do
                    {
                        intList2.Add(source.ReadInt32());
                    }
                    while(source.TryReadFieldHeader(num));
                }
                else
                {
                    SubItemToken token = ProtoReader.StartSubItem(source);
                    while(ProtoReader.HasSubValue(WireType.Variant, source))
                        intList2.Add(source.ReadInt32());
                    ProtoReader.EndSubItem(token, source);
                }
                continue;
            }
            case 4:
            {
                if(value == null)
                {
                    value = new CreateRoomRequest();
                    ProtoReader.NoteObject(value, source);
                }
                int num3 = source.ReadInt32();
                value.basescore = num3;
                continue;
            }
            case 5:
            {
                if(value == null)
                {
                    value = new CreateRoomRequest();
                    ProtoReader.NoteObject(value, source);
                }
                int num4 = source.ReadInt32();
                value.maxplayer = num4;
                continue;
            }
            case 6:
            {
                if(value == null)
                {
                    value = new CreateRoomRequest();
                    ProtoReader.NoteObject(value, source);
                }
                // A null string from the reader does not clear an existing gId.
                string str = source.ReadString();
                if(str != null)
                    value.gId = str;
                continue;
            }
            default:
            {
                if(value == null)
                {
                    value = new CreateRoomRequest();
                    ProtoReader.NoteObject(value, source);
                }
                source.AppendExtensionData(value);
                continue;
            }
            }
        }
        if(value == null)
        {
            value = new CreateRoomRequest();
            ProtoReader.NoteObject(value, source);
        }
        return value;
    }
    private static void Write(DeleteFriendAnswer obj, ProtoWriter dest)
    {
        if(obj.GetType() != typeof(DeleteFriendAnswer))
            ThrowUnexpectedSubtype(typeof(DeleteFriendAnswer), obj.GetType());
        // uid is always written as field 1, zero included, so the reader can tell the field was
        // sent.
        int num = obj.uid;
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
        ProtoWriter.WriteInt32(num, dest);
        ProtoWriter.AppendExtensionData(obj, dest);
    }
    private static DeleteFriendAnswer Read(DeleteFriendAnswer value, ProtoReader source)
    {
        int tag;
        while((tag = source.ReadFieldHeader()) > 0)
        {
            switch(tag)
            {
            // Field 1 is the only known tag. Any other tag is kept as extension data rather than
            // discarded.
            case 1:
            {
                if(value == null)
                {
                    value = new DeleteFriendAnswer();
                    ProtoReader.NoteObject(value, source);
                }
                int num = source.ReadInt32();
                value.uid = num;
                continue;
            }
            default:
            {
                if(value == null)
                {
                    value = new DeleteFriendAnswer();
                    ProtoReader.NoteObject(value, source);
                }
                source.AppendExtensionData(value);
                continue;
            }
            }
        }
        // An empty message still produces a registered, default DeleteFriendAnswer, matching the
        // other Read methods so callers never receive null.
        if(value == null)
        {
            value = new DeleteFriendAnswer();
            ProtoReader.NoteObject(value, source);
        }
        return value;
    }
    }
}
