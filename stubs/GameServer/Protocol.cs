// The game server's plain stand-in: the wire protocol shared with the client's NetworkManager.
// Frame: [int32 big-endian N = length of what follows][int32 big-endian command id][protobuf body, N - 4 bytes],
// the body encoded with the precompiled Network.Message.Serializer.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text.Encodings.Web;
using System.Text.Json;
using System.Text.Json.Serialization;
using Network.Message;

namespace GameServer;

public static class Protocol
{
    /// <summary>
    /// The message type of each command id: the requests the client sends, and the answers and
    /// notifies its handlers take that this server or a scenario sends (the table ones, the hall's
    /// answers, alerts, system messages, agent notices).
    /// </summary>
    public static readonly Dictionary<int, Type> Types = new Table
    {
        // Requests (client -> server).
        { CommandID.LOGIN_REQUEST, typeof(LoginRequest) },
        { CommandID.SERVER_NOMINATE_REQUEST, typeof(ServerNominateRequest) },
        { CommandID.GAME_LOGIN_REQUEST, typeof(GameLoginRequest) },
        { CommandID.CREATE_ROLE_REQUEST, typeof(CreateRoleRequest) },
        { CommandID.ENTER_GAMEHALL_REQUEST, typeof(EnterGameHallRequest) },
        { CommandID.CREATE_ROOM_REQUEST, typeof(CreateRoomRequest) },
        { CommandID.ENTER_ROOM_REQUEST, typeof(EnterRoomRequest) },
        { CommandID.PLAYER_EXIT_ROOM_REQUEST, typeof(PlayerExitRoomRequest) },
        { CommandID.PLAYER_DISMISS_ROOM_REQUEST, typeof(PlayerDismissRoomRequest) },
        { CommandID.PLAYER_DISMISS_ROOM_REPLY_REQUEST, typeof(PlayerDismissRoomReplyRequest) },
        { CommandID.SEND_QUICK_MESSAGE_REQUEST, typeof(SendQuickMessageRequest) },
        { CommandID.PLAY_GAME_LOG_REQEUST, typeof(PlayGameLogRequest) },
        { CommandID.BUY_GOODS_REQUEST, typeof(BuyGoodsRequest) },
        { CommandID.GIFT_FIREND_GOLD_REQUEST, typeof(GiftToFriendRequset) },
        { CommandID.GIFT_LOG_REQEUST, typeof(PlayerGiftLogRequest) },
        { MaJiangCommandID.MJ_READY_REQUEST, typeof(MJReadyRequest) },
        { MaJiangCommandID.MJ_CHANGE_CARD_REQUEST, typeof(MJChangeCardRequest) },
        { MaJiangCommandID.MJ_SURE_QUE_REQUEST, typeof(MJSureQueRequest) },
        { MaJiangCommandID.MJ_CLIENT_ACTIVITY_REQUEST, typeof(MJClientActivityRequest) },
        { MaJiangCommandID.MJ_OUT_CARD_ACTIVITY_REQUEST, typeof(MJOutCardActivityRequest) },
        { MaJiangCommandID.MJ_BATTLE_BILLING_DETAIL_REQUEST, typeof(MJBattleBillingDetailRequest) },
        { MaJiangCommandID.MJ_BATTLE_RECORD_REQUEST, typeof(MJBattleRecordRequest) },
        { NimCommandID.AGREE_ADD_FREINED_REQUEST, typeof(NimAgreeAddFriendRequest) },
        { NimCommandID.DEL_FREINED_REQUEST, typeof(NimDelFriendRequest) },
        { NimCommandID.CREATE_TEAM_REQUEST, typeof(NimCreateTeamRequest) },
        { NimCommandID.INVITE_TEAM_REQUEST, typeof(NimInviteTeamRequest) },
        { NimCommandID.KICK_MEMEBER_REQUEST, typeof(NimKickMemeberRequest) },
        { NimCommandID.LEAVE_TEAM_REQUEST, typeof(NimleaveTeamRequest) },
        // Both ways: the ping is echoed.
        { CommandID.GAME_PING_ECHO, typeof(GamePingEcho) },
        // Answers and notifies (server -> client), as the client's handlers take them.
        { CommandID.WELCOME_NOTIFY, typeof(WelcomeNotify) },
        { CommandID.LOGIN_ANSWER, typeof(LoginAnswer) },
        { CommandID.SERVER_NOMINATE_ANSWER, typeof(ServerNominateAnswer) },
        { CommandID.GAME_SYSTEM_MSG_NOTIFY, typeof(SystemMsgNotify) },
        { CommandID.ALERT_NOTIFY, typeof(AlertNotify) },
        { CommandID.BIND_GAME_ACCOUNT_NOTIFY, typeof(BindGameAccountNotify) },
        { CommandID.GAME_LOGIN_ANSWER, typeof(GameLoginAnswer) },
        { CommandID.CREATE_ROLE_ANSWER, typeof(CreateRoleAnswer) },
        { CommandID.ENTER_GAMEHALL_ANSWER, typeof(EnterGameHallAnswer) },
        { CommandID.CREATE_ROOM_ANSWER, typeof(CreateRoomAnswer) },
        { CommandID.ENTER_ROOM_ANSWER, typeof(EnterRoomAnswer) },
        { CommandID.PLAYER_ENTER_ROOM_NOTIFY, typeof(PlayerEnterRoomNotity) },
        { CommandID.PLAYER_EXIT_ROOM_NOTIFY, typeof(PlayerExitRoomNotity) },
        { CommandID.PLAYER_MODIFY_ATTRIB_VALUE, typeof(ModifyAttribAnswer) },
        { CommandID.ENTER_ROUND_NOTIFY, typeof(EnterRoundNotify) },
        { CommandID.PLAYER_DISMISS_ROOM_NOTITY, typeof(PlayerDismissRoomNotity) },
        { CommandID.PLAYER_DISMISS_ROOM_REPLY_NOTITY, typeof(PlayerDismissRoomReplyNotity) },
        { CommandID.DISMISS_ROOM_NOTITY, typeof(DismissRoomNotity) },
        { CommandID.DISMISS_ROOM_VOTE_RESULT_NOTIFY, typeof(DismissRoomVoteResultNotity) },
        { CommandID.PLAYER_ALL_DISMISS_ROOM_VOTE_RESULT_NOTIFY, typeof(AllDismissRoomVoteInfoNotify) },
        { CommandID.QUICK_MESSAGE_NOTITY, typeof(QuickMessageNotify) },
        { CommandID.PLAY_GAME_LOG_ANSWER, typeof(PlayGameLogAnswer) },
        { CommandID.BUY_GOODS_ANSWER, typeof(BuyGoodsAnswer) },
        { CommandID.GIFT_FIREND_GOLD_ANSWER, typeof(GiftToFriendAnswer) },
        { CommandID.GIFT_LOG_ANSWER, typeof(PlayGiftLogAnswer) },
        { MaJiangCommandID.MJ_STATUS_NOTIFY, typeof(MJStatusNotify) },
        { MaJiangCommandID.MJ_HOLD_CARDS_NOTIFY, typeof(MJHoldCardsNotify) },
        { MaJiangCommandID.MJ_SYNC_CRRENT_JU_NOTIFY, typeof(MJSyncCrrentJuNotify) },
        { MaJiangCommandID.MJ_SYNC_CARD_NUMBER_NOTIFY, typeof(MJSyncCardNumberNotify) },
        { MaJiangCommandID.MJ_SYNC_ROOM_STATUS_NOTIFY, typeof(MJSyncRoomStatusNotify) },
        { MaJiangCommandID.MJ_CHANGE_CARD_NOTIFY, typeof(MJChangeCardNotify) },
        { MaJiangCommandID.MJ_SURE_QUE_NOTIFY, typeof(MJSureQueNotify) },
        { MaJiangCommandID.MJ_ACTIVITY_NOTIFY, typeof(MJActivityNotify) },
        { MaJiangCommandID.MJ_CLIENT_ACTIVITY_NOTIFY, typeof(MJClientActivityNotify) },
        { MaJiangCommandID.MJ_SETTLEMENT_NOTIFY, typeof(MJSettlementNotify) },
        { MaJiangCommandID.MJ_BATTLE_BILLING_DETAIL_NOTIFY, typeof(MJBattleBillingDetailNotify) },
        { MaJiangCommandID.MJ_READY_ALL_INFO_NOTIFY, typeof(MJReadyAllInfoNotify) },
        { MaJiangCommandID.MJ_SCENES_INFO_NOTIFY, typeof(MJScenesInfoNotify) },
        { MaJiangCommandID.MJ_SURE_QUE_INFO_NOTIFY, typeof(MJSureQueInfoNotify) },
        { MaJiangCommandID.MJ_BATTLE_RECORD_ANSWER, typeof(MJBattleRecordAnswer) },
        { MaJiangCommandID.MJ_CLIENT_HURTINFO_NOTIFY, typeof(MJClientHurtInfoNotify) },
        { NimCommandID.DEL_FREINED_ANSWER, typeof(NimDelFriendAnswer) },
        { NimCommandID.CREATE_TEAM_ANSWER, typeof(NimCreateTeamAnswer) },
        { NimCommandID.INVITE_TEAM_ANSWER, typeof(NimInviteTeamAnswer) },
        { NimCommandID.KICK_MEMEBER_ANSWER, typeof(NimKickMemeberAnswer) },
    };

    class Table : Dictionary<int, Type>
    {
        public void Add(Enum id, Type type) { Add(Convert.ToInt32(id), type); }
    }

    /// <summary>
    /// Activity value of a played tile in MJClientActivityNotify, the one the client's code
    /// itself tests for (MahjongGameSceneUI.SetOutCardTips).
    /// </summary>
    public const int ActivityOutCard = 134217728;

    static readonly Serializer model = new Serializer();

    static readonly Type[] idEnums = { typeof(CommandID), typeof(MaJiangCommandID), typeof(NimCommandID) };

    static readonly JsonSerializerOptions logJson = new JsonSerializerOptions
    {
        IncludeFields = true,
        Encoder = JavaScriptEncoder.UnsafeRelaxedJsonEscaping,
        Converters = { new JsonStringEnumConverter() },
    };

    public static string Name(int id)
    {
        foreach (Type e in idEnums)
        {
            if (Enum.IsDefined(e, id)) return Enum.GetName(e, id);
        }
        return id.ToString();
    }

    /// <summary>
    /// The command id of an enum member name of CommandID, MaJiangCommandID or NimCommandID.
    /// </summary>
    public static int Id(string name)
    {
        foreach (Type e in idEnums)
        {
            if (Enum.IsDefined(e, name)) return (int)Enum.Parse(e, name);
        }
        throw new ArgumentException("unknown command name " + name);
    }

    public static byte[] Frame(int id, object message)
    {
        MemoryStream body = new MemoryStream();
        body.SetLength(8);
        body.Position = 8;
        model.Serialize(body, message);
        byte[] frame = body.ToArray();
        PutInt(frame, 0, frame.Length - 4);
        PutInt(frame, 4, id);
        return frame;
    }

    public static object Decode(int id, byte[] payload)
    {
        Type type;
        if (!Types.TryGetValue(id, out type)) return null;
        using (MemoryStream stream = new MemoryStream(payload, 4, payload.Length - 4, false))
        {
            return model.Deserialize(stream, null, type);
        }
    }

    public static string Dump(object message)
    {
        return JsonSerializer.Serialize(message, message.GetType(), logJson);
    }

    public static int GetInt(byte[] b, int at)
    {
        return (b[at] << 24) | (b[at + 1] << 16) | (b[at + 2] << 8) | b[at + 3];
    }

    static void PutInt(byte[] b, int at, int v)
    {
        b[at] = (byte)(v >> 24);
        b[at + 1] = (byte)(v >> 16);
        b[at + 2] = (byte)(v >> 8);
        b[at + 3] = (byte)v;
    }
}
