/*
 * Converts three notification messages to and from the protobuf wire format using ProtoReader and
 * ProtoWriter, inside a TypeModel subclass. GetKeyImpl maps a CLR type to an integer key, and
 * Serialize dispatches on that key to the matching static Write overload. Each Read walks field
 * headers until none remain, creates the target object on first need, and routes unknown field
 * numbers into extension data. Each Write emits its fields in number order and then appends that
 * stored extension data, so unknown fields survive a read and write round trip. Nested messages go
 * through StartSubItem and EndSubItem pairs that must balance on both sides.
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
        /// Looks the type up in knownTypes and returns its integer key, which is the same number
        /// Serialize switches on to pick a Write overload. A type not found yields -1, which tells
        /// the base TypeModel that this model cannot handle it.
        /// </summary>
        protected override int GetKeyImpl(Type type)
        {
            int key;
            // On a miss TryGetValue leaves key at 0, which is itself a valid key, so a miss has to
            // be reported through the explicit -1 below rather than through key.
            if (knownTypes.TryGetValue(type, out key)) return key;
            return -1;
        }

        /// <summary>
        /// Fills obj from the reader, or builds a new instance when obj is null, by reading field
        /// headers until ReadFieldHeader returns 0 at the end of the current message or sub-item.
        /// Fields 1 to 3 are plain Int32 values assigned straight onto the object. A field number
        /// that arrives twice simply overwrites, so roomID sent as 5 and then 7 ends up as 7. Every
        /// path creates the object before using it, so the result is never null.
        /// </summary>
        private static YDRSyncCrrentJuNotify Read(YDRSyncCrrentJuNotify obj, ProtoReader input)
        {
            // BEGIN WHILE: While there are more fields
            int num;
            // The header read also records the wire type, and the following ReadInt32 or
            // AppendExtensionData relies on it to consume the field's payload. Each payload must
            // be fully consumed before the next header is read.
            while ((num = input.ReadFieldHeader()) > 0)
            {
                // Case-1: roomID
                if (num == 1 /* roomID */)
                {
                    // Creation waits until the first field so that a caller-supplied instance is
                    // updated in place. NoteObject registers a fresh instance with the reader
                    // before any field value is stored on it.
                    if (obj == null)
                    {
                        YDRSyncCrrentJuNotify created;
                        ProtoReader.NoteObject(created = new YDRSyncCrrentJuNotify(), input);
                        obj = created;
                    }

                    int num2 = input.ReadInt32();
                    obj.roomID = num2;

                    // continue skips the default clause below. Without it, the field would also
                    // reach AppendExtensionData, which would try to copy a payload that has
                    // already been read.
                    continue;
                } // the end of case 1


                // Case-2: crrentJu
                if (num == 2 /* crrentJu */)
                {
                    if (obj == null)
                    {
                        YDRSyncCrrentJuNotify created;
                        ProtoReader.NoteObject(created = new YDRSyncCrrentJuNotify(), input);
                        obj = created;
                    }

                    int num2 = input.ReadInt32();
                    obj.crrentJu = num2;

                    continue;
                } // the end of case 2


                // Case-3: maxJu
                if (num == 3 /* maxJu */)
                {
                    if (obj == null)
                    {
                        YDRSyncCrrentJuNotify created;
                        ProtoReader.NoteObject(created = new YDRSyncCrrentJuNotify(), input);
                        obj = created;
                    }

                    int num2 = input.ReadInt32();
                    obj.maxJu = num2;

                    continue;
                } // the end of case 3


                // Default clause
                {
                    if (obj == null)
                    {
                        YDRSyncCrrentJuNotify created;
                        ProtoReader.NoteObject(created = new YDRSyncCrrentJuNotify(), input);
                        obj = created;
                    }

                    // Any field number other than 1 to 3 is kept, payload included, in the
                    // object's extension data instead of being dropped, so a later Write can emit
                    // it again. The cast requires the message type to implement IExtensible.
                    input.AppendExtensionData((IExtensible) obj);
                } // the end of default
            }

            // Reached with obj still null only when the input held no fields at all. For example,
            // a zero-length sub-item still yields a new instance carrying its constructor's values
            // rather than null.
            if (obj == null)
            {
                YDRSyncCrrentJuNotify created;
                ProtoReader.NoteObject(created = new YDRSyncCrrentJuNotify(), input);
                obj = created;
            }

            return obj;
        }
        /// <summary>
        /// Emits uid, then each long-card entry, then each other-player entry, then bossUid, and
        /// finally any preserved unknown fields. uid and bossUid are written every time, even when
        /// they are 0, while a null or empty list contributes no bytes. obj must be non-null,
        /// because GetType is called on it first.
        /// </summary>
        private static void Write(YDRSyncHoldCardsNotify obj, ProtoWriter output)
        {
            // Only the exact YDRSyncHoldCardsNotify type is accepted; a derived instance makes
            // ThrowUnexpectedSubtype throw before anything is written. The braces that follow form
            // an ordinary block, not the body of this if.
            if (obj.GetType() != typeof (YDRSyncHoldCardsNotify))
                ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof (YDRSyncHoldCardsNotify), obj.GetType());
            {
                // uid (Int32) - Field #1
                int num = obj.uid;
                // The Variant wire type matches the varint form that WriteInt32 produces and that
                // ReadInt32 decodes on the other side. A negative uid takes ten bytes as a varint.
                ProtoWriter.WriteFieldHeader(1, WireType.Variant, output);
                ProtoWriter.WriteInt32(num, output);

                // ydrLongCardInfoList (YDRLongCardInfo) - Field #2
                List<YDRLongCardInfo> ydrLongCardInfoList = obj.ydrLongCardInfoList;
                // A null list is skipped entirely. On the wire this looks the same as an empty
                // list, so a reader cannot tell the two apart.
                if (ydrLongCardInfoList != null)
                {
                    List<YDRLongCardInfo> list = ydrLongCardInfoList;
                    // Repeated entries are written unpacked: each item gets its own field-2
                    // header, so three items produce three consecutive header-plus-length records.
                    foreach (YDRLongCardInfo current in list)
                    {
                        ProtoWriter.WriteFieldHeader(2, WireType.String, output);
                        // StartSubItem opens a length-delimited region and EndSubItem closes it,
                        // recording its length once the nested Write has finished. The token must
                        // be handed to the matching EndSubItem, and nested pairs must close in
                        // reverse order of opening.
                        SubItemToken token = ProtoWriter.StartSubItem(current, output);
                        // Overload resolution picks the Write for YDRLongCardInfo from the static
                        // type of current, so nested messages recurse through this same partial
                        // class.
                        Write(current, output);
                        ProtoWriter.EndSubItem(token, output);
                    }
                }

                // ydrOtherPlayerCardList (YDROtherPlayerCards) - Field #3
                List<YDROtherPlayerCards> ydrOtherPlayerCardList = obj.ydrOtherPlayerCardList;
                if (ydrOtherPlayerCardList != null)
                {
                    List<YDROtherPlayerCards> list2 = ydrOtherPlayerCardList;
                    foreach (YDROtherPlayerCards current2 in list2)
                    {
                        // Field-3 entries use the same unpacked, length-delimited layout as field
                        // 2, with the YDROtherPlayerCards overload writing each body.
                        ProtoWriter.WriteFieldHeader(3, WireType.String, output);
                        SubItemToken token2 = ProtoWriter.StartSubItem(current2, output);
                        Write(current2, output);
                        ProtoWriter.EndSubItem(token2, output);
                    }
                }

                // bossUid (Int32) - Field #4
                int bossUid = obj.bossUid;
                // bossUid follows both lists on the wire. The Read side still accepts it in any
                // position, because it dispatches on the field number and not on order.
                ProtoWriter.WriteFieldHeader(4, WireType.Variant, output);
                ProtoWriter.WriteInt32(bossUid, output);

                // Append extension data
                {
                    // Writes back any unknown fields that Read stored through AppendExtensionData,
                    // placing them after all known fields.
                    ProtoWriter.AppendExtensionData((IExtensible) obj, output);
                } // End of appending extension data
            }
        }
        /// <summary>
        /// Rebuilds a YDRSyncHoldCardsNotify from headers arriving in any order. Scalar fields 1
        /// and 4 overwrite on repeat; fields 2 and 3 read runs of same-numbered, length-delimited
        /// entries; all other numbers go to extension data. An input with no fields still returns a
        /// new instance.
        /// </summary>
        private static YDRSyncHoldCardsNotify Read(YDRSyncHoldCardsNotify obj, ProtoReader input)
        {
            // BEGIN WHILE: While there are more fields
            int num;
            while ((num = input.ReadFieldHeader()) > 0)
            {
                // Case-1: uid
                if (num == 1 /* uid */)
                {
                    if (obj == null)
                    {
                        YDRSyncHoldCardsNotify created;
                        ProtoReader.NoteObject(created = new YDRSyncHoldCardsNotify(), input);
                        obj = created;
                    }

                    int num2 = input.ReadInt32();
                    obj.uid = num2;

                    continue;
                } // the end of case 1


                // Case-2: ydrLongCardInfoList
                if (num == 2 /* ydrLongCardInfoList */)
                {
                    if (obj == null)
                    {
                        YDRSyncHoldCardsNotify created;
                        ProtoReader.NoteObject(created = new YDRSyncHoldCardsNotify(), input);
                        obj = created;
                    }

                    // Entries are added to the list the object already holds when it has one, so
                    // reading into a caller-supplied instance extends that list rather than
                    // replacing it.
                    List<YDRLongCardInfo> list = obj.ydrLongCardInfoList ??
                                                 new List<YDRLongCardInfo>();

                    // Remembers field number 2, so the loop below keeps consuming entries only
                    // while the next header carries that same number.
                    int fieldNumber = input.FieldNumber;

                    // A do-while is used because the outer loop has already read the header of the
                    // first entry; TryReadFieldHeader consumes each later one. Example: headers 2,
                    // 2, 4 read two entries here. TryReadFieldHeader then sees 4, leaves it
                    // unread, and the outer while picks it up as bossUid.
                    do
                    {
                        List<YDRLongCardInfo> list2 = list;


                        // StartSubItem limits reading to this entry's length prefix, so the nested
                        // Read stops at the entry's own end. EndSubItem then restores the outer
                        // limit; the token pairs the two calls.
                        ProtoBuf.SubItemToken token = ProtoReader.StartSubItem(input);

                        // Passing null makes the nested Read create a fresh YDRLongCardInfo for
                        // every entry, so no two entries share an instance.
                        YDRLongCardInfo ydrLongCardInfo = Read((YDRLongCardInfo) null, input);

                        ProtoReader.EndSubItem(token, input);


                        // The entry is added only after EndSubItem returns, so any failure inside
                        // the sub-item throws before the entry reaches the list.
                        list2.Add(ydrLongCardInfo);
                    } while (input.TryReadFieldHeader(fieldNumber));

                    continue;
                } // the end of case 2


                // Case-3: ydrOtherPlayerCardList
                if (num == 3 /* ydrOtherPlayerCardList */)
                {
                    if (obj == null)
                    {
                        YDRSyncHoldCardsNotify created;
                        ProtoReader.NoteObject(created = new YDRSyncHoldCardsNotify(), input);
                        obj = created;
                    }

                    List<YDROtherPlayerCards> list3 = obj.ydrOtherPlayerCardList ??
                                                      new List<YDROtherPlayerCards>();

                    // Same run-reading pattern as field 2. A field-3 run that is interrupted by
                    // another field and resumes later re-enters this branch.
                    int fieldNumber2 = input.FieldNumber;

                    do
                    {
                        List<YDROtherPlayerCards> list4 = list3;


                        ProtoBuf.SubItemToken token2 = ProtoReader.StartSubItem(input);

                        // Each other-player entry is read into a new instance, exactly as with
                        // field 2.
                        YDROtherPlayerCards ydrOtherPlayerCards = Read((YDROtherPlayerCards) null, input);

                        ProtoReader.EndSubItem(token2, input);


                        list4.Add(ydrOtherPlayerCards);
                    } while (input.TryReadFieldHeader(fieldNumber2));

                    continue;
                } // the end of case 3


                // Case-4: bossUid
                if (num == 4 /* bossUid */)
                {
                    if (obj == null)
                    {
                        YDRSyncHoldCardsNotify created;
                        ProtoReader.NoteObject(created = new YDRSyncHoldCardsNotify(), input);
                        obj = created;
                    }

                    // bossUid may arrive before or after the lists; if it is repeated, the last
                    // occurrence wins.
                    int num2 = input.ReadInt32();
                    obj.bossUid = num2;

                    continue;
                } // the end of case 4


                // Default clause
                {
                    if (obj == null)
                    {
                        YDRSyncHoldCardsNotify created;
                        ProtoReader.NoteObject(created = new YDRSyncHoldCardsNotify(), input);
                        obj = created;
                    }

                    // Any field number other than 1 to 4 is stored with its payload in extension
                    // data, so Write can reproduce it after the known fields.
                    input.AppendExtensionData((IExtensible) obj);
                } // the end of default
            }

            // Only an input with no fields at all reaches here with obj still null. It receives a
            // new instance whose lists and ids are whatever the constructor sets.
            if (obj == null)
            {
                YDRSyncHoldCardsNotify created;
                ProtoReader.NoteObject(created = new YDRSyncHoldCardsNotify(), input);
                obj = created;
            }

            return obj;
        }
        /// <summary>
        /// Writes roomID as field 1 and the status as field 2, then appends preserved unknown
        /// fields. The status is translated to an explicit wire number through a switch rather than
        /// a cast, so the number on the wire does not depend on the enum's underlying values. Both
        /// fields are always written, including a roomID of 0.
        /// </summary>
        private static void Write(YDRSyncRoomStatusNotify obj, ProtoWriter output)
        {
            // As in the other Write methods, a derived instance throws before anything is written,
            // and obj must not be null.
            if (obj.GetType() != typeof (YDRSyncRoomStatusNotify))
                ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof (YDRSyncRoomStatusNotify), obj.GetType());
            {
                // roomID (Int32) - Field #1
                int num = obj.roomID;
                ProtoWriter.WriteFieldHeader(1, WireType.Variant, output);
                ProtoWriter.WriteInt32(num, output);

                // ydRoomStatus (YDRoomStatus) - Field #2
                YDRoomStatus ydRoomStatus = obj.ydRoomStatus;
                // The header goes out before the switch, so one of the cases must write the value
                // or the stream would hold a header with no payload. The default case throws
                // instead of leaving it that way.
                ProtoWriter.WriteFieldHeader(2, WireType.Variant, output);
                // The wire numbers must stay in step with the Read mapping: READY=1, DISPATCHER_CARD=2,
                // QI_CARD=3, TOU_CARD=4, PLAYING=5, OVER=6, NO_QI_OVER=7, HUANG_JU=8. Changing one
                // side alone corrupts the status.
                switch (ydRoomStatus)
                {
                    case YDRoomStatus.READY:
                        ProtoWriter.WriteInt32(1, output);
                        break;
                    case YDRoomStatus.DISPATCHER_CARD:
                        ProtoWriter.WriteInt32(2, output);
                        break;
                    case YDRoomStatus.QI_CARD:
                        ProtoWriter.WriteInt32(3, output);
                        break;
                    case YDRoomStatus.TOU_CARD:
                        ProtoWriter.WriteInt32(4, output);
                        break;
                    case YDRoomStatus.PLAYING:
                        ProtoWriter.WriteInt32(5, output);
                        break;
                    case YDRoomStatus.OVER:
                        ProtoWriter.WriteInt32(6, output);
                        break;
                    case YDRoomStatus.NO_QI_OVER:
                        ProtoWriter.WriteInt32(7, output);
                        break;
                    case YDRoomStatus.HUANG_JU:
                        ProtoWriter.WriteInt32(8, output);
                        break;
                    // A value outside the eight named members, such as an arbitrary integer cast
                    // to YDRoomStatus, is rejected by ThrowEnumException instead of being written.
                    default:
                        ProtoWriter.ThrowEnumException(output, ydRoomStatus);
                        break;
                }
                ;

                // Append extension data
                {
                    ProtoWriter.AppendExtensionData((IExtensible) obj, output);
                } // End of appending extension data
            }
        }
        /// <summary>
        /// Reads roomID and the status number, turning the wire number back into a YDRoomStatus
        /// member through the mirror of the Write mapping. Numbers outside 1 to 8 throw, so an
        /// unknown status is never stored. Field numbers other than 1 and 2 go to extension data.
        /// </summary>
        private static YDRSyncRoomStatusNotify Read(YDRSyncRoomStatusNotify obj, ProtoReader input)
        {
            // Declared outside the loop and changed only by a matching case. Since every unmatched
            // number throws, the value assigned to the object is always the one just decoded.
            YDRoomStatus ydRoomStatus = default(YDRoomStatus);

            // BEGIN WHILE: While there are more fields
            int num;
            while ((num = input.ReadFieldHeader()) > 0)
            {
                // Case-1: roomID
                if (num == 1 /* roomID */)
                {
                    if (obj == null)
                    {
                        YDRSyncRoomStatusNotify created;
                        ProtoReader.NoteObject(created = new YDRSyncRoomStatusNotify(), input);
                        obj = created;
                    }

                    int num2 = input.ReadInt32();
                    obj.roomID = num2;

                    continue;
                } // the end of case 1


                // Case-2: ydRoomStatus
                if (num == 2 /* ydRoomStatus */)
                {
                    if (obj == null)
                    {
                        YDRSyncRoomStatusNotify created;
                        ProtoReader.NoteObject(created = new YDRSyncRoomStatusNotify(), input);
                        obj = created;
                    }

                    // Example: a wire value of 5 selects PLAYING, while 0 or 9 falls to the
                    // default case and throws.
                    int num3 = input.ReadInt32();
                    switch (num3)
                    {
                        case 1:
                            ydRoomStatus = YDRoomStatus.READY;
                            break;
                        case 2:
                            ydRoomStatus = YDRoomStatus.DISPATCHER_CARD;
                            break;
                        case 3:
                            ydRoomStatus = YDRoomStatus.QI_CARD;
                            break;
                        case 4:
                            ydRoomStatus = YDRoomStatus.TOU_CARD;
                            break;
                        case 5:
                            ydRoomStatus = YDRoomStatus.PLAYING;
                            break;
                        case 6:
                            ydRoomStatus = YDRoomStatus.OVER;
                            break;
                        case 7:
                            ydRoomStatus = YDRoomStatus.NO_QI_OVER;
                            break;
                        case 8:
                            ydRoomStatus = YDRoomStatus.HUANG_JU;
                            break;
                        default:
                            input.ThrowEnumException(typeof (YDRoomStatus), num3);
                            break;
                    }
                    ;
                    YDRoomStatus status = ydRoomStatus;
                    obj.ydRoomStatus = status;

                    continue;
                } // the end of case 2


                // Default clause
                {
                    if (obj == null)
                    {
                        YDRSyncRoomStatusNotify created;
                        ProtoReader.NoteObject(created = new YDRSyncRoomStatusNotify(), input);
                        obj = created;
                    }

                    // Unknown field numbers are preserved here for the AppendExtensionData call in
                    // the matching Write.
                    input.AppendExtensionData((IExtensible) obj);
                } // the end of default
            }

            // An empty message still yields a new instance. Its ydRoomStatus is the constructor's
            // value, not the default declared above, because nothing was assigned.
            if (obj == null)
            {
                YDRSyncRoomStatusNotify created;
                ProtoReader.NoteObject(created = new YDRSyncRoomStatusNotify(), input);
                obj = created;
            }

            return obj;
        }
        /// <summary>
        /// Dispatches on the key that GetKeyImpl returned for value's type and casts value to the
        /// type that key stands for, so the numbering here and in knownTypes must agree. A
        /// mismatched key and value make the cast throw InvalidCastException before anything is
        /// written. Keys run from 0 to 178 with one type each; a key that matches no case falls
        /// through the switch and writes nothing.
        /// </summary>
        protected override void Serialize(int key, object value, ProtoWriter dest)
        {
            switch (key)
            {
                case 0:
                    Write((AddFriendRequest) value, dest);
                    break;
                case 1:
                    Write((AlertNotify) value, dest);
                    break;
                case 2:
                    // Enum types such as AlertType have their own Write overloads too. The cast
                    // unboxes value, which makes overload resolution pick the enum writer rather
                    // than a message writer.
                    Write((AlertType) value, dest);
                    break;
                case 3:
                    Write((AllDismissRoomVoteInfoNotify) value, dest);
                    break;
                case 4:
                    Write((AnswerAddFriendMAnswer) value, dest);
                    break;
                case 5:
                    Write((AnswerAddFriendNotify) value, dest);
                    break;
                case 6:
                    Write((AnswerAddFriendRequest) value, dest);
                    break;
                case 7:
                    Write((AtrribType) value, dest);
                    break;
                case 8:
                    Write((BattleDetailVo) value, dest);
                    break;
                case 9:
                    Write((BindGameAccountNotify) value, dest);
                    break;
                case 10:
                    Write((BuyGoodsAnswer) value, dest);
                    break;
                case 11:
                    Write((BuyGoodsRequest) value, dest);
                    break;
                case 12:
                    Write((CardDetailsInfo) value, dest);
                    break;
                case 13:
                    Write((CommandID) value, dest);
                    break;
                case 14:
                    Write((CreateGroupAnswer) value, dest);
                    break;
                case 15:
                    Write((CreateGroupRequest) value, dest);
                    break;
                case 16:
                    Write((CreateRoleAnswer) value, dest);
                    break;
                case 17:
                    Write((CreateRoleRequest) value, dest);
                    break;
                case 18:
                    Write((CreateRoomAnswer) value, dest);
                    break;
                case 19:
                    Write((CreateRoomInfoGroupNotify) value, dest);
                    break;
                case 20:
                    Write((CreateRoomRequest) value, dest);
                    break;
                case 21:
                    Write((DeleteFriendAnswer) value, dest);
                    break;
                case 22:
                    Write((DeleteFriendRequest) value, dest);
                    break;
                case 23:
                    Write((DismissRoomNotity) value, dest);
                    break;
                case 24:
                    Write((DismissRoomVoteInfo) value, dest);
                    break;
                case 25:
                    Write((DismissRoomVoteResultNotity) value, dest);
                    break;
                case 26:
                    Write((DynamicVars) value, dest);
                    break;
                case 27:
                    Write((EnterGameHallAnswer) value, dest);
                    break;
                case 28:
                    Write((EnterGameHallRequest) value, dest);
                    break;
                case 29:
                    Write((EnterRoomAnswer) value, dest);
                    break;
                case 30:
                    Write((EnterRoomRequest) value, dest);
                    break;
                case 31:
                    Write((EnterRoundNotify) value, dest);
                    break;
                case 32:
                    Write((FindRoleByNameAnswer) value, dest);
                    break;
                case 33:
                    Write((FindRoleByNameRequest) value, dest);
                    break;
                case 34:
                    Write((FriendData) value, dest);
                    break;
                case 35:
                    Write((GameLoginAnswer) value, dest);
                    break;
                case 36:
                    Write((GameLoginRequest) value, dest);
                    break;
                case 37:
                    Write((GamePingEcho) value, dest);
                    break;
                case 38:
                    Write((GetFriendDataAnswer) value, dest);
                    break;
                case 39:
                    Write((GetFriendDataRequest) value, dest);
                    break;
                case 40:
                    Write((GetFriendListAnswer) value, dest);
                    break;
                case 41:
                    Write((GetFriendListRequest) value, dest);
                    break;
                case 42:
                    Write((GetStrangersAnswer) value, dest);
                    break;
                case 43:
                    Write((GetStrangersRequest) value, dest);
                    break;
                case 44:
                    Write((GiftToFriendAnswer) value, dest);
                    break;
                case 45:
                    Write((GiftToFriendRequset) value, dest);
                    break;
                case 46:
                    Write((GiftToRoleLog) value, dest);
                    break;
                case 47:
                    Write((GroupBaseData) value, dest);
                    break;
                case 48:
                    Write((GroupInfoAnswer) value, dest);
                    break;
                case 49:
                    Write((GroupInfoRequest) value, dest);
                    break;
                case 50:
                    Write((GroupListAnswer) value, dest);
                    break;
                case 51:
                    Write((GroupListRequest) value, dest);
                    break;
                case 52:
                    Write((GroupMemberData) value, dest);
                    break;
                case 53:
                    Write((HoldCardsVo) value, dest);
                    break;
                case 54:
                    Write((IntIntME) value, dest);
                    break;
                case 55:
                    Write((IntStrME) value, dest);
                    break;
                case 56:
                    Write((InviteJoinGroupRequest) value, dest);
                    break;
                case 57:
                    Write((InviteJoinGroupRequestAnswer) value, dest);
                    break;
                case 58:
                    Write((KickGroupMemberNotify) value, dest);
                    break;
                case 59:
                    Write((KickGroupMemberRequest) value, dest);
                    break;
                case 60:
                    Write((LocalPlayerInfo) value, dest);
                    break;
                case 61:
                    Write((LoginAnswer) value, dest);
                    break;
                case 62:
                    Write((LoginRequest) value, dest);
                    break;
                case 63:
                    Write((MaJiangCommandID) value, dest);
                    break;
                case 64:
                    Write((MemberExitGroupNotify) value, dest);
                    break;
                case 65:
                    Write((MemberExitGroupRequest) value, dest);
                    break;
                case 66:
                    Write((MJActivityNotify) value, dest);
                    break;
                case 67:
                    Write((MJBattleBillingDetailNotify) value, dest);
                    break;
                case 68:
                    Write((MJBattleBillingDetailRequest) value, dest);
                    break;
                case 69:
                    Write((MJBattleOfItem) value, dest);
                    break;
                case 70:
                    Write((MJBattleRecordAnswer) value, dest);
                    break;
                case 71:
                    Write((MJBattleRecordRequest) value, dest);
                    break;
                case 72:
                    Write((MJBattleResultsNotify) value, dest);
                    break;
                case 73:
                    Write((MJBattleResultsRequest) value, dest);
                    break;
                case 74:
                    Write((MJCalculationResults) value, dest);
                    break;
                case 75:
                    Write((MJCardColor) value, dest);
                    break;
                case 76:
                    Write((MJCardInfo) value, dest);
                    break;
                case 77:
                    Write((MJChangeCardInfoNotify) value, dest);
                    break;
                case 78:
                    Write((MJChangeCardNotify) value, dest);
                    break;
                case 79:
                    Write((MJChangeCardRequest) value, dest);
                    break;
                case 80:
                    Write((MJChangeCardsWay) value, dest);
                    break;
                case 81:
                    Write((MJClientActivityNotify) value, dest);
                    break;
                case 82:
                    Write((MJClientActivityRequest) value, dest);
                    break;
                case 83:
                    Write((MJClientHurtInfoNotify) value, dest);
                    break;
                case 84:
                    Write((MJCurrenyType) value, dest);
                    break;
                case 85:
                    Write((MJHoldCardsNotify) value, dest);
                    break;
                case 86:
                    Write((MJHuInfo) value, dest);
                    break;
                case 87:
                    Write((MJHuPosition) value, dest);
                    break;
                case 88:
                    Write((MJHurtVo) value, dest);
                    break;
                case 89:
                    Write((MJOtherPlayerCards) value, dest);
                    break;
                case 90:
                    Write((MJOutCardActivityRequest) value, dest);
                    break;
                case 91:
                    Write((MJPlayerGameStatus) value, dest);
                    break;
                case 92:
                    Write((MJPlayerLoseNotify) value, dest);
                    break;
                case 93:
                    Write((MJPlayerOperableCard) value, dest);
                    break;
                case 94:
                    Write((MJPlayerQueInfo) value, dest);
                    break;
                case 95:
                    Write((MJPlayerScenesInfo) value, dest);
                    break;
                case 96:
                    Write((MJPlayerStatus) value, dest);
                    break;
                case 97:
                    Write((MJReadyAllInfoNotify) value, dest);
                    break;
                case 98:
                    Write((MJReadyRequest) value, dest);
                    break;
                case 99:
                    Write((MJRecoverCardsInfoVo) value, dest);
                    break;
                case 100:
                    Write((MJRoomStatus) value, dest);
                    break;
                case 101:
                    Write((MJScenesInfoNotify) value, dest);
                    break;
                case 102:
                    Write((MJSettlementNotify) value, dest);
                    break;
                case 103:
                    Write((MJStatusNotify) value, dest);
                    break;
                case 104:
                    Write((MJSureQueInfoNotify) value, dest);
                    break;
                case 105:
                    Write((MJSureQueNotify) value, dest);
                    break;
                case 106:
                    Write((MJSureQueRequest) value, dest);
                    break;
                case 107:
                    Write((MJSyncCardNumberNotify) value, dest);
                    break;
                case 108:
                    Write((MJSyncCrrentJuNotify) value, dest);
                    break;
                case 109:
                    Write((MJSyncRoomStatusNotify) value, dest);
                    break;
                case 110:
                    Write((ModifyAttribAnswer) value, dest);
                    break;
                case 111:
                    Write((NewMemberJoinGroupNotify) value, dest);
                    break;
                case 112:
                    Write((NimAddFriendAnswer) value, dest);
                    break;
                case 113:
                    Write((NimAgreeAddFriendRequest) value, dest);
                    break;
                case 114:
                    Write((NimCommandID) value, dest);
                    break;
                case 115:
                    Write((NimCreateTeamAnswer) value, dest);
                    break;
                case 116:
                    Write((NimCreateTeamRequest) value, dest);
                    break;
                case 117:
                    Write((NimDelFriendAnswer) value, dest);
                    break;
                case 118:
                    Write((NimDelFriendRequest) value, dest);
                    break;
                case 119:
                    Write((NimInviteTeamAnswer) value, dest);
                    break;
                case 120:
                    Write((NimInviteTeamRequest) value, dest);
                    break;
                case 121:
                    Write((NimKickMemeberAnswer) value, dest);
                    break;
                case 122:
                    Write((NimKickMemeberRequest) value, dest);
                    break;
                case 123:
                    Write((NimleaveTeamAnswer) value, dest);
                    break;
                case 124:
                    Write((NimleaveTeamRequest) value, dest);
                    break;
                case 125:
                    Write((PlayerDismissRoomAnswer) value, dest);
                    break;
                case 126:
                    Write((PlayerDismissRoomNotity) value, dest);
                    break;
                case 127:
                    Write((PlayerDismissRoomReplyNotity) value, dest);
                    break;
                case 128:
                    Write((PlayerDismissRoomReplyRequest) value, dest);
                    break;
                case 129:
                    Write((PlayerDismissRoomRequest) value, dest);
                    break;
                case 130:
                    Write((PlayerEnterRoomNotity) value, dest);
                    break;
                case 131:
                    Write((PlayerExitRoomNotity) value, dest);
                    break;
                case 132:
                    Write((PlayerExitRoomRequest) value, dest);
                    break;
                case 133:
                    Write((PlayerGiftLogRequest) value, dest);
                    break;
                case 134:
                    Write((PlayerJoinGroupNotify) value, dest);
                    break;
                case 135:
                    Write((PlayerRoomDirInfo) value, dest);
                    break;
                case 136:
                    Write((PlayGameLog) value, dest);
                    break;
                case 137:
                    Write((PlayGameLogAnswer) value, dest);
                    break;
                case 138:
                    Write((PlayGameLogRequest) value, dest);
                    break;
                case 139:
                    Write((PlayGiftLogAnswer) value, dest);
                    break;
                case 140:
                    Write((QuickMessageNotify) value, dest);
                    break;
                case 141:
                    Write((RemotePlayer) value, dest);
                    break;
                case 142:
                    Write((RemotePlayerExitGroupNotify) value, dest);
                    break;
                case 143:
                    Write((RemoteRoomInfo) value, dest);
                    break;
                case 144:
                    Write((SearchRoleData) value, dest);
                    break;
                case 145:
                    Write((SendAddFriendBegNotify) value, dest);
                    break;
                case 146:
                    Write((SendQuickMessageRequest) value, dest);
                    break;
                case 147:
                    Write((ServerInfo) value, dest);
                    break;
                case 148:
                    Write((ServerNominateAnswer) value, dest);
                    break;
                case 149:
                    Write((ServerNominateRequest) value, dest);
                    break;
                case 150:
                    Write((StrBoolME) value, dest);
                    break;
                case 151:
                    Write((StrIntME) value, dest);
                    break;
                case 152:
                    Write((StrStrME) value, dest);
                    break;
                case 153:
                    Write((SystemMsgNotify) value, dest);
                    break;
                case 154:
                    Write((WelcomeNotify) value, dest);
                    break;
                case 155:
                    Write((YDRActivityNotify) value, dest);
                    break;
                case 156:
                    Write((YDRClientActivityNotify) value, dest);
                    break;
                case 157:
                    Write((YDRClientActivityRequest) value, dest);
                    break;
                case 158:
                    Write((YDRCommandID) value, dest);
                    break;
                case 159:
                    Write((YDRGameStartNotify) value, dest);
                    break;
                case 160:
                    Write((YDRHurtVo) value, dest);
                    break;
                case 161:
                    Write((YDRLongCardInfo) value, dest);
                    break;
                case 162:
                    // Key 162 unboxes to YDRoomStatus and uses its own overload, separate from the
                    // inline status switch in the room-status Write above.
                    Write((YDRoomStatus) value, dest);
                    break;
                case 163:
                    Write((YDROtherPlayerCards) value, dest);
                    break;
                case 164:
                    Write((YDROutCardActivityRequest) value, dest);
                    break;
                case 165:
                    Write((YDRPlayerChiCardsInfo) value, dest);
                    break;
                case 166:
                    Write((YDRPlayerGameStatus) value, dest);
                    break;
                case 167:
                    Write((YDRPlayerOperableCard) value, dest);
                    break;
                case 168:
                    Write((YDRPlayerScenesInfo) value, dest);
                    break;
                case 169:
                    Write((YDRPlayerStatus) value, dest);
                    break;
                case 170:
                    Write((YDRReadyAllInfoNotify) value, dest);
                    break;
                case 171:
                    Write((YDRReadyRequest) value, dest);
                    break;
                case 172:
                    Write((YDRScenesInfoNotify) value, dest);
                    break;
                case 173:
                    Write((YDRSettlementNotify) value, dest);
                    break;
                case 174:
                    Write((YDRStatusNotify) value, dest);
                    break;
                case 175:
                    Write((YDRSyncCardNumberNotify) value, dest);
                    break;
                case 176:
                    Write((YDRSyncCrrentJuNotify) value, dest);
                    break;
                case 177:
                    // Keys 177 and 178 reach the Write methods for YDRSyncHoldCardsNotify and
                    // YDRSyncRoomStatusNotify defined in this file.
                    Write((YDRSyncHoldCardsNotify) value, dest);
                    break;
                case 178:
                    Write((YDRSyncRoomStatusNotify) value, dest);
                    break;
            }
            ;
        }
    }
}
