#pragma warning disable CS1591, CS0612

namespace Network.Message
{
    using global::System;
    public sealed partial class Serializer : global::ProtoBuf.Meta.TypeModel
    {
        /// <summary>
        /// Static and readonly, so the reference to this dictionary is fixed, but its contents are
        /// not; the initializer is empty, so it starts with no entries.
        /// </summary>
        private static readonly global::System.Collections.Generic.Dictionary<global::System.Type, int> knownTypes = new global::System.Collections.Generic.Dictionary<global::System.Type, int>
        {
        };
        /// <summary>
        /// Writes an AddFriendRequest as the body of a message: field 1 (uid), then any extension
        /// data. The caller positions the writer; this method writes no length prefix of its own.
        /// </summary>
        private static void Write(global::Network.Message.AddFriendRequest obj,
        global::ProtoBuf.ProtoWriter dest)
        {
            // Only the exact AddFriendRequest type is accepted; a subclass instance throws here
            // before any bytes are written, because the field layout below covers only this type's
            // own fields.
            if ((object)obj.GetType() != typeof(global::Network.Message.AddFriendRequest)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Network.Message.AddFriendRequest), obj.GetType());
            {
                // uid is written even when it is 0, unlike most int fields in this file, so field
                // 1 is always present on the wire. For uid 150 the bytes are 0x08 (field 1,
                // varint) then 0x96 0x01.
                int val = obj.uid;
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
                global::ProtoBuf.ProtoWriter.WriteInt32(val, dest);
            }
            // Writes out unknown fields that Read stored on the object, so a message with fields
            // this type does not know about keeps them across a read and write.
            global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
        }

        /// <summary>
        /// Reads fields into obj, or into a new AddFriendRequest when obj is null, and returns that
        /// instance. It is created on the first field, or after the loop when the message has no
        /// fields, so the result is never null; a non-null obj gets the read values merged into it.
        /// </summary>
        private static global::Network.Message.AddFriendRequest Read(global::Network.Message.AddFriendRequest obj,
        global::ProtoBuf.ProtoReader source)
        {
            int field;
            // ReadFieldHeader returns 0 at the end of the message or of the enclosing sub-item,
            // which ends the loop; each positive value is the field number of the next field.
            while ((field = source.ReadFieldHeader()) > 0)
            {
                // Any field number other than 1 is unknown to this type; it still needs an
                // instance to attach to, so one is created before the raw field is stored as
                // extension data.
                if (field != 1)
                {
                    if (obj == null)
                    {
                        global::Network.Message.AddFriendRequest created = new global::Network.Message.AddFriendRequest();
                        // Registers the new instance with the reader before fields are put into
                        // it, keeping the reader's object tracking aware of it. The same
                        // three-step creation recurs in every Read below.
                        global::ProtoBuf.ProtoReader.NoteObject(created, source);
                        obj = created;
                    }
                    source.AppendExtensionData(obj);
                    continue;
                }
                if (obj == null)
                {
                    global::Network.Message.AddFriendRequest created = new global::Network.Message.AddFriendRequest();
                    global::ProtoBuf.ProtoReader.NoteObject(created, source);
                    obj = created;
                }
                {
                    // If field 1 appears more than once, each read overwrites uid, so the last
                    // value on the wire wins.
                    int val = source.ReadInt32();
                    obj.uid = val;
                }
            }
            // Reached when the message had no fields at all; an empty body still gives a fresh
            // AddFriendRequest rather than null.
            if (obj == null)
            {
                global::Network.Message.AddFriendRequest created = new global::Network.Message.AddFriendRequest();
                global::ProtoBuf.ProtoReader.NoteObject(created, source);
                obj = created;
            }
            return obj;
        }

        /// <summary>
        /// Writes an AlertNotify: field 1 alertId as a mapped enum number, field 2 extStr, field 3
        /// extInt, then extension data.
        /// </summary>
        private static void Write(global::Network.Message.AlertNotify obj,
        global::ProtoBuf.ProtoWriter dest)
        {
            // Exact type check as in the other Write methods; a subtype throws before anything is
            // written.
            if ((object)obj.GetType() != typeof(global::Network.Message.AlertNotify)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Network.Message.AlertNotify), obj.GetType());
            {
                // alertId is always written, with no default-value skip, so field 1 is present in
                // every encoded AlertNotify.
                global::Network.Message.AlertType val = obj.alertId;
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
                // The switch gives each of the 27 named AlertType members its own wire number, 1
                // to 27, in declaration order. For HAS_BEEN_FRIEND it writes 2, and the field
                // comes out as the bytes 0x08 0x02. The C# numeric values of the members do not
                // affect the wire.
                switch (val)
                {
                    case global::Network.Message.AlertType.SYSTEMEROOR:
                        global::ProtoBuf.ProtoWriter.WriteInt32(1, dest);
                        break;
                    case global::Network.Message.AlertType.HAS_BEEN_FRIEND:
                        global::ProtoBuf.ProtoWriter.WriteInt32(2, dest);
                        break;
                    case global::Network.Message.AlertType.SEND_ADD_FRIEND_MSG_F:
                        global::ProtoBuf.ProtoWriter.WriteInt32(3, dest);
                        break;
                    case global::Network.Message.AlertType.SEND_ADD_FRIEND_MSG_S:
                        global::ProtoBuf.ProtoWriter.WriteInt32(4, dest);
                        break;
                    case global::Network.Message.AlertType.SEND_ADD_FRIEND_MSG_H:
                        global::ProtoBuf.ProtoWriter.WriteInt32(5, dest);
                        break;
                    case global::Network.Message.AlertType.SYSTEM_BUSY:
                        global::ProtoBuf.ProtoWriter.WriteInt32(6, dest);
                        break;
                    case global::Network.Message.AlertType.HAS_MAX_GROUP:
                        global::ProtoBuf.ProtoWriter.WriteInt32(7, dest);
                        break;
                    case global::Network.Message.AlertType.GROUP_NAME_NOT_VAILD:
                        global::ProtoBuf.ProtoWriter.WriteInt32(8, dest);
                        break;
                    case global::Network.Message.AlertType.INVITE_HAS_MAX_GROUP:
                        global::ProtoBuf.ProtoWriter.WriteInt32(9, dest);
                        break;
                    case global::Network.Message.AlertType.GROUP_MEMEBER_LIMIT:
                        global::ProtoBuf.ProtoWriter.WriteInt32(10, dest);
                        break;
                    case global::Network.Message.AlertType.GIFT_FRIEND_GOLD_NOT_ENOUGH:
                        global::ProtoBuf.ProtoWriter.WriteInt32(11, dest);
                        break;
                    case global::Network.Message.AlertType.ENTER_ROOM_PLAYER_IN_OTHREROOM:
                        global::ProtoBuf.ProtoWriter.WriteInt32(12, dest);
                        break;
                    case global::Network.Message.AlertType.ENTER_ROOM_NOT_EXIST:
                        global::ProtoBuf.ProtoWriter.WriteInt32(13, dest);
                        break;
                    case global::Network.Message.AlertType.ENTER_ROOM_GOLD_NOT_ENOUGH:
                        global::ProtoBuf.ProtoWriter.WriteInt32(14, dest);
                        break;
                    case global::Network.Message.AlertType.ENTER_ROOM_MONEY_NOT_ENOUGH:
                        global::ProtoBuf.ProtoWriter.WriteInt32(15, dest);
                        break;
                    case global::Network.Message.AlertType.ENTER_ROOM_PLAYER_HAVE_ENOUGH:
                        global::ProtoBuf.ProtoWriter.WriteInt32(16, dest);
                        break;
                    case global::Network.Message.AlertType.ADD_FRIEND_PLAYER_HAS_MAX:
                        global::ProtoBuf.ProtoWriter.WriteInt32(17, dest);
                        break;
                    case global::Network.Message.AlertType.ADD_FRIEND_MY_FRIEND_HAS_MAX:
                        global::ProtoBuf.ProtoWriter.WriteInt32(18, dest);
                        break;
                    case global::Network.Message.AlertType.ENTER_ROOM_DISSMISS:
                        global::ProtoBuf.ProtoWriter.WriteInt32(19, dest);
                        break;
                    case global::Network.Message.AlertType.GIFT_FRIEND_GOLD_TIPS:
                        global::ProtoBuf.ProtoWriter.WriteInt32(20, dest);
                        break;
                    case global::Network.Message.AlertType.GIFT_FRIEND_MONEY_TIPS:
                        global::ProtoBuf.ProtoWriter.WriteInt32(21, dest);
                        break;
                    case global::Network.Message.AlertType.GIFT_FRIEND_ROOMCARD_TIPS:
                        global::ProtoBuf.ProtoWriter.WriteInt32(22, dest);
                        break;
                    case global::Network.Message.AlertType.NO_BATTLE_RECORDE_TIPS:
                        global::ProtoBuf.ProtoWriter.WriteInt32(23, dest);
                        break;
                    case global::Network.Message.AlertType.READY_GAME_MONEY_NOT_ENOUGH:
                        global::ProtoBuf.ProtoWriter.WriteInt32(24, dest);
                        break;
                    case global::Network.Message.AlertType.READY_GAME_GOLD_NOT_ENOUGH:
                        global::ProtoBuf.ProtoWriter.WriteInt32(25, dest);
                        break;
                    case global::Network.Message.AlertType.NO_EXITROOM_GAME_PLAYING:
                        global::ProtoBuf.ProtoWriter.WriteInt32(26, dest);
                        break;
                    case global::Network.Message.AlertType.GROUP_NAME_IS_EXITS:
                        global::ProtoBuf.ProtoWriter.WriteInt32(27, dest);
                        break;
                    default:
                        // A value that matches none of the cases, such as a number cast to
                        // AlertType, throws after the field header has already gone to the writer.
                        global::ProtoBuf.ProtoWriter.ThrowEnumException(dest, val);
                        break;
                }
            }
            {
                // extStr is left out when it is null or empty, so the two cannot be told apart on
                // the wire. For "ab" the bytes are 0x12 (field 2, length-delimited), 0x02, then
                // the two UTF-8 characters.
                string val = obj.extStr;
                if (val != null && val != (global::System.String.Empty))
                {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
                    global::ProtoBuf.ProtoWriter.WriteString(val, dest);
                }
            }
            {
                // extInt is left out when it is 0. For 300 the bytes are 0x18 (field 3, varint)
                // then 0xAC 0x02.
                int val = obj.extInt;
                if (val != default(int))
                {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, dest);
                    global::ProtoBuf.ProtoWriter.WriteInt32(val, dest);
                }
            }
            // Writes back unknown fields kept from an earlier Read, after all known fields.
            global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
        }

        /// <summary>
        /// Reads an AlertNotify into obj, or into a new one created on the first field. A field
        /// absent from the stream leaves that member as it was, so a null or empty extStr or a zero
        /// extInt that the writer skipped keeps whatever value the object already held.
        /// </summary>
        private static global::Network.Message.AlertNotify Read(global::Network.Message.AlertNotify obj,
        global::ProtoBuf.ProtoReader source)
        {
            int field;
            while ((field = source.ReadFieldHeader()) > 0)
            {
                // Fields may come in any order; each case handles one field number, and repeats
                // overwrite earlier values.
                switch (field)
                {
                    case 1:
                        if (obj == null)
                        {
                            global::Network.Message.AlertNotify created = new global::Network.Message.AlertNotify();
                            global::ProtoBuf.ProtoReader.NoteObject(created, source);
                            obj = created;
                        }
                        {
                            int read;
                            global::Network.Message.AlertType val;
                            // Reverses the write mapping: wire number n from 1 to 27 picks the
                            // n-th listed member. For example, 27 gives GROUP_NAME_IS_EXITS and 2
                            // gives HAS_BEEN_FRIEND.
                            read = source.ReadInt32();
                            if (read == 1)
                                val = global::Network.Message.AlertType.SYSTEMEROOR;
                            else if (read == 2)
                                val = global::Network.Message.AlertType.HAS_BEEN_FRIEND;
                            else if (read == 3)
                                val = global::Network.Message.AlertType.SEND_ADD_FRIEND_MSG_F;
                            else if (read == 4)
                                val = global::Network.Message.AlertType.SEND_ADD_FRIEND_MSG_S;
                            else if (read == 5)
                                val = global::Network.Message.AlertType.SEND_ADD_FRIEND_MSG_H;
                            else if (read == 6)
                                val = global::Network.Message.AlertType.SYSTEM_BUSY;
                            else if (read == 7)
                                val = global::Network.Message.AlertType.HAS_MAX_GROUP;
                            else if (read == 8)
                                val = global::Network.Message.AlertType.GROUP_NAME_NOT_VAILD;
                            else if (read == 9)
                                val = global::Network.Message.AlertType.INVITE_HAS_MAX_GROUP;
                            else if (read == 10)
                                val = global::Network.Message.AlertType.GROUP_MEMEBER_LIMIT;
                            else if (read == 11)
                                val = global::Network.Message.AlertType.GIFT_FRIEND_GOLD_NOT_ENOUGH;
                            else if (read == 12)
                                val = global::Network.Message.AlertType.ENTER_ROOM_PLAYER_IN_OTHREROOM;
                            else if (read == 13)
                                val = global::Network.Message.AlertType.ENTER_ROOM_NOT_EXIST;
                            else if (read == 14)
                                val = global::Network.Message.AlertType.ENTER_ROOM_GOLD_NOT_ENOUGH;
                            else if (read == 15)
                                val = global::Network.Message.AlertType.ENTER_ROOM_MONEY_NOT_ENOUGH;
                            else if (read == 16)
                                val = global::Network.Message.AlertType.ENTER_ROOM_PLAYER_HAVE_ENOUGH;
                            else if (read == 17)
                                val = global::Network.Message.AlertType.ADD_FRIEND_PLAYER_HAS_MAX;
                            else if (read == 18)
                                val = global::Network.Message.AlertType.ADD_FRIEND_MY_FRIEND_HAS_MAX;
                            else if (read == 19)
                                val = global::Network.Message.AlertType.ENTER_ROOM_DISSMISS;
                            else if (read == 20)
                                val = global::Network.Message.AlertType.GIFT_FRIEND_GOLD_TIPS;
                            else if (read == 21)
                                val = global::Network.Message.AlertType.GIFT_FRIEND_MONEY_TIPS;
                            else if (read == 22)
                                val = global::Network.Message.AlertType.GIFT_FRIEND_ROOMCARD_TIPS;
                            else if (read == 23)
                                val = global::Network.Message.AlertType.NO_BATTLE_RECORDE_TIPS;
                            else if (read == 24)
                                val = global::Network.Message.AlertType.READY_GAME_MONEY_NOT_ENOUGH;
                            else if (read == 25)
                                val = global::Network.Message.AlertType.READY_GAME_GOLD_NOT_ENOUGH;
                            else if (read == 26)
                                val = global::Network.Message.AlertType.NO_EXITROOM_GAME_PLAYING;
                            else if (read == 27)
                                val = global::Network.Message.AlertType.GROUP_NAME_IS_EXITS;
                            else
                            {
                                // A wire number outside 1 to 27, including 0 or a negative value,
                                // throws here instead of producing an unnamed enum value.
                                source.ThrowEnumException(typeof(global::Network.Message.AlertType), read);
                                // Keeps val definitely assigned for the C# compiler on this
                                // branch, so the assignment to alertId below compiles.
                                val = default(global::Network.Message.AlertType);
                            }
                            obj.alertId = val;
                        }
                        break;
                    case 2:
                        if (obj == null)
                        {
                            global::Network.Message.AlertNotify created = new global::Network.Message.AlertNotify();
                            global::ProtoBuf.ProtoReader.NoteObject(created, source);
                            obj = created;
                        }
                        {
                            string val = source.ReadString();
                            // Sets extStr only when ReadString returned a string; the empty string
                            // counts and is assigned.
                            if ((object)val != null) obj.extStr = val;
                        }
                        break;
                    case 3:
                        if (obj == null)
                        {
                            global::Network.Message.AlertNotify created = new global::Network.Message.AlertNotify();
                            global::ProtoBuf.ProtoReader.NoteObject(created, source);
                            obj = created;
                        }
                        {
                            int val = source.ReadInt32();
                            // Each occurrence of field 3 overwrites extInt, so the last one wins.
                            obj.extInt = val;
                        }
                        break;
                    // Unknown field numbers are kept as extension data on obj, and the Write
                    // method writes them back out.
                    default:
                        if (obj == null)
                        {
                            global::Network.Message.AlertNotify created = new global::Network.Message.AlertNotify();
                            global::ProtoBuf.ProtoReader.NoteObject(created, source);
                            obj = created;
                        }
                        source.AppendExtensionData(obj);
                        break;
                }
            }
            // An AlertNotify with no fields still comes back as a new instance, never as null.
            if (obj == null)
            {
                global::Network.Message.AlertNotify created = new global::Network.Message.AlertNotify();
                global::ProtoBuf.ProtoReader.NoteObject(created, source);
                obj = created;
            }
            return obj;
        }

        /// <summary>
        /// Writes a lone AlertType as field 1 with its wire number, using the same 1 to 27 table as
        /// the alertId field of AlertNotify. For SYSTEM_BUSY the bytes are 0x08 0x06.
        /// </summary>
        private static void Write(global::Network.Message.AlertType obj, global::ProtoBuf.ProtoWriter dest)
        {
            // The header goes out before the value is checked, so an unlisted value throws only
            // after the header has been written.
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
            switch (obj)
            {
                case global::Network.Message.AlertType.SYSTEMEROOR:
                    global::ProtoBuf.ProtoWriter.WriteInt32(1, dest);
                    break;
                case global::Network.Message.AlertType.HAS_BEEN_FRIEND:
                    global::ProtoBuf.ProtoWriter.WriteInt32(2, dest);
                    break;
                case global::Network.Message.AlertType.SEND_ADD_FRIEND_MSG_F:
                    global::ProtoBuf.ProtoWriter.WriteInt32(3, dest);
                    break;
                case global::Network.Message.AlertType.SEND_ADD_FRIEND_MSG_S:
                    global::ProtoBuf.ProtoWriter.WriteInt32(4, dest);
                    break;
                case global::Network.Message.AlertType.SEND_ADD_FRIEND_MSG_H:
                    global::ProtoBuf.ProtoWriter.WriteInt32(5, dest);
                    break;
                case global::Network.Message.AlertType.SYSTEM_BUSY:
                    global::ProtoBuf.ProtoWriter.WriteInt32(6, dest);
                    break;
                case global::Network.Message.AlertType.HAS_MAX_GROUP:
                    global::ProtoBuf.ProtoWriter.WriteInt32(7, dest);
                    break;
                case global::Network.Message.AlertType.GROUP_NAME_NOT_VAILD:
                    global::ProtoBuf.ProtoWriter.WriteInt32(8, dest);
                    break;
                case global::Network.Message.AlertType.INVITE_HAS_MAX_GROUP:
                    global::ProtoBuf.ProtoWriter.WriteInt32(9, dest);
                    break;
                case global::Network.Message.AlertType.GROUP_MEMEBER_LIMIT:
                    global::ProtoBuf.ProtoWriter.WriteInt32(10, dest);
                    break;
                case global::Network.Message.AlertType.GIFT_FRIEND_GOLD_NOT_ENOUGH:
                    global::ProtoBuf.ProtoWriter.WriteInt32(11, dest);
                    break;
                case global::Network.Message.AlertType.ENTER_ROOM_PLAYER_IN_OTHREROOM:
                    global::ProtoBuf.ProtoWriter.WriteInt32(12, dest);
                    break;
                case global::Network.Message.AlertType.ENTER_ROOM_NOT_EXIST:
                    global::ProtoBuf.ProtoWriter.WriteInt32(13, dest);
                    break;
                case global::Network.Message.AlertType.ENTER_ROOM_GOLD_NOT_ENOUGH:
                    global::ProtoBuf.ProtoWriter.WriteInt32(14, dest);
                    break;
                case global::Network.Message.AlertType.ENTER_ROOM_MONEY_NOT_ENOUGH:
                    global::ProtoBuf.ProtoWriter.WriteInt32(15, dest);
                    break;
                case global::Network.Message.AlertType.ENTER_ROOM_PLAYER_HAVE_ENOUGH:
                    global::ProtoBuf.ProtoWriter.WriteInt32(16, dest);
                    break;
                case global::Network.Message.AlertType.ADD_FRIEND_PLAYER_HAS_MAX:
                    global::ProtoBuf.ProtoWriter.WriteInt32(17, dest);
                    break;
                case global::Network.Message.AlertType.ADD_FRIEND_MY_FRIEND_HAS_MAX:
                    global::ProtoBuf.ProtoWriter.WriteInt32(18, dest);
                    break;
                case global::Network.Message.AlertType.ENTER_ROOM_DISSMISS:
                    global::ProtoBuf.ProtoWriter.WriteInt32(19, dest);
                    break;
                case global::Network.Message.AlertType.GIFT_FRIEND_GOLD_TIPS:
                    global::ProtoBuf.ProtoWriter.WriteInt32(20, dest);
                    break;
                case global::Network.Message.AlertType.GIFT_FRIEND_MONEY_TIPS:
                    global::ProtoBuf.ProtoWriter.WriteInt32(21, dest);
                    break;
                case global::Network.Message.AlertType.GIFT_FRIEND_ROOMCARD_TIPS:
                    global::ProtoBuf.ProtoWriter.WriteInt32(22, dest);
                    break;
                case global::Network.Message.AlertType.NO_BATTLE_RECORDE_TIPS:
                    global::ProtoBuf.ProtoWriter.WriteInt32(23, dest);
                    break;
                case global::Network.Message.AlertType.READY_GAME_MONEY_NOT_ENOUGH:
                    global::ProtoBuf.ProtoWriter.WriteInt32(24, dest);
                    break;
                case global::Network.Message.AlertType.READY_GAME_GOLD_NOT_ENOUGH:
                    global::ProtoBuf.ProtoWriter.WriteInt32(25, dest);
                    break;
                case global::Network.Message.AlertType.NO_EXITROOM_GAME_PLAYING:
                    global::ProtoBuf.ProtoWriter.WriteInt32(26, dest);
                    break;
                case global::Network.Message.AlertType.GROUP_NAME_IS_EXITS:
                    global::ProtoBuf.ProtoWriter.WriteInt32(27, dest);
                    break;
                default:
                    // Any value outside the 27 cases throws.
                    global::ProtoBuf.ProtoWriter.ThrowEnumException(dest, obj);
                    break;
            }
        }

        /// <summary>
        /// Decodes one AlertType from the reader's current position. The obj parameter is ignored,
        /// so the result depends only on the wire number, and no field header is read here.
        /// </summary>
        private static global::Network.Message.AlertType Read(
            global::Network.Message.AlertType obj,
            global::ProtoBuf.ProtoReader source)
        {
            // Reads one varint and maps 1 to 27 back to the members in declaration order, so 6
            // gives SYSTEM_BUSY.
            int read = source.ReadInt32();
            if (read == 1)
                return global::Network.Message.AlertType.SYSTEMEROOR;
            else if (read == 2)
                return global::Network.Message.AlertType.HAS_BEEN_FRIEND;
            else if (read == 3)
                return global::Network.Message.AlertType.SEND_ADD_FRIEND_MSG_F;
            else if (read == 4)
                return global::Network.Message.AlertType.SEND_ADD_FRIEND_MSG_S;
            else if (read == 5)
                return global::Network.Message.AlertType.SEND_ADD_FRIEND_MSG_H;
            else if (read == 6)
                return global::Network.Message.AlertType.SYSTEM_BUSY;
            else if (read == 7)
                return global::Network.Message.AlertType.HAS_MAX_GROUP;
            else if (read == 8)
                return global::Network.Message.AlertType.GROUP_NAME_NOT_VAILD;
            else if (read == 9)
                return global::Network.Message.AlertType.INVITE_HAS_MAX_GROUP;
            else if (read == 10)
                return global::Network.Message.AlertType.GROUP_MEMEBER_LIMIT;
            else if (read == 11)
                return global::Network.Message.AlertType.GIFT_FRIEND_GOLD_NOT_ENOUGH;
            else if (read == 12)
                return global::Network.Message.AlertType.ENTER_ROOM_PLAYER_IN_OTHREROOM;
            else if (read == 13)
                return global::Network.Message.AlertType.ENTER_ROOM_NOT_EXIST;
            else if (read == 14)
                return global::Network.Message.AlertType.ENTER_ROOM_GOLD_NOT_ENOUGH;
            else if (read == 15)
                return global::Network.Message.AlertType.ENTER_ROOM_MONEY_NOT_ENOUGH;
            else if (read == 16)
                return global::Network.Message.AlertType.ENTER_ROOM_PLAYER_HAVE_ENOUGH;
            else if (read == 17)
                return global::Network.Message.AlertType.ADD_FRIEND_PLAYER_HAS_MAX;
            else if (read == 18)
                return global::Network.Message.AlertType.ADD_FRIEND_MY_FRIEND_HAS_MAX;
            else if (read == 19)
                return global::Network.Message.AlertType.ENTER_ROOM_DISSMISS;
            else if (read == 20)
                return global::Network.Message.AlertType.GIFT_FRIEND_GOLD_TIPS;
            else if (read == 21)
                return global::Network.Message.AlertType.GIFT_FRIEND_MONEY_TIPS;
            else if (read == 22)
                return global::Network.Message.AlertType.GIFT_FRIEND_ROOMCARD_TIPS;
            else if (read == 23)
                return global::Network.Message.AlertType.NO_BATTLE_RECORDE_TIPS;
            else if (read == 24)
                return global::Network.Message.AlertType.READY_GAME_MONEY_NOT_ENOUGH;
            else if (read == 25)
                return global::Network.Message.AlertType.READY_GAME_GOLD_NOT_ENOUGH;
            else if (read == 26)
                return global::Network.Message.AlertType.NO_EXITROOM_GAME_PLAYING;
            else if (read == 27)
                return global::Network.Message.AlertType.GROUP_NAME_IS_EXITS;
            else
            {
                // Any other number throws.
                source.ThrowEnumException(typeof(global::Network.Message.AlertType), read);
                // This return only keeps every path of the method returning a value for the C#
                // compiler.
                return default(global::Network.Message.AlertType);
            }
        }

        /// <summary>
        /// Writes an AllDismissRoomVoteInfoNotify: each entry of allResult as its own field 1, then
        /// extension data.
        /// </summary>
        private static void Write(global::Network.Message.AllDismissRoomVoteInfoNotify obj,
        global::ProtoBuf.ProtoWriter dest)
        {
            if ((object)obj.GetType() != typeof(global::Network.Message.AllDismissRoomVoteInfoNotify)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Network.Message.AllDismissRoomVoteInfoNotify), obj.GetType());
            {
                global::System.Collections.Generic.List<global::Network.Message.DismissRoomVoteInfo> val = obj.allResult;
                // A null list writes nothing, and an empty list also writes nothing because the
                // loop never runs; the two look the same on the wire.
                if (val != null)
                {
                    // Entries are written in list order, one separate field 1 per entry rather
                    // than one packed block. A list of three items gives three field 1 records,
                    // and the reader gets them back in the same order.
                    foreach (var item in val)
                    {
                        // Each entry starts with byte 0x0A (field 1, length-delimited).
                        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
                        // StartSubItem begins a length-prefixed block for the entry, and
                        // EndSubItem below finishes it with the entry's byte count, so the reader
                        // knows where each nested message ends.
                        var tok = global::ProtoBuf.ProtoWriter.StartSubItem(item, dest);
                        {
                            // Overload resolution on the static type DismissRoomVoteInfo picks
                            // that type's Write overload to write the entry's own fields.
                            global::Network.Message.Serializer.Write(item, dest);
                        }
                        global::ProtoBuf.ProtoWriter.EndSubItem(tok, dest);
                    }
                }
            }
            global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
        }

        /// <summary>
        /// Reads an AllDismissRoomVoteInfoNotify, creating the instance on the first field or at
        /// the end as in the other Read methods, so the result is not null.
        /// </summary>
        private static global::Network.Message.AllDismissRoomVoteInfoNotify Read(global::Network.Message.AllDismissRoomVoteInfoNotify obj,
        global::ProtoBuf.ProtoReader source)
        {
            int field;
            while ((field = source.ReadFieldHeader()) > 0)
            {
                // Anything other than field 1 is kept as extension data.
                if (field != 1)
                {
                    if (obj == null)
                    {
                        global::Network.Message.AllDismissRoomVoteInfoNotify created = new global::Network.Message.AllDismissRoomVoteInfoNotify();
                        global::ProtoBuf.ProtoReader.NoteObject(created, source);
                        obj = created;
                    }
                    source.AppendExtensionData(obj);
                    continue;
                }
                if (obj == null)
                {
                    global::Network.Message.AllDismissRoomVoteInfoNotify created = new global::Network.Message.AllDismissRoomVoteInfoNotify();
                    global::ProtoBuf.ProtoReader.NoteObject(created, source);
                    obj = created;
                }
                {
                    global::System.Collections.Generic.List<global::Network.Message.DismissRoomVoteInfo> val = obj.allResult;
                    if (val == null)
                        val = new global::System.Collections.Generic.List<global::Network.Message.DismissRoomVoteInfo>();
                    // Holds the current field number (1) so that TryReadFieldHeader below accepts
                    // the next header only if it is also field 1. This lets back-to-back entries
                    // be read in one inner loop; any other field goes back to the outer loop.
                    int opts = source.FieldNumber;
                    do
                    {
                        // Reads the entry's length prefix and limits the reader to those bytes, so
                        // the nested Read sees 0 from ReadFieldHeader at the entry's end.
                        var tok = global::ProtoBuf.ProtoReader.StartSubItem(source);
                        // Passing null makes the nested Read create a fresh DismissRoomVoteInfo
                        // for every entry, so entries never merge into each other.
                        var entry = global::Network.Message.Serializer.Read((global::Network.Message.DismissRoomVoteInfo)null, source);
                        // EndSubItem must pair with the StartSubItem above to move the reader past
                        // the entry and restore the outer limit.
                        global::ProtoBuf.ProtoReader.EndSubItem(tok, source);
                        val.Add(entry);
                    } while (source.TryReadFieldHeader(opts));
                }
            }
            // An empty message gives a new instance.
            if (obj == null)
            {
                global::Network.Message.AllDismissRoomVoteInfoNotify created = new global::Network.Message.AllDismissRoomVoteInfoNotify();
                global::ProtoBuf.ProtoReader.NoteObject(created, source);
                obj = created;
            }
            return obj;
        }

        /// <summary>
        /// Writes an AnswerAddFriendMAnswer: uid as field 1, isSuccess as field 2, friend as nested
        /// field 3, then extension data.
        /// </summary>
        private static void Write(global::Network.Message.AnswerAddFriendMAnswer obj,
        global::ProtoBuf.ProtoWriter dest)
        {
            if ((object)obj.GetType() != typeof(global::Network.Message.AnswerAddFriendMAnswer)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Network.Message.AnswerAddFriendMAnswer), obj.GetType());
            {
                int val = obj.uid;
                // uid is left out when it is 0, unlike in AddFriendRequest and
                // AnswerAddFriendRequest, so a reader sees no field 1 for a zero uid.
                if (val != default(int))
                {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
                    global::ProtoBuf.ProtoWriter.WriteInt32(val, dest);
                }
            }
            {
                int val = obj.isSuccess;
                // isSuccess is left out when it is 0; a value of 1 gives the bytes 0x10 0x01.
                if (val != default(int))
                {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
                    global::ProtoBuf.ProtoWriter.WriteInt32(val, dest);
                }
            }
            {
                global::Network.Message.FriendData val = obj.friend;
                // A null friend writes nothing for field 3.
                if (val != null)
                {
                    // 0x1A (field 3, length-delimited) begins the nested FriendData, whose length
                    // is written by the sub-item calls around it.
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, dest);
                    var tok = global::ProtoBuf.ProtoWriter.StartSubItem(val, dest);
                    {
                        // Picks the FriendData overload of Write from the static type of val.
                        global::Network.Message.Serializer.Write(val, dest);
                    }
                    global::ProtoBuf.ProtoWriter.EndSubItem(tok, dest);
                }
            }
            global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
        }

        /// <summary>
        /// Reads an AnswerAddFriendMAnswer into obj, or into a new instance created on the first
        /// field, and returns a non-null result.
        /// </summary>
        private static global::Network.Message.AnswerAddFriendMAnswer Read(global::Network.Message.AnswerAddFriendMAnswer obj,
        global::ProtoBuf.ProtoReader source)
        {
            int field;
            while ((field = source.ReadFieldHeader()) > 0)
            {
                switch (field)
                {
                    case 1:
                        if (obj == null)
                        {
                            global::Network.Message.AnswerAddFriendMAnswer created = new global::Network.Message.AnswerAddFriendMAnswer();
                            global::ProtoBuf.ProtoReader.NoteObject(created, source);
                            obj = created;
                        }
                        {
                            int val = source.ReadInt32();
                            // A repeated field 1 overwrites uid, so the last value wins.
                            obj.uid = val;
                        }
                        break;
                    case 2:
                        if (obj == null)
                        {
                            global::Network.Message.AnswerAddFriendMAnswer created = new global::Network.Message.AnswerAddFriendMAnswer();
                            global::ProtoBuf.ProtoReader.NoteObject(created, source);
                            obj = created;
                        }
                        {
                            int val = source.ReadInt32();
                            obj.isSuccess = val;
                        }
                        break;
                    case 3:
                        if (obj == null)
                        {
                            global::Network.Message.AnswerAddFriendMAnswer created = new global::Network.Message.AnswerAddFriendMAnswer();
                            global::ProtoBuf.ProtoReader.NoteObject(created, source);
                            obj = created;
                        }
                        {
                            var tok = global::ProtoBuf.ProtoReader.StartSubItem(source);
                            // Passes the current friend, so a second field 3, or a read into an
                            // existing object, merges into the FriendData already there; if friend
                            // is null, the nested Read makes a new one.
                            var result = global::Network.Message.Serializer.Read(obj.friend, source);
                            global::ProtoBuf.ProtoReader.EndSubItem(tok, source);
                            var val = result;
                            // Assigns only a non-null result, so an existing friend is never
                            // replaced by null.
                            if (val != null)
                                obj.friend = val;
                        }
                        break;
                    default:
                        if (obj == null)
                        {
                            global::Network.Message.AnswerAddFriendMAnswer created = new global::Network.Message.AnswerAddFriendMAnswer();
                            global::ProtoBuf.ProtoReader.NoteObject(created, source);
                            obj = created;
                        }
                        // Unknown field numbers are kept as extension data.
                        source.AppendExtensionData(obj);
                        break;
                }
            }
            // With no fields at all, a new instance is returned.
            if (obj == null)
            {
                global::Network.Message.AnswerAddFriendMAnswer created = new global::Network.Message.AnswerAddFriendMAnswer();
                global::ProtoBuf.ProtoReader.NoteObject(created, source);
                obj = created;
            }
            return obj;
        }

        /// <summary>
        /// Writes an AnswerAddFriendNotify. It has the same kinds of fields as
        /// AnswerAddFriendMAnswer but no uid, so isSuccess is field 1 and friend is field 2; the
        /// two encodings are not interchangeable.
        /// </summary>
        private static void Write(global::Network.Message.AnswerAddFriendNotify obj,
        global::ProtoBuf.ProtoWriter dest)
        {
            if ((object)obj.GetType() != typeof(global::Network.Message.AnswerAddFriendNotify)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Network.Message.AnswerAddFriendNotify), obj.GetType());
            {
                int val = obj.isSuccess;
                // isSuccess is left out when it is 0.
                if (val != default(int))
                {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
                    global::ProtoBuf.ProtoWriter.WriteInt32(val, dest);
                }
            }
            {
                global::Network.Message.FriendData val = obj.friend;
                if (val != null)
                {
                    // 0x12 (field 2, length-delimited) begins the nested FriendData block.
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
                    var tok = global::ProtoBuf.ProtoWriter.StartSubItem(val, dest);
                    {
                        // Picks the FriendData overload of Write from the static type of val.
                        global::Network.Message.Serializer.Write(val, dest);
                    }
                    global::ProtoBuf.ProtoWriter.EndSubItem(tok, dest);
                }
            }
            global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
        }

        /// <summary>
        /// Reads an AnswerAddFriendNotify, creating the instance on the first field or at the end,
        /// so the result is never null.
        /// </summary>
        private static global::Network.Message.AnswerAddFriendNotify Read(global::Network.Message.AnswerAddFriendNotify obj,
        global::ProtoBuf.ProtoReader source)
        {
            int field;
            while ((field = source.ReadFieldHeader()) > 0)
            {
                switch (field)
                {
                    case 1:
                        if (obj == null)
                        {
                            global::Network.Message.AnswerAddFriendNotify created = new global::Network.Message.AnswerAddFriendNotify();
                            global::ProtoBuf.ProtoReader.NoteObject(created, source);
                            obj = created;
                        }
                        {
                            int val = source.ReadInt32();
                            obj.isSuccess = val;
                        }
                        break;
                    case 2:
                        if (obj == null)
                        {
                            global::Network.Message.AnswerAddFriendNotify created = new global::Network.Message.AnswerAddFriendNotify();
                            global::ProtoBuf.ProtoReader.NoteObject(created, source);
                            obj = created;
                        }
                        {
                            var tok = global::ProtoBuf.ProtoReader.StartSubItem(source);
                            // Merges into the existing friend when there is one, and a null result
                            // does not overwrite it, as in AnswerAddFriendMAnswer.
                            var result = global::Network.Message.Serializer.Read(obj.friend, source);
                            global::ProtoBuf.ProtoReader.EndSubItem(tok, source);
                            var val = result;
                            if (val != null)
                                obj.friend = val;
                        }
                        break;
                    default:
                        if (obj == null)
                        {
                            global::Network.Message.AnswerAddFriendNotify created = new global::Network.Message.AnswerAddFriendNotify();
                            global::ProtoBuf.ProtoReader.NoteObject(created, source);
                            obj = created;
                        }
                        // Unknown fields are kept as extension data.
                        source.AppendExtensionData(obj);
                        break;
                }
            }
            if (obj == null)
            {
                global::Network.Message.AnswerAddFriendNotify created = new global::Network.Message.AnswerAddFriendNotify();
                global::ProtoBuf.ProtoReader.NoteObject(created, source);
                obj = created;
            }
            return obj;
        }

        /// <summary>
        /// Writes an AnswerAddFriendRequest: uid as field 1, isAgree as field 2, then extension
        /// data.
        /// </summary>
        private static void Write(global::Network.Message.AnswerAddFriendRequest obj,
        global::ProtoBuf.ProtoWriter dest)
        {
            if ((object)obj.GetType() != typeof(global::Network.Message.AnswerAddFriendRequest)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Network.Message.AnswerAddFriendRequest), obj.GetType());
            {
                // uid is written even when 0, so field 1 is always present; uid 5 gives the bytes
                // 0x08 0x05.
                int val = obj.uid;
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
                global::ProtoBuf.ProtoWriter.WriteInt32(val, dest);
            }
            {
                int val = obj.isAgree;
                // isAgree is left out when it is 0, so a 0 and a missing value look the same on
                // the wire.
                if (val != default(int))
                {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
                    global::ProtoBuf.ProtoWriter.WriteInt32(val, dest);
                }
            }
            global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
        }

        /// <summary>
        /// Reads an AnswerAddFriendRequest into obj, or into a new instance created on the first
        /// field. An absent isAgree leaves the existing value unchanged.
        /// </summary>
        private static global::Network.Message.AnswerAddFriendRequest Read(global::Network.Message.AnswerAddFriendRequest obj,
        global::ProtoBuf.ProtoReader source)
        {
            int field;
            while ((field = source.ReadFieldHeader()) > 0)
            {
                switch (field)
                {
                    case 1:
                        if (obj == null)
                        {
                            global::Network.Message.AnswerAddFriendRequest created = new global::Network.Message.AnswerAddFriendRequest();
                            global::ProtoBuf.ProtoReader.NoteObject(created, source);
                            obj = created;
                        }
                        {
                            int val = source.ReadInt32();
                            obj.uid = val;
                        }
                        break;
                    case 2:
                        if (obj == null)
                        {
                            global::Network.Message.AnswerAddFriendRequest created = new global::Network.Message.AnswerAddFriendRequest();
                            global::ProtoBuf.ProtoReader.NoteObject(created, source);
                            obj = created;
                        }
                        {
                            int val = source.ReadInt32();
                            // A repeated field 2 overwrites isAgree, so the last value wins.
                            obj.isAgree = val;
                        }
                        break;
                    default:
                        if (obj == null)
                        {
                            global::Network.Message.AnswerAddFriendRequest created = new global::Network.Message.AnswerAddFriendRequest();
                            global::ProtoBuf.ProtoReader.NoteObject(created, source);
                            obj = created;
                        }
                        // Unknown field numbers are kept as extension data.
                        source.AppendExtensionData(obj);
                        break;
                }
            }
            if (obj == null)
            {
                global::Network.Message.AnswerAddFriendRequest created = new global::Network.Message.AnswerAddFriendRequest();
                global::ProtoBuf.ProtoReader.NoteObject(created, source);
                obj = created;
            }
            return obj;
        }

        /// <summary>
        /// Writes a lone AtrribType as field 1, mapping its five named members in order to wire
        /// numbers 1 to 5. For ROOMCARD the bytes are 0x08 0x03.
        /// </summary>
        private static void Write(global::Network.Message.AtrribType obj, global::ProtoBuf.ProtoWriter dest)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
            switch (obj)
            {
                case global::Network.Message.AtrribType.GOLD:
                    global::ProtoBuf.ProtoWriter.WriteInt32(1, dest);
                    break;
                case global::Network.Message.AtrribType.MONEY:
                    global::ProtoBuf.ProtoWriter.WriteInt32(2, dest);
                    break;
                case global::Network.Message.AtrribType.ROOMCARD:
                    global::ProtoBuf.ProtoWriter.WriteInt32(3, dest);
                    break;
                case global::Network.Message.AtrribType.COMMISSION_GOLD:
                    global::ProtoBuf.ProtoWriter.WriteInt32(4, dest);
                    break;
                case global::Network.Message.AtrribType.COMMISSION_MONEY:
                    global::ProtoBuf.ProtoWriter.WriteInt32(5, dest);
                    break;
                default:
                    // Any value outside the five cases throws after the header has been written.
                    global::ProtoBuf.ProtoWriter.ThrowEnumException(dest, obj);
                    break;
            }
        }

        /// <summary>
        /// Decodes one AtrribType from a single varint; obj is ignored and no field header is read.
        /// Numbers 1 to 5 give GOLD, MONEY, ROOMCARD, COMMISSION_GOLD and COMMISSION_MONEY.
        /// </summary>
        private static global::Network.Message.AtrribType Read(
            global::Network.Message.AtrribType obj,
            global::ProtoBuf.ProtoReader source)
        {
            int read = source.ReadInt32();
            if (read == 1)
                return global::Network.Message.AtrribType.GOLD;
            else if (read == 2)
                return global::Network.Message.AtrribType.MONEY;
            else if (read == 3)
                return global::Network.Message.AtrribType.ROOMCARD;
            else if (read == 4)
                return global::Network.Message.AtrribType.COMMISSION_GOLD;
            else if (read == 5)
                return global::Network.Message.AtrribType.COMMISSION_MONEY;
            else
            {
                // Any other wire number, 0 included, throws; the return after it exists only so
                // the method compiles.
                source.ThrowEnumException(typeof(global::Network.Message.AtrribType), read);
                return default(global::Network.Message.AtrribType);
            }
        }

    }

}
#pragma warning restore CS1591, CS0612
