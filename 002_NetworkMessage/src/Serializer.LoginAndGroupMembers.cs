/*
 * Converts a set of group-membership, login and player-info messages, plus the MaJiangCommandID
 * enum, to and from the protobuf wire format as part of the partial Serializer type model. Each
 * message Write emits known fields in ascending field-number order and then any kept extension
 * data. Each Read loops over field headers until the reader returns 0, and creates the target
 * object only if the caller passed none. Write and Read for a type must agree on each field's
 * number and wire type. The enum pair maps each listed member to a fixed integer and back, and
 * throws on anything outside that table.
 */
namespace Network.Message
{
    using System;
    using ProtoBuf;

    public sealed partial class Serializer : ProtoBuf.Meta.TypeModel
    {
        /// <summary>
        /// Reads field 1 into uid and field 2 into result, both as varint int32. When the caller
        /// passes an existing instance, it is filled in place, so members whose fields are absent
        /// keep the values they held before.
        /// </summary>
        private static InviteJoinGroupRequestAnswer Read(InviteJoinGroupRequestAnswer instance, ProtoBuf.ProtoReader source)
        {
            int num;
            // ReadFieldHeader returns the next field number, and 0 at the end of the message,
            // which ends the loop. If the same field number arrives twice, the later value
            // overwrites the earlier one.
            while((num=source.ReadFieldHeader()) > 0)
                switch (num)
                {
                    default:
                        // Any field number not listed, for example a field 3 in the stream, is
                        // kept on the instance through AppendExtensionData rather than dropped.
                        if(instance == null)
                            { instance = new InviteJoinGroupRequestAnswer(); ProtoBuf.ProtoReader.NoteObject(instance, source); } source.AppendExtensionData(instance);
                        break;
                    case 1:
                        // Every case uses the same lazy creation, so a caller-supplied instance is
                        // never replaced. NoteObject registers a newly built object with the
                        // reader before any member is stored on it.
                        if(instance == null)
                            { instance = new InviteJoinGroupRequestAnswer(); ProtoBuf.ProtoReader.NoteObject(instance, source); } instance.uid = source.ReadInt32();
                        break;
                    case 2:
                        if(instance == null)
                            { instance = new InviteJoinGroupRequestAnswer(); ProtoBuf.ProtoReader.NoteObject(instance, source); } instance.result = source.ReadInt32();
                        break;
                }
            // For an empty message, the first header read is 0 and the loop body never runs, so
            // the object is created here. The method therefore returns a non-null result whose
            // members are as the constructor left them.
            if(instance == null)
                { instance = new InviteJoinGroupRequestAnswer(); ProtoBuf.ProtoReader.NoteObject(instance, source); } return instance;
        }

        /// <summary>
        /// Writes one field, groupid, as field 1 with the length-delimited String wire type.
        /// </summary>
        private static void Write(KickGroupMemberNotify instance, ProtoBuf.ProtoWriter dest)
        {
            // Only the exact type is accepted. A derived instance could carry members this method
            // does not know, so ThrowUnexpectedSubtype raises an exception instead of writing a
            // partial message.
            if(instance.GetType()!=typeof(KickGroupMemberNotify))
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(KickGroupMemberNotify), instance.GetType());
            string val = instance.groupid;
            // groupid is omitted only when null. An empty string is still written as field 1 with
            // length 0, and reading that back stores "" rather than leaving the member unchanged.
            if(val != null)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1,ProtoBuf.WireType.String, dest);
                ProtoBuf.ProtoWriter.WriteString(val, dest);
            }
            // Unknown fields captured by an earlier Read are appended after the known ones, so an
            // object that is read and then written again still carries them.
            ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
        }

        /// <summary>
        /// Only field 1 maps to a member. Any other field number goes to extension data, and the
        /// loop ends when ReadFieldHeader returns 0.
        /// </summary>
        private static KickGroupMemberNotify Read(KickGroupMemberNotify instance, ProtoBuf.ProtoReader source)
        {
            string tmp; int num;
            while((num=source.ReadFieldHeader()) > 0)
                switch (num)
                {
                    default:
                        if(instance == null)
                            { instance = new KickGroupMemberNotify(); ProtoBuf.ProtoReader.NoteObject(instance, source); } source.AppendExtensionData(instance);
                        break;
                    case 1:
                        if(instance == null)
                            { instance = new KickGroupMemberNotify(); ProtoBuf.ProtoReader.NoteObject(instance, source); } tmp = source.ReadString();
                        // The string is assigned only when non-null, so a null result leaves
                        // whatever groupid the instance already held.
                        if(tmp != null) 
                            instance.groupid = tmp;
                        break;
                }
            if(instance == null)
                { instance = new KickGroupMemberNotify(); ProtoBuf.ProtoReader.NoteObject(instance, source); } return instance;
        }

        /// <summary>
        /// Writes groupid as field 1, only when non-null, then uid as field 2 with the varint wire
        /// type. These match the cases in the Read below.
        /// </summary>
        private static void Write(KickGroupMemberRequest instance, ProtoBuf.ProtoWriter dest)
        {
            if(instance.GetType()!=typeof(KickGroupMemberRequest))
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(KickGroupMemberRequest), instance.GetType());
            string val = instance.groupid;
            if(val != null)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1,ProtoBuf.WireType.String, dest);
                ProtoBuf.ProtoWriter.WriteString(val, dest);
            }
            // uid is written unconditionally, so a reader always sees field 2, even for 0, which
            // costs a header plus one value byte. As an int32 varint, a negative uid takes ten
            // bytes.
            int val0 = instance.uid;
            ProtoBuf.ProtoWriter.WriteFieldHeader(2,ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt32(val0, dest);
            ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
        }

        /// <summary>
        /// Field 1 is read as a length-delimited string and field 2 as a varint, matching the wire
        /// types Write uses for them.
        /// </summary>
        private static KickGroupMemberRequest Read(KickGroupMemberRequest instance, ProtoBuf.ProtoReader source)
        {
            string tmp; int num;
            while((num=source.ReadFieldHeader()) > 0)
                switch (num)
                {
                    default:
                        if(instance == null)
                            { instance = new KickGroupMemberRequest(); ProtoBuf.ProtoReader.NoteObject(instance, source); } source.AppendExtensionData(instance);
                        break;
                    case 1:
                        if(instance == null)
                            { instance = new KickGroupMemberRequest(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                        tmp = source.ReadString();
                        if(tmp != null) 
                            instance.groupid = tmp;
                        break;
                    case 2:
                        if(instance == null)
                            { instance = new KickGroupMemberRequest(); ProtoBuf.ProtoReader.NoteObject(instance, source); } instance.uid = source.ReadInt32();
                        break;
                }
            if(instance == null)
                { instance = new KickGroupMemberRequest(); ProtoBuf.ProtoReader.NoteObject(instance, source); } return instance;
        }

        /// <summary>
        /// Writes fourteen fields in ascending order under three rules. uid, sex, gold, money,
        /// roomcard and createTime (fields 1, 3, 5, 6, 7 and 8) are always written. name and
        /// portrait are written only when non-null. roomId, commission_gold, commission_money,
        /// platAcctId, accid and nimtoken are left out when they hold 0, null or an empty string.
        /// </summary>
        private static void Write(LocalPlayerInfo instance, ProtoBuf.ProtoWriter dest)
        {
            if(instance.GetType()!=typeof(LocalPlayerInfo))
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(LocalPlayerInfo), instance.GetType());
            int val = instance.uid;
            ProtoBuf.ProtoWriter.WriteFieldHeader(1,ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt32(val, dest);
            string val0 = instance.name;
            if(val0 != null)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(2,ProtoBuf.WireType.String, dest);
                ProtoBuf.ProtoWriter.WriteString(val0, dest);
            }
            int val1 = instance.sex;
            ProtoBuf.ProtoWriter.WriteFieldHeader(3,ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt32(val1, dest);
            string val2 = instance.portrait;
            if(val2 != null)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(4,ProtoBuf.WireType.String, dest);
                ProtoBuf.ProtoWriter.WriteString(val2, dest);
            }
            int val3 = instance.gold;
            ProtoBuf.ProtoWriter.WriteFieldHeader(5,ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt32(val3, dest);
            int val4 = instance.money;
            ProtoBuf.ProtoWriter.WriteFieldHeader(6,ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt32(val4, dest);
            int val5 = instance.roomcard;
            ProtoBuf.ProtoWriter.WriteFieldHeader(7,ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt32(val5, dest);
            // createTime is a long and is written with WriteInt64, so values beyond the int range
            // are kept whole. Read's case 8 uses ReadInt64 to match.
            long val6 = instance.createTime;
            ProtoBuf.ProtoWriter.WriteFieldHeader(8,ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt64(val6, dest);
            int val7 = instance.roomId;
            // Zero counts as absent here. With roomId 0, no field 9 is written. Reading that
            // message into a new LocalPlayerInfo leaves roomId as the constructor set it, while
            // reading into an existing object keeps that object's old roomId.
            if(val7 != default(int))
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(9,ProtoBuf.WireType.Variant, dest);
                ProtoBuf.ProtoWriter.WriteInt32(val7, dest);
            }
            string val8 = instance.platAcctId;
            // Both null and "" skip field 10. After a round trip, an empty platAcctId comes back
            // as whatever the target object already held, not necessarily "". The same rule
            // applies to accid and nimtoken below.
            if(val8 != default(string) && val8!="")
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(10,ProtoBuf.WireType.String, dest);
                ProtoBuf.ProtoWriter.WriteString(val8, dest);
            }
            int val9 = instance.commission_gold;
            // Uses the same zero-as-absent rule as roomId, here for fields 11 and 12.
            if(val9 != default(int))
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(11,ProtoBuf.WireType.Variant, dest);
                ProtoBuf.ProtoWriter.WriteInt32(val9, dest);
            }
            int val10 = instance.commission_money;
            if(val10 != default(int))
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(12,ProtoBuf.WireType.Variant, dest);
                ProtoBuf.ProtoWriter.WriteInt32(val10, dest);
            }
            string val11 = instance.accid;
            if(val11 != default(string) && val11!="")
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(13,ProtoBuf.WireType.String, dest);
                ProtoBuf.ProtoWriter.WriteString(val11, dest);
            }
            string val12 = instance.nimtoken;
            if(val12 != default(string) && val12!="")
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(14,ProtoBuf.WireType.String, dest);
                ProtoBuf.ProtoWriter.WriteString(val12, dest);
            }
            ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
        }

        /// <summary>
        /// Each case sets exactly one member. Members whose fields were not sent are not touched,
        /// such as roomId when it was 0 on the writing side. Fields 2, 4, 10, 13 and 14 are strings
        /// assigned only when ReadString gives a non-null result.
        /// </summary>
        private static LocalPlayerInfo Read(LocalPlayerInfo instance, ProtoBuf.ProtoReader source)
        {
            string tmp; int num;
            while((num=source.ReadFieldHeader()) > 0)
                switch (num)
                {
                    default:
                        if(instance == null)
                            { instance = new LocalPlayerInfo(); ProtoBuf.ProtoReader.NoteObject(instance, source); } source.AppendExtensionData(instance);
                        break;
                    case 1:
                        if(instance == null)
                            { instance = new LocalPlayerInfo(); ProtoBuf.ProtoReader.NoteObject(instance, source); } instance.uid = source.ReadInt32();
                        break;
                    case 2:
                        if(instance == null)
                            { instance = new LocalPlayerInfo(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                        tmp = source.ReadString();
                        if(tmp != null) 
                            instance.name = tmp;
                        break;
                    case 3:
                        if(instance == null)
                            { instance = new LocalPlayerInfo(); ProtoBuf.ProtoReader.NoteObject(instance, source); } instance.sex = source.ReadInt32();
                        break;
                    case 4:
                        if(instance == null)
                            { instance = new LocalPlayerInfo(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                        tmp = source.ReadString();
                        if(tmp != null) 
                            instance.portrait = tmp;
                        break;
                    case 5:
                        if(instance == null)
                            { instance = new LocalPlayerInfo(); ProtoBuf.ProtoReader.NoteObject(instance, source); } instance.gold = source.ReadInt32();
                        break;
                    case 6:
                        if(instance == null)
                            { instance = new LocalPlayerInfo(); ProtoBuf.ProtoReader.NoteObject(instance, source); } instance.money = source.ReadInt32();
                        break;
                    case 7:
                        if(instance == null)
                            { instance = new LocalPlayerInfo(); ProtoBuf.ProtoReader.NoteObject(instance, source); } instance.roomcard = source.ReadInt32();
                        break;
                    // Reads 64 bits to match the WriteInt64 used for createTime, so a value
                    // written above the int range comes back intact.
                    case 8:
                        if(instance == null)
                            { instance = new LocalPlayerInfo(); ProtoBuf.ProtoReader.NoteObject(instance, source); } instance.createTime = source.ReadInt64();
                        break;
                    case 9:
                        if(instance == null)
                            { instance = new LocalPlayerInfo(); ProtoBuf.ProtoReader.NoteObject(instance, source); } instance.roomId = source.ReadInt32();
                        break;
                    case 10:
                        if(instance == null)
                            { instance = new LocalPlayerInfo(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                        tmp = source.ReadString();
                        if(tmp != null) 
                            instance.platAcctId = tmp;
                        break;
                    case 11:
                        if(instance == null)
                            { instance = new LocalPlayerInfo(); ProtoBuf.ProtoReader.NoteObject(instance, source); } instance.commission_gold = source.ReadInt32();
                        break;
                    case 12:
                        if(instance == null)
                            { instance = new LocalPlayerInfo(); ProtoBuf.ProtoReader.NoteObject(instance, source); } instance.commission_money = source.ReadInt32();
                        break;
                    case 13:
                        if(instance == null)
                            { instance = new LocalPlayerInfo(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                        tmp = source.ReadString();
                        if(tmp != null) 
                            instance.accid = tmp;
                        break;
                    case 14:
                        if(instance == null)
                            { instance = new LocalPlayerInfo(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                        tmp = source.ReadString();
                        if(tmp != null) 
                            instance.nimtoken = tmp;
                        break;
                }
            if(instance == null)
                { instance = new LocalPlayerInfo(); ProtoBuf.ProtoReader.NoteObject(instance, source); } return instance;
        }

        /// <summary>
        /// Always writes state as field 1. sessionId, gameUser and extParameter are skipped when
        /// null or empty, and isTestAccounts is skipped when false.
        /// </summary>
        private static void Write(LoginAnswer instance, ProtoBuf.ProtoWriter dest)
        {
            if(instance.GetType()!=typeof(LoginAnswer))
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(LoginAnswer), instance.GetType());
            int val = instance.state;
            ProtoBuf.ProtoWriter.WriteFieldHeader(1,ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt32(val, dest);
            string val0 = instance.sessionId;
            if(val0 != default(string) && val0!="")
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(2,ProtoBuf.WireType.String, dest);
                ProtoBuf.ProtoWriter.WriteString(val0, dest);
            }
            bool val1 = instance.isTestAccounts;
            // false is the default and is not sent, so this writer only ever produces field 3 with
            // the value true. When false was written, Read leaves isTestAccounts as the target
            // object already held it.
            if(val1 != default(bool))
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(3,ProtoBuf.WireType.Variant, dest);
                ProtoBuf.ProtoWriter.WriteBoolean(val1, dest);
            }
            string val2 = instance.gameUser;
            if(val2 != default(string) && val2!="")
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(4,ProtoBuf.WireType.String, dest);
                ProtoBuf.ProtoWriter.WriteString(val2, dest);
            }
            string val3 = instance.extParameter;
            if(val3 != default(string) && val3!="")
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(5,ProtoBuf.WireType.String, dest);
                ProtoBuf.ProtoWriter.WriteString(val3, dest);
            }
            ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
        }

        /// <summary>
        /// Maps field numbers 1 to 5 onto state, sessionId, isTestAccounts, gameUser and
        /// extParameter, filling a supplied instance in place.
        /// </summary>
        private static LoginAnswer Read(LoginAnswer instance, ProtoBuf.ProtoReader source)
        {
            string tmp; int num;
            while((num=source.ReadFieldHeader()) > 0)
                switch (num)
                {
                    default:
                        if(instance == null)
                            { instance = new LoginAnswer(); ProtoBuf.ProtoReader.NoteObject(instance, source); } source.AppendExtensionData(instance);
                        break;
                    case 1:
                        if(instance == null)
                            { instance = new LoginAnswer(); ProtoBuf.ProtoReader.NoteObject(instance, source); } instance.state = source.ReadInt32();
                        break;
                    case 2:
                        if(instance == null)
                            { instance = new LoginAnswer(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                        tmp = source.ReadString();
                        if(tmp != null) 
                            instance.sessionId = tmp;
                        break;
                    // ReadBoolean decodes the varint that WriteBoolean produced for field 3.
                    case 3:
                        if(instance == null)
                            { instance = new LoginAnswer(); ProtoBuf.ProtoReader.NoteObject(instance, source); } instance.isTestAccounts = source.ReadBoolean();
                        break;
                    case 4:
                        if(instance == null)
                            { instance = new LoginAnswer(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                        tmp = source.ReadString();
                        if(tmp != null) 
                            instance.gameUser = tmp;
                        break;
                    case 5:
                        if(instance == null)
                            { instance = new LoginAnswer(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                        tmp = source.ReadString();
                        if(tmp != null) 
                            instance.extParameter = tmp;
                        break;
                }
            if(instance == null)
                { instance = new LoginAnswer(); ProtoBuf.ProtoReader.NoteObject(instance, source); } return instance;
        }

        /// <summary>
        /// Three string fields follow two rules. user (field 1) is written whenever it is non-null,
        /// while password and ssoType (fields 2 and 3) are dropped when null or empty.
        /// </summary>
        private static void Write(LoginRequest instance, ProtoBuf.ProtoWriter dest)
        {
            if(instance.GetType()!=typeof(LoginRequest))
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(LoginRequest), instance.GetType());
            string val = instance.user;
            // With user set to "", field 1 still goes out with length 0, and Read then stores ""
            // on the target. A null user writes nothing.
            if(val != null)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1,ProtoBuf.WireType.String, dest);
                ProtoBuf.ProtoWriter.WriteString(val, dest);
            }
            string val0 = instance.password;
            if(val0 != default(string) && val0!="")
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(2,ProtoBuf.WireType.String, dest);
                ProtoBuf.ProtoWriter.WriteString(val0, dest);
            }
            string val1 = instance.ssoType;
            if(val1 != default(string) && val1!="")
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(3,ProtoBuf.WireType.String, dest);
                ProtoBuf.ProtoWriter.WriteString(val1, dest);
            }
            ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
        }

        /// <summary>
        /// Field numbers 1 to 3 map to user, password and ssoType. Each string is stored only when
        /// ReadString returns non-null.
        /// </summary>
        private static LoginRequest Read(LoginRequest instance, ProtoBuf.ProtoReader source)
        {
            string tmp; int num;
            while((num=source.ReadFieldHeader()) > 0)
                switch (num)
                {
                    default:
                        if(instance == null)
                            { instance = new LoginRequest(); ProtoBuf.ProtoReader.NoteObject(instance, source); } source.AppendExtensionData(instance);
                        break;
                    case 1:
                        if(instance == null)
                            { instance = new LoginRequest(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                        tmp = source.ReadString();
                        if(tmp != null) 
                            instance.user = tmp;
                        break;
                    case 2:
                        if(instance == null)
                            { instance = new LoginRequest(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                        tmp = source.ReadString();
                        if(tmp != null) 
                            instance.password = tmp;
                        break;
                    case 3:
                        if(instance == null)
                            { instance = new LoginRequest(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                        tmp = source.ReadString();
                        if(tmp != null) 
                            instance.ssoType = tmp;
                        break;
                }
            if(instance == null)
                { instance = new LoginRequest(); ProtoBuf.ProtoReader.NoteObject(instance, source); } return instance;
        }

        /// <summary>
        /// Encodes a MaJiangCommandID as field 1, using an explicit integer for each member taken
        /// from the table below.
        /// </summary>
        private static void Write(MaJiangCommandID val, ProtoBuf.ProtoWriter dest)
        {
            // The field header is written before the switch picks the value, so it has already
            // reached dest even on the throwing default path.
            ProtoBuf.ProtoWriter.WriteFieldHeader(1,ProtoBuf.WireType.Variant, dest);
            // The integers are not contiguous. After 4617 the next is 4624, and after 4633 the
            // next is 4640, so no single offset from the enum order produces them; for example,
            // MJ_ACTIVITY_NOTIFY is written as 4624. A new member needs a case here and a matching
            // case in Read.
            switch (val)
            {
                case MaJiangCommandID.MJ_READY_REQUEST:
                    ProtoBuf.ProtoWriter.WriteInt32(4608, dest);
                    break;
                case MaJiangCommandID.MJ_STATUS_NOTIFY:
                    ProtoBuf.ProtoWriter.WriteInt32(4609, dest);
                    break;
                case MaJiangCommandID.MJ_HOLD_CARDS_NOTIFY:
                    ProtoBuf.ProtoWriter.WriteInt32(4610, dest);
                    break;
                case MaJiangCommandID.MJ_SYNC_CRRENT_JU_NOTIFY:
                    ProtoBuf.ProtoWriter.WriteInt32(4611, dest);
                    break;
                case MaJiangCommandID.MJ_SYNC_CARD_NUMBER_NOTIFY:
                    ProtoBuf.ProtoWriter.WriteInt32(4612, dest);
                    break;
                case MaJiangCommandID.MJ_SYNC_ROOM_STATUS_NOTIFY:
                    ProtoBuf.ProtoWriter.WriteInt32(4613, dest);
                    break;
                case MaJiangCommandID.MJ_CHANGE_CARD_REQUEST:
                    ProtoBuf.ProtoWriter.WriteInt32(4614, dest);
                    break;
                case MaJiangCommandID.MJ_CHANGE_CARD_NOTIFY:
                    ProtoBuf.ProtoWriter.WriteInt32(4615, dest);
                    break;
                case MaJiangCommandID.MJ_SURE_QUE_REQUEST:
                    ProtoBuf.ProtoWriter.WriteInt32(4616, dest);
                    break;
                case MaJiangCommandID.MJ_SURE_QUE_NOTIFY:
                    ProtoBuf.ProtoWriter.WriteInt32(4617, dest);
                    break;
                case MaJiangCommandID.MJ_ACTIVITY_NOTIFY:
                    ProtoBuf.ProtoWriter.WriteInt32(4624, dest);
                    break;
                case MaJiangCommandID.MJ_CLIENT_ACTIVITY_REQUEST:
                    ProtoBuf.ProtoWriter.WriteInt32(4625, dest);
                    break;
                case MaJiangCommandID.MJ_CLIENT_ACTIVITY_NOTIFY:
                    ProtoBuf.ProtoWriter.WriteInt32(4626, dest);
                    break;
                case MaJiangCommandID.MJ_OUT_CARD_ACTIVITY_REQUEST:
                    ProtoBuf.ProtoWriter.WriteInt32(4627, dest);
                    break;
                case MaJiangCommandID.MJ_SETTLEMENT_NOTIFY:
                    ProtoBuf.ProtoWriter.WriteInt32(4628, dest);
                    break;
                case MaJiangCommandID.MJ_BATTLE_BILLING_DETAIL_REQUEST:
                    ProtoBuf.ProtoWriter.WriteInt32(4629, dest);
                    break;
                case MaJiangCommandID.MJ_BATTLE_BILLING_DETAIL_NOTIFY:
                    ProtoBuf.ProtoWriter.WriteInt32(4630, dest);
                    break;
                case MaJiangCommandID.MJ_BATTLE_RESULTS_REQUEST:
                    ProtoBuf.ProtoWriter.WriteInt32(4631, dest);
                    break;
                case MaJiangCommandID.MJ_BATTLE_RESULTS_NOTIFY:
                    ProtoBuf.ProtoWriter.WriteInt32(4632, dest);
                    break;
                case MaJiangCommandID.MJ_READY_ALL_INFO_NOTIFY:
                    ProtoBuf.ProtoWriter.WriteInt32(4633, dest);
                    break;
                case MaJiangCommandID.MJ_SCENES_INFO_NOTIFY:
                    ProtoBuf.ProtoWriter.WriteInt32(4640, dest);
                    break;
                case MaJiangCommandID.MJ_CHANGE_CARD_INFO_NOTIFY:
                    ProtoBuf.ProtoWriter.WriteInt32(4641, dest);
                    break;
                case MaJiangCommandID.MJ_SURE_QUE_INFO_NOTIFY:
                    ProtoBuf.ProtoWriter.WriteInt32(4642, dest);
                    break;
                case MaJiangCommandID.MJ_BATTLE_RECORD_REQUEST:
                    ProtoBuf.ProtoWriter.WriteInt32(4643, dest);
                    break;
                case MaJiangCommandID.MJ_BATTLE_RECORD_ANSWER:
                    ProtoBuf.ProtoWriter.WriteInt32(4644, dest);
                    break;
                case MaJiangCommandID.MJ_CLIENT_HURTINFO_NOTIFY:
                    ProtoBuf.ProtoWriter.WriteInt32(4645, dest);
                    break;
                case MaJiangCommandID.MJ_PLAYER_LOSE_NOTIFY:
                    ProtoBuf.ProtoWriter.WriteInt32(4646, dest);
                    break;
                // A value with no case, such as an integer cast to the enum that is not one of the
                // listed members, makes ThrowEnumException raise an error instead of writing a
                // number.
                default:
                    ProtoBuf.ProtoWriter.ThrowEnumException(dest, val);
                    break;
            }
        }

        /// <summary>
        /// Decodes the integer back to its member using the inverse of Write's table. The value
        /// argument is not used. Only the varint itself is consumed here, so the field header must
        /// already have been read before this call.
        /// </summary>
        private static MaJiangCommandID Read(MaJiangCommandID value, ProtoBuf.ProtoReader source)
        {
            MaJiangCommandID result;
            int val = source.ReadInt32();
            switch (val)
            {
                case 4608:
                    result = MaJiangCommandID.MJ_READY_REQUEST;
                    break;
                case 4609:
                    result = MaJiangCommandID.MJ_STATUS_NOTIFY;
                    break;
                case 4610:
                    result = MaJiangCommandID.MJ_HOLD_CARDS_NOTIFY;
                    break;
                case 4611:
                    result = MaJiangCommandID.MJ_SYNC_CRRENT_JU_NOTIFY;
                    break;
                case 4612:
                    result = MaJiangCommandID.MJ_SYNC_CARD_NUMBER_NOTIFY;
                    break;
                case 4613:
                    result = MaJiangCommandID.MJ_SYNC_ROOM_STATUS_NOTIFY;
                    break;
                case 4614:
                    result = MaJiangCommandID.MJ_CHANGE_CARD_REQUEST;
                    break;
                case 4615:
                    result = MaJiangCommandID.MJ_CHANGE_CARD_NOTIFY;
                    break;
                case 4616:
                    result = MaJiangCommandID.MJ_SURE_QUE_REQUEST;
                    break;
                case 4617:
                    result = MaJiangCommandID.MJ_SURE_QUE_NOTIFY;
                    break;
                case 4624:
                    result = MaJiangCommandID.MJ_ACTIVITY_NOTIFY;
                    break;
                case 4625:
                    result = MaJiangCommandID.MJ_CLIENT_ACTIVITY_REQUEST;
                    break;
                case 4626:
                    result = MaJiangCommandID.MJ_CLIENT_ACTIVITY_NOTIFY;
                    break;
                case 4627:
                    result = MaJiangCommandID.MJ_OUT_CARD_ACTIVITY_REQUEST;
                    break;
                case 4628:
                    result = MaJiangCommandID.MJ_SETTLEMENT_NOTIFY;
                    break;
                case 4629:
                    result = MaJiangCommandID.MJ_BATTLE_BILLING_DETAIL_REQUEST;
                    break;
                case 4630:
                    result = MaJiangCommandID.MJ_BATTLE_BILLING_DETAIL_NOTIFY;
                    break;
                case 4631:
                    result = MaJiangCommandID.MJ_BATTLE_RESULTS_REQUEST;
                    break;
                case 4632:
                    result = MaJiangCommandID.MJ_BATTLE_RESULTS_NOTIFY;
                    break;
                case 4633:
                    result = MaJiangCommandID.MJ_READY_ALL_INFO_NOTIFY;
                    break;
                case 4640:
                    result = MaJiangCommandID.MJ_SCENES_INFO_NOTIFY;
                    break;
                case 4641:
                    result = MaJiangCommandID.MJ_CHANGE_CARD_INFO_NOTIFY;
                    break;
                case 4642:
                    result = MaJiangCommandID.MJ_SURE_QUE_INFO_NOTIFY;
                    break;
                case 4643:
                    result = MaJiangCommandID.MJ_BATTLE_RECORD_REQUEST;
                    break;
                case 4644:
                    result = MaJiangCommandID.MJ_BATTLE_RECORD_ANSWER;
                    break;
                case 4645:
                    result = MaJiangCommandID.MJ_CLIENT_HURTINFO_NOTIFY;
                    break;
                case 4646:
                    result = MaJiangCommandID.MJ_PLAYER_LOSE_NOTIFY;
                    break;
                // An integer outside the table, for example 4618, which falls in a gap, triggers
                // ThrowEnumException. The assignment after it exists only because C# requires
                // result to be definitely assigned before the return.
                default:
                    source.ThrowEnumException(typeof(MaJiangCommandID), val);
                    result = default(MaJiangCommandID);
                    break;
            }
            return result;
        }

        /// <summary>
        /// Same single-field layout as KickGroupMemberNotify: groupid as field 1 when non-null,
        /// then any kept extension data.
        /// </summary>
        private static void Write(MemberExitGroupNotify instance, ProtoBuf.ProtoWriter dest)
        {
            if(instance.GetType()!=typeof(MemberExitGroupNotify))
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(MemberExitGroupNotify), instance.GetType());
            string val = instance.groupid;
            if(val != null)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1,ProtoBuf.WireType.String, dest);
                ProtoBuf.ProtoWriter.WriteString(val, dest);
            }
            ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
        }

        /// <summary>
        /// Fills groupid from field 1 and keeps any other field number as extension data. It
        /// returns a new object when the message is empty and no instance was passed.
        /// </summary>
        private static MemberExitGroupNotify Read(MemberExitGroupNotify instance, ProtoBuf.ProtoReader source)
        {
            string tmp; int num;
            while((num=source.ReadFieldHeader()) > 0)
                switch (num)
                {
                    default:
                        if(instance == null)
                            { instance = new MemberExitGroupNotify(); ProtoBuf.ProtoReader.NoteObject(instance, source); } source.AppendExtensionData(instance);
                        break;
                    case 1:
                        if(instance == null)
                            { instance = new MemberExitGroupNotify(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                        tmp = source.ReadString();
                        if(tmp != null) 
                            instance.groupid = tmp;
                        break;
                }
            if(instance == null)
                { instance = new MemberExitGroupNotify(); ProtoBuf.ProtoReader.NoteObject(instance, source); } return instance;
        }

        /// <summary>
        /// Writes groupid as field 1 only when non-null, so an empty string is still sent with
        /// length 0. Unknown fields from an earlier read follow it.
        /// </summary>
        private static void Write(MemberExitGroupRequest instance, ProtoBuf.ProtoWriter dest)
        {
            if(instance.GetType()!=typeof(MemberExitGroupRequest))
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(MemberExitGroupRequest), instance.GetType());
            string val = instance.groupid;
            if(val != null)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1,ProtoBuf.WireType.String, dest);
                ProtoBuf.ProtoWriter.WriteString(val, dest);
            }
            ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
        }

        /// <summary>
        /// Mirrors the Write above: field 1 goes to groupid when ReadString gives non-null, and all
        /// other fields are kept as extension data.
        /// </summary>
        private static MemberExitGroupRequest Read(MemberExitGroupRequest instance, ProtoBuf.ProtoReader source)
        {
            string tmp; int num;
            while((num=source.ReadFieldHeader()) > 0)
                switch (num)
                {
                    default:
                        if(instance == null)
                            { instance = new MemberExitGroupRequest(); ProtoBuf.ProtoReader.NoteObject(instance, source); } source.AppendExtensionData(instance);
                        break;
                    case 1:
                        if(instance == null)
                            { instance = new MemberExitGroupRequest(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                        tmp = source.ReadString();
                        if(tmp != null) 
                            instance.groupid = tmp;
                        break;
                }
            if(instance == null)
                { instance = new MemberExitGroupRequest(); ProtoBuf.ProtoReader.NoteObject(instance, source); } return instance;
        }
    }
}
