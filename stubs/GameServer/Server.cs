// The game server's plain stand-in: players, rooms, seats and teams kept in memory, and the answer
// or notify to each request the client sends. It is not a mahjong rules engine: table play beyond
// the echo of the player's own moves comes from the scenario file (Scenario.cs).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.Json;
using Network.Message;
using NIM;
using NIM.Team;

namespace GameServer;

public class Player
{
    public int Uid, Sex = 1, Gold = 10000, Money = 100, RoomCard = 10;
    public string Account, Name, Portrait = string.Empty;
    /// <summary>Agent (代理) accounts get a platAcctId; the client then shows their commission.</summary>
    public bool Agent, Bot;
    /// <summary>An agent's commission, in gold.</summary>
    public int Commission;
    public long CreateTime;
    public Connection Conn;
    public Room Room;
    public MJPlayerStatus Status;
    public readonly HashSet<int> Friends = new HashSet<int>();
    public readonly List<PlayGameLog> GameLogs = new List<PlayGameLog>();

    public bool Online { get { return Bot || (Conn != null && !Conn.Closed); } }

    public void Send(Enum id, object message)
    {
        Send(Convert.ToInt32(id), message);
    }

    public void Send(int id, object message)
    {
        // The agent notice also changes the rights the next login gets.
        if (message is BindGameAccountNotify bind) Agent = bind.bind;
        if (message is ModifyAttribAnswer attrib)
        {
            if (attrib.type == AtrribType.COMMISSION_GOLD) Commission = (int)attrib.data;
            if (attrib.type == AtrribType.GOLD) Gold = (int)attrib.data;
        }
        if (Conn != null) Conn.Send(id, message);
    }
}

public class Room
{
    public RemoteRoomInfo Info;
    /// <summary>Seat index = direction.</summary>
    public Player[] Seats;
    public MJRoomStatus Status = MJRoomStatus.READY;
    public int Ju, MaxJu;
    /// <summary>The dismiss vote in progress, or null.</summary>
    public Dictionary<int, bool> Votes;
    public ScenarioRun Run;
    /// <summary>The hand under way, from its deal on.</summary>
    public Hand Hand;
    public bool Closed;

    public IEnumerable<Player> Seated { get { return Seats.Where(s => s != null); } }
    public IEnumerable<Player> Humans { get { return Seated.Where(s => !s.Bot); } }

    public bool Playing
    {
        get { return Status != MJRoomStatus.MJR_NONE && Status != MJRoomStatus.READY && Status != MJRoomStatus.LIU_JU && Status != MJRoomStatus.OVER; }
    }
}

public class Team
{
    public string Id, Name;
    public int Owner;
    public readonly List<int> Members = new List<int>();
}

/// <summary>
/// The one place where the friend and team changes made here are written to the IM replacement's
/// store as well (the client reads friends and teams through the IM SDK). IM accounts are the uids.
/// </summary>
public static class ImStore
{
    /// <summary>A new player's name card, and the IM login token that the hall answer gives (nimtoken).</summary>
    public static void PlayerCreated(Player p)
    {
        LocalStore.Change(s => s.SetUser(p.Uid.ToString(), p.Name, p.Portrait, "token" + p.Uid));
    }

    /// <summary>True when the IM store has the account.</summary>
    public static bool Known(int uid)
    {
        return LocalStore.Load().Users.ContainsKey(uid.ToString());
    }

    /// <summary>Friends in the IM store (also those made there through the IM SDK).</summary>
    public static bool AreFriends(int uid, int other)
    {
        return LocalStore.Load().AreFriends(uid.ToString(), other.ToString());
    }

    public static void FriendsChanged(int uid, int other, bool friends)
    {
        Program.Log(string.Format("im: {0} and {1} {2}", uid, other, friends ? "are friends" : "are no longer friends"));
        LocalStore.Change(s =>
        {
            if (friends) s.AddFriend(uid.ToString(), other.ToString());
            else s.RemoveFriend(uid.ToString(), other.ToString());
        });
    }

    /// <summary>A team as the IM store has it (made there through the IM SDK), or null.</summary>
    public static Team Find(string gid)
    {
        LocalStore s = LocalStore.Load();
        NIMTeamInfo info;
        List<string> members;
        if (gid == null || !s.Teams.TryGetValue(gid, out info) || !s.TeamMembers.TryGetValue(gid, out members)) return null;
        Team team = new Team { Id = gid, Name = info.Name, Owner = int.Parse(info.OwnerId) };
        team.Members.AddRange(members.Select(int.Parse));
        return team;
    }

    /// <summary>Each invitee gets the team-invite system message, with the inviter's uid in its postscript as clients send it.</summary>
    public static void Invite(Team team, int inviter, IEnumerable<int> uids)
    {
        Program.Log(string.Format("im: {0} invites [{1}] to team {2}", inviter, string.Join(",", uids), team.Id));
        LocalStore.Change(s => s.InviteToTeam(team.Id, inviter.ToString(), uids.Select(u => u.ToString()).ToArray(), "{accid:" + inviter + "}"));
    }

    /// <summary>
    /// Brings the IM team to the server's: created when new, members added, members gone (kicked or
    /// left: each member hears of it, the one gone too), the owner, and the team dropped when removed.
    /// </summary>
    public static void TeamChanged(Team team, bool removed, bool kicked = false)
    {
        Program.Log(string.Format("im: team {0} \"{1}\" owner {2} members [{3}]{4}", team.Id, team.Name, team.Owner,
            string.Join(",", team.Members), removed ? " removed" : string.Empty));
        LocalStore.Change(s =>
        {
            NIMTeamInfo info;
            if (!s.Teams.TryGetValue(team.Id, out info))
            {
                s.Teams[team.Id] = info = new NIMTeamInfo { TeamId = team.Id, Name = team.Name, TeamType = NIMTeamType.kNIMTeamTypeAdvanced };
                s.TeamMembers[team.Id] = new List<string> { team.Owner.ToString() };
            }
            info.OwnerId = team.Owner.ToString();
            List<string> ids = team.Members.Select(u => u.ToString()).ToList();
            foreach (string gone in s.TeamMembers[team.Id].Except(ids).ToList()) s.RemoveTeamMember(team.Id, gone, kicked, null);
            foreach (string id in ids) s.AddTeamMember(team.Id, id, null);
            if (removed)
            {
                s.Teams.Remove(team.Id);
                s.TeamMembers.Remove(team.Id);
            }
        });
    }
}

public class Server
{
    readonly Settings settings;
    readonly Scenario scenario;
    readonly Dictionary<string, string> sessions = new Dictionary<string, string>();
    readonly Dictionary<string, Player> accounts = new Dictionary<string, Player>();
    readonly Dictionary<int, Player> players = new Dictionary<int, Player>();
    readonly Dictionary<int, Room> rooms = new Dictionary<int, Room>();
    readonly Dictionary<string, Team> teams = new Dictionary<string, Team>();
    readonly List<GiftToRoleLog> giftLogs = new List<GiftToRoleLog>();
    readonly Random random = new Random();
    // IM team ids are long numbers: the client searches a text of more than 6 characters as a team id.
    int nextUid = 10001, nextTeam = 10000001;

    public Server(Settings settings)
    {
        this.settings = settings;
        if (settings.Scenario != null) scenario = Scenario.Load(settings.Scenario);
    }

    static long Now { get { return DateTimeOffset.UtcNow.ToUnixTimeMilliseconds(); } }

    public Settings Settings { get { return settings; } }

    /// <summary>The players and rooms, for set-up and checks (read them on the main loop: Program.Post).</summary>
    public IEnumerable<Player> Players { get { return players.Values; } }
    public IEnumerable<Room> Rooms { get { return rooms.Values; } }
    public List<GiftToRoleLog> GiftLogs { get { return giftLogs; } }

    /// <summary>A player who signed up earlier and is offline now, for set-up (call it before the client connects).</summary>
    public Player AddPlayer(string name)
    {
        Player p = NewPlayer(name);
        p.Account = name;
        accounts[name] = p;
        ImStore.PlayerCreated(p);
        return p;
    }

    public void OnConnected(Connection c)
    {
        Program.Log(c.Who + " connected to the " + (c.World ? "world" : "login") + " server");
        // Only the login server greets: the client answers a greeting with a new login.
        if (!c.World) c.Send((int)CommandID.WELCOME_NOTIFY, new WelcomeNotify { key = string.Empty, needVer = settings.Version });
    }

    public void OnClosed(Connection c)
    {
        Program.Log(c.Who + " closed");
        c.Closed = true;
        Player p = c.Player;
        if (p == null || p.Conn != c) return;
        p.Conn = null;
        // Still seated: the others see the seat go offline.
        if (p.Room != null) SendRoom(p.Room, CommandID.PLAYER_EXIT_ROOM_NOTIFY, new PlayerExitRoomNotity { uid = p.Uid }, p);
    }

    public void OnMessage(Connection c, int id, object message)
    {
        if (c.Closed) return;
        string name = Protocol.Name(id);
        if (message == null)
        {
            Program.Log(c.Who + " <- " + name + " (not a request, ignored)");
            return;
        }
        Program.Log(c.Who + " <- " + name + " " + Protocol.Dump(message));
        switch (message)
        {
            case GamePingEcho m: if (settings.EchoPings) c.Send(id, new GamePingEcho { timestamp = m.timestamp }); return;
            case LoginRequest m: Login(c, m); return;
            case ServerNominateRequest _: c.Send((int)CommandID.SERVER_NOMINATE_ANSWER, new ServerNominateAnswer { server = ServerInfo() }); return;
            case GameLoginRequest m: GameLogin(c, m); return;
            case CreateRoleRequest m: CreateRole(c, m); return;
        }
        Player p = c.Player;
        if (p == null)
        {
            Program.Log(c.Who + " not logged in, ignored");
            return;
        }
        switch (message)
        {
            case EnterGameHallRequest _:
                p.Send(CommandID.ENTER_GAMEHALL_ANSWER, new EnterGameHallAnswer { player = Local(p) });
                if (scenario != null) scenario.Hall(p);
                break;
            case CreateRoomRequest m: CreateRoom(p, m); break;
            case EnterRoomRequest m: EnterRoom(p, m.roomId); break;
            case PlayerExitRoomRequest _: ExitRoom(p); break;
            case PlayerDismissRoomRequest _: Dismiss(p); break;
            case PlayerDismissRoomReplyRequest m: DismissReply(p, m.result); break;
            case SendQuickMessageRequest m:
                if (p.Room != null) SendRoom(p.Room, CommandID.QUICK_MESSAGE_NOTITY, new QuickMessageNotify { msgId = m.msgId, uid = p.Uid }, p);
                break;
            case PlayGameLogRequest _:
                PlayGameLogAnswer logAnswer = new PlayGameLogAnswer();
                logAnswer.logs.AddRange(p.GameLogs);
                p.Send(CommandID.PLAY_GAME_LOG_ANSWER, logAnswer);
                break;
            case BuyGoodsRequest m: BuyGoods(p, m); break;
            case GiftToFriendRequset m: Gift(p, m); break;
            case PlayerGiftLogRequest m:
                // type 1: the gifts I sent, 2: the gifts I received.
                PlayGiftLogAnswer giftAnswer = new PlayGiftLogAnswer { type = m.type };
                giftAnswer.logs.AddRange(giftLogs.Where(g => m.type == 1 ? g.sendUid == p.Uid : g.toUid == p.Uid));
                p.Send(CommandID.GIFT_LOG_ANSWER, giftAnswer);
                break;
            case MJReadyRequest _: Table(p, MaJiangCommandID.MJ_STATUS_NOTIFY, new MJStatusNotify { uid = p.Uid, status = MJPlayerStatus.READY_OK }); break;
            case MJChangeCardRequest _: Table(p, MaJiangCommandID.MJ_STATUS_NOTIFY, new MJStatusNotify { uid = p.Uid, status = MJPlayerStatus.CHANGE_CARD_OK }); break;
            case MJSureQueRequest _: Table(p, MaJiangCommandID.MJ_STATUS_NOTIFY, new MJStatusNotify { uid = p.Uid, status = MJPlayerStatus.SURE_QUE_OK }); break;
            case MJOutCardActivityRequest m:
                Table(p, MaJiangCommandID.MJ_CLIENT_ACTIVITY_NOTIFY,
                    new MJClientActivityNotify { uid = p.Uid, activity = Protocol.ActivityOutCard, card = m.outCard, cardPlayerUid = p.Uid });
                break;
            case MJClientActivityRequest _: break; // claims (peng, gang, hu, pass): the scenario answers them
            case MJBattleBillingDetailRequest _:
                if (scenario == null || !scenario.Answer(name, p)) p.Send(MaJiangCommandID.MJ_BATTLE_BILLING_DETAIL_NOTIFY, new MJBattleBillingDetailNotify { uid = p.Uid });
                break;
            case MJBattleRecordRequest _:
                if (scenario == null || !scenario.Answer(name, p)) Alert(p, AlertType.NO_BATTLE_RECORDE_TIPS);
                break;
            case NimAgreeAddFriendRequest m: AgreeFriend(p, m.uid); break;
            case NimDelFriendRequest m: DeleteFriend(p, m.uid); break;
            case NimCreateTeamRequest m: CreateTeam(p, m.tname); break;
            case NimInviteTeamRequest m: InviteTeam(p, m.gid, m.uid); break;
            case NimKickMemeberRequest m: KickTeam(p, m.gid, m.uid); break;
            case NimleaveTeamRequest m: LeaveTeam(p, m.gid); break;
        }
        if (p.Room != null && p.Room.Hand != null) p.Room.Hand.Request(p, message);
        if (p.Room != null && p.Room.Run != null) p.Room.Run.OnRequest(name, p);
    }

    #region login and hall

    /// <summary>
    /// The value of key in "a=1&b=2", or null when missing or empty.
    /// </summary>
    static string Param(string query, string key)
    {
        foreach (string pair in (query ?? string.Empty).Split('&'))
        {
            int eq = pair.IndexOf('=');
            if (eq > 0 && pair.Substring(0, eq) == key && eq + 1 < pair.Length) return Uri.UnescapeDataString(pair.Substring(eq + 1));
        }
        return null;
    }

    void Login(Connection c, LoginRequest m)
    {
        // The platform's login key: "unionid=..&pts=.." (WeChat) or "username=.." (test login).
        string account = Param(m.user, "unionid") ?? Param(m.user, "username") ?? m.user;
        LoginAnswer answer = new LoginAnswer { state = 1 };
        if (!string.IsNullOrEmpty(account))
        {
            answer = new LoginAnswer { state = 0, sessionId = Guid.NewGuid().ToString("N"), gameUser = account };
            sessions[answer.sessionId] = account;
        }
        c.Send((int)CommandID.LOGIN_ANSWER, answer);
    }

    /// <summary>
    /// This server, which is also the world server.
    /// </summary>
    ServerInfo ServerInfo()
    {
        return new ServerInfo
        {
            serverId = "s1", serverName = "本地服务器", serverIp = settings.Host, serverport = settings.WorldPort,
            serverOnline = players.Values.Count(p => !p.Bot && p.Online),
        };
    }

    void GameLogin(Connection c, GameLoginRequest m)
    {
        string account;
        Player p = null;
        GameLoginAnswer answer = new GameLoginAnswer { nowSid = "s1" };
        if (settings.GameLoginState != 0) answer.state = settings.GameLoginState;
        else if (m.sessionId == null || !sessions.TryGetValue(m.sessionId, out account)) answer.state = 2;
        else if (accounts.TryGetValue(account, out p) && p.Conn != null && p.Conn != c && !p.Conn.Closed) answer.state = 1;
        else
        {
            c.Account = account;
            // No role yet (roleId 0): the client creates it first.
            if (p != null) answer.roleId = Attach(c, p);
        }
        c.Send((int)CommandID.GAME_LOGIN_ANSWER, answer);
    }

    void CreateRole(Connection c, CreateRoleRequest m)
    {
        Player p = null;
        if (c.Account != null && !accounts.TryGetValue(c.Account, out p))
        {
            // userInfo: "nickname=..&headimgurl=..&sex=.." (WeChat) or "username=..&sex=1" (test login).
            int sex;
            p = NewPlayer(Param(m.userInfo, "nickname") ?? Param(m.userInfo, "username") ?? c.Account);
            p.Account = c.Account;
            p.Sex = int.TryParse(Param(m.userInfo, "sex"), out sex) ? sex : 1;
            p.Portrait = Param(m.userInfo, "headimgurl") ?? string.Empty;
            accounts[c.Account] = p;
            ImStore.PlayerCreated(p);
        }
        c.Send((int)CommandID.CREATE_ROLE_ANSWER, new CreateRoleAnswer { uid = p != null ? Attach(c, p) : 0 });
    }

    Player NewPlayer(string name)
    {
        Player p = new Player { Uid = nextUid++, Name = name, CreateTime = Now };
        players[p.Uid] = p;
        return p;
    }

    static int Attach(Connection c, Player p)
    {
        p.Conn = c;
        c.Player = p;
        return p.Uid;
    }

    static LocalPlayerInfo Local(Player p)
    {
        return new LocalPlayerInfo
        {
            uid = p.Uid, name = p.Name, sex = p.Sex, portrait = p.Portrait, gold = p.Gold, money = p.Money, roomcard = p.RoomCard,
            createTime = p.CreateTime, roomId = p.Room != null ? p.Room.Info.roomId : -1,
            platAcctId = p.Agent ? "agent" + p.Uid : string.Empty, commission_gold = p.Agent ? p.Commission : 0, accid = p.Uid.ToString(), nimtoken = "token" + p.Uid,
        };
    }

    static RemotePlayer Remote(Player p)
    {
        return new RemotePlayer { uid = p.Uid, name = p.Name, sex = p.Sex, portrait = p.Portrait, gold = p.Gold, money = p.Money, online = p.Online, roomcard = p.RoomCard };
    }

    static void Alert(Player p, AlertType type, string extStr = "", int extInt = 0)
    {
        p.Send(CommandID.ALERT_NOTIFY, new AlertNotify { alertId = type, extStr = extStr, extInt = extInt });
    }

    static void SendAttrib(Player p, AtrribType type, long value)
    {
        p.Send(CommandID.PLAYER_MODIFY_ATTRIB_VALUE, new ModifyAttribAnswer { uid = p.Uid, type = type, data = value });
    }

    #endregion

    #region rooms

    /// <summary>
    /// Sends to the people seated in the room (or to `to`), except `except`, and keeps the room
    /// and seat state that the message announces.
    /// </summary>
    void SendRoom(Room r, Enum id, object message, Player except = null)
    {
        SendRoom(r, Convert.ToInt32(id), message, except);
    }

    public void SendRoom(Room r, int id, object message, Player except = null, IEnumerable<Player> to = null)
    {
        to = (to ?? r.Humans).ToList();
        Observe(r, message);
        if (r.Hand != null) r.Hand.Observe(message, to);
        foreach (Player p in to)
        {
            if (p != except) p.Send(id, message);
        }
    }

    void Observe(Room r, object message)
    {
        switch (message)
        {
            case MJSyncRoomStatusNotify m:
                r.Status = m.roomStatus;
                if (m.roomStatus == MJRoomStatus.DISPATCHER_CARD) r.Hand = new Hand();
                break;
            case MJSyncCrrentJuNotify m: r.Ju = m.crrentJu; if (m.maxJu > 0) r.MaxJu = m.maxJu; break;
            case MJStatusNotify m: SetStatus(r, m.uid, m.status); break;
            case MJReadyAllInfoNotify m:
                foreach (MJPlayerGameStatus s in m.mjPlayerGameStatusList) SetStatus(r, s.uid, s.status);
                break;
            case MJSettlementNotify m:
                // Each round goes into the players' play log (战绩流水).
                Team team;
                teams.TryGetValue(r.Info.extStrId ?? string.Empty, out team);
                foreach (BattleDetailVo d in m.battleDetailList)
                {
                    Player p = r.Seated.FirstOrDefault(s => s.Uid == d.uid);
                    if (p != null) p.GameLogs.Add(new PlayGameLog
                    {
                        uid = p.Uid, roomid = r.Info.roomId, gname = team != null ? team.Name : string.Empty, score = d.money,
                        time = Now, gameType = r.Info.gameType, gameSubType = r.Info.gameSubType,
                    });
                }
                break;
        }
    }

    static void SetStatus(Room r, int uid, MJPlayerStatus status)
    {
        foreach (Player p in r.Seated) if (p.Uid == uid) p.Status = status;
    }

    /// <summary>
    /// The answer to a player's own table move, to everyone at the table.
    /// </summary>
    void Table(Player p, Enum id, object message)
    {
        if (p.Room != null) SendRoom(p.Room, id, message);
    }

    /// <summary>The answer to CREATE_ROOM_REQUEST; also for set-up (a room made by an offline player).</summary>
    public void CreateRoom(Player p, CreateRoomRequest m)
    {
        if (p.Room != null)
        {
            Alert(p, AlertType.ENTER_ROOM_PLAYER_IN_OTHREROOM);
            p.Send(CommandID.CREATE_ROOM_ANSWER, new CreateRoomAnswer { result = 1 });
            return;
        }
        int roomId;
        do roomId = random.Next(100000, 1000000); while (rooms.ContainsKey(roomId));
        int max = m.maxplayer >= 1 && m.maxplayer <= 4 ? m.maxplayer : 4;
        Room r = new Room
        {
            Info = new RemoteRoomInfo
            {
                roomId = roomId, gameType = m.type, gameSubType = m.subtype, basescore = m.basescore,
                maxplayer = max, createTime = Now, extStrId = m.gId ?? string.Empty,
            },
            Seats = new Player[max],
            MaxJu = scenario != null ? scenario.maxJu : 8,
        };
        r.Info.playType.AddRange(m.playtype);
        rooms[roomId] = r;
        // The scenario's bots take the last seats, in their order; the first seat stays free.
        int n = scenario != null ? Math.Min(scenario.bots.Count, max - 1) : 0;
        for (int i = 0; i < n; i++)
        {
            Scenario.Bot b = scenario.bots[i];
            Player bot = NewPlayer(b.name);
            bot.Bot = true;
            bot.Sex = b.sex;
            bot.Gold = b.gold;
            bot.Room = r;
            bot.Status = MJPlayerStatus.READY_OK;
            r.Seats[max - n + i] = bot;
        }
        Program.Log(string.Format("room {0} created by {1}", roomId, p.Uid));
        p.Send(CommandID.CREATE_ROOM_ANSWER, new CreateRoomAnswer { result = 0, roomId = roomId, roomInfo = r.Info, needEnterRoom = true });
        if (scenario != null) r.Run = new ScenarioRun(scenario, r, this);
    }

    /// <summary>The answer to ENTER_ROOM_REQUEST; also for set-up (an offline player taking a seat).</summary>
    public void EnterRoom(Player p, int roomId)
    {
        Room r;
        AlertType refusal = 0;
        if (!rooms.TryGetValue(roomId, out r)) refusal = AlertType.ENTER_ROOM_NOT_EXIST;
        else if (p.Room != null && p.Room != r) refusal = AlertType.ENTER_ROOM_PLAYER_IN_OTHREROOM;
        else if (p.Room == null && !r.Seats.Contains(null)) refusal = AlertType.ENTER_ROOM_PLAYER_HAVE_ENOUGH;
        if (refusal != 0)
        {
            Alert(p, refusal);
            p.Send(CommandID.ENTER_ROOM_ANSWER, new EnterRoomAnswer { result = 1 });
            return;
        }
        int seat = Array.IndexOf(r.Seats, p);
        bool back = seat >= 0;
        if (!back)
        {
            seat = Array.IndexOf(r.Seats, null);
            r.Seats[seat] = p;
            p.Room = r;
            p.Status = MJPlayerStatus.READY_ING;
        }
        EnterRoomAnswer answer = new EnterRoomAnswer { result = 0, severInfo = ServerInfo(), roomInfo = r.Info };
        MJReadyAllInfoNotify all = new MJReadyAllInfoNotify { crrentJu = r.Ju, maxJu = r.MaxJu };
        foreach (Player s in r.Seated)
        {
            answer.allPlayerDirs.Add(new PlayerRoomDirInfo { uid = s.Uid, direction = Array.IndexOf(r.Seats, s) });
            if (s != p) answer.otherPlayer.Add(Remote(s));
            all.mjPlayerGameStatusList.Add(new MJPlayerGameStatus { uid = s.Uid, status = s.Status });
        }
        p.Send(CommandID.ENTER_ROOM_ANSWER, answer);
        // The client drops table notifies until its round queue is started.
        p.Send(CommandID.ENTER_ROUND_NOTIFY, new EnterRoundNotify());
        p.Send(MaJiangCommandID.MJ_READY_ALL_INFO_NOTIFY, all);
        p.Send(MaJiangCommandID.MJ_SYNC_ROOM_STATUS_NOTIFY, new MJSyncRoomStatusNotify { roomID = roomId, roomStatus = r.Status });
        if (r.Votes != null) p.Send(CommandID.PLAYER_ALL_DISMISS_ROOM_VOTE_RESULT_NOTIFY, VoteTable(r.Votes));
        if (back && r.Playing && r.Hand != null) r.Hand.Resume(r, p);
        SendRoom(r, CommandID.PLAYER_ENTER_ROOM_NOTIFY, new PlayerEnterRoomNotity { type = 0, player = Remote(p), dir = seat }, p);
    }

    public void ExitRoom(Player p)
    {
        Room r = p.Room;
        PlayerExitRoomNotity exit = new PlayerExitRoomNotity { type = 0, uid = p.Uid, isTrueLeave = true };
        if (r == null)
        {
            p.Send(CommandID.PLAYER_EXIT_ROOM_NOTIFY, exit);
        }
        else if (r.Playing && p.Status != MJPlayerStatus.LOSE)
        {
            Alert(p, AlertType.NO_EXITROOM_GAME_PLAYING);
        }
        else
        {
            SendRoom(r, CommandID.PLAYER_EXIT_ROOM_NOTIFY, exit);
            r.Seats[Array.IndexOf(r.Seats, p)] = null;
            p.Room = null;
            p.Status = MJPlayerStatus.MJ_NONE;
            if (!r.Humans.Any()) CloseRoom(r);
        }
    }

    void CloseRoom(Room r)
    {
        Program.Log("room " + r.Info.roomId + " closed");
        r.Closed = true;
        rooms.Remove(r.Info.roomId);
        foreach (Player s in r.Seated)
        {
            s.Room = null;
            s.Status = MJPlayerStatus.MJ_NONE;
            if (s.Bot) players.Remove(s.Uid);
        }
    }

    static AllDismissRoomVoteInfoNotify VoteTable(Dictionary<int, bool> votes)
    {
        AllDismissRoomVoteInfoNotify table = new AllDismissRoomVoteInfoNotify();
        foreach (KeyValuePair<int, bool> v in votes) table.allResult.Add(new DismissRoomVoteInfo { uid = v.Key, result = v.Value });
        return table;
    }

    void Dismiss(Player p)
    {
        Room r = p.Room;
        if (r == null || r.Votes != null) return;
        r.Votes = new Dictionary<int, bool> { { p.Uid, true } };
        SendRoom(r, CommandID.PLAYER_DISMISS_ROOM_NOTITY, new PlayerDismissRoomNotity { uid = p.Uid }, p);
        // The requester gets no request notify, so its vote table comes as a snapshot.
        p.Send(CommandID.PLAYER_ALL_DISMISS_ROOM_VOTE_RESULT_NOTIFY, VoteTable(r.Votes));
        // Bots agree at once.
        foreach (Player bot in r.Seated.Where(s => s.Bot).ToList()) DismissReply(bot, true);
        if (r.Votes != null && r.Votes.Count == r.Seated.Count()) CountVotes(r);
    }

    void DismissReply(Player p, bool result)
    {
        Room r = p.Room;
        if (r == null || r.Votes == null) return;
        r.Votes[p.Uid] = result;
        SendRoom(r, CommandID.PLAYER_DISMISS_ROOM_REPLY_NOTITY, new PlayerDismissRoomReplyNotity { result = result, uid = p.Uid });
        if (!result || r.Votes.Count == r.Seated.Count()) CountVotes(r);
    }

    void CountVotes(Room r)
    {
        bool dismissed = r.Votes.Values.All(v => v);
        r.Votes = null;
        SendRoom(r, CommandID.DISMISS_ROOM_VOTE_RESULT_NOTIFY, new DismissRoomVoteResultNotity { result = dismissed });
        if (dismissed) CloseRoom(r);
    }

    #endregion

    #region shop and gifts

    JsonElement? ReadAsset(string file)
    {
        string path = settings.Assets != null ? Path.Combine(settings.Assets, file) : null;
        if (path == null || !File.Exists(path)) return null;
        return JsonDocument.Parse(File.ReadAllText(path)).RootElement;
    }

    int Setting(string key, int fallback)
    {
        JsonElement? setting = ReadAsset("systemSetting.json");
        JsonElement value;
        return setting != null && setting.Value.TryGetProperty(key, out value) ? value.GetInt32() : fallback;
    }

    void BuyGoods(Player p, BuyGoodsRequest m)
    {
        // The goods of the client's storeConfig (else a small table), paid in diamonds (money):
        // moneyType 1 goods give goldRatio gold per diamond (systemSetting), others room cards.
        JsonElement? store = ReadAsset("storeConfig.json") ?? JsonDocument.Parse(
            "[{\"code\":\"gold_1000\",\"price\":10,\"moneyType\":1,\"openBuy\":true},{\"code\":\"gold_5000\",\"price\":50,\"moneyType\":1,\"openBuy\":true}]").RootElement;
        JsonElement? setting = ReadAsset("systemSetting.json");
        JsonElement ratio;
        int goldRatio = setting != null && setting.Value.TryGetProperty("goldRatio", out ratio) ? ratio.GetInt32() : 100;
        JsonElement goods = store.Value.EnumerateArray().FirstOrDefault(g => g.GetProperty("code").GetString() == m.code && g.GetProperty("openBuy").GetBoolean());
        int count = Math.Max(1, m.count);
        int price = goods.ValueKind == JsonValueKind.Object ? goods.GetProperty("price").GetInt32() * count : int.MaxValue;
        if (p.Money < price)
        {
            p.Send(CommandID.BUY_GOODS_ANSWER, new BuyGoodsAnswer { result = 1 });
            return;
        }
        p.Money -= price;
        SendAttrib(p, AtrribType.MONEY, p.Money);
        if (goods.GetProperty("moneyType").GetInt32() == 1)
        {
            p.Gold += price * goldRatio;
            SendAttrib(p, AtrribType.GOLD, p.Gold);
        }
        else
        {
            p.RoomCard += count;
            SendAttrib(p, AtrribType.ROOMCARD, p.RoomCard);
        }
        p.Send(CommandID.BUY_GOODS_ANSWER, new BuyGoodsAnswer { result = 0 });
    }

    void Gift(Player p, GiftToFriendRequset m)
    {
        Player to;
        players.TryGetValue(m.sendToUid, out to);
        int result = to == null || to == p || to.Bot ? 2 : m.gold <= 0 || p.Gold < m.gold ? 1 : 0;
        if (result == 1) Alert(p, AlertType.GIFT_FRIEND_GOLD_NOT_ENOUGH);
        if (result == 0)
        {
            p.Gold -= m.gold;
            to.Gold += m.gold;
            giftLogs.Add(new GiftToRoleLog
            {
                sendUid = p.Uid, sendRoleName = p.Name, toUid = to.Uid, toRoleName = to.Name,
                currencyType = (int)AtrribType.GOLD, amount = m.gold, time = Now,
            });
            SendAttrib(p, AtrribType.GOLD, p.Gold);
            SendAttrib(to, AtrribType.GOLD, to.Gold);
            Alert(to, AlertType.GIFT_FRIEND_GOLD_TIPS, p.Name, m.gold);
        }
        p.Send(CommandID.GIFT_FIREND_GOLD_ANSWER, new GiftToFriendAnswer { result = result });
    }

    #endregion

    #region friends and teams (answers carry the IM result code: 200 ok, 404 no such user, 802 no right, 803 no such team, 804 not a member, 809 already a member)

    void AgreeFriend(Player p, int uid)
    {
        // The client has no handler for the answer, so none is sent.
        Player other;
        if (!players.TryGetValue(uid, out other) || other == p) return;
        p.Friends.Add(uid);
        other.Friends.Add(p.Uid);
        ImStore.FriendsChanged(p.Uid, uid, true);
    }

    void DeleteFriend(Player p, int uid)
    {
        Player other;
        bool known = p.Friends.Remove(uid) | ImStore.AreFriends(p.Uid, uid);
        if (players.TryGetValue(uid, out other)) other.Friends.Remove(p.Uid);
        if (known) ImStore.FriendsChanged(p.Uid, uid, false);
        p.Send(NimCommandID.DEL_FREINED_ANSWER, new NimDelFriendAnswer { result = known ? 0 : 1, nim_result = known ? (int)ResponseCode.kNIMResSuccess : (int)ResponseCode.kNIMResNotExist });
    }

    void CreateTeam(Player p, string name)
    {
        // The limits of the client's systemSetting: name length and the teams one may own.
        AlertType refusal = string.IsNullOrWhiteSpace(name) || name.Length > Setting("groupNameMaxLength", 10) ? AlertType.GROUP_NAME_NOT_VAILD
            : teams.Values.Any(t => t.Name == name) ? AlertType.GROUP_NAME_IS_EXITS
            : teams.Values.Count(t => t.Owner == p.Uid) >= Setting("maxGroupNum", 5) ? AlertType.HAS_MAX_GROUP : 0;
        if (refusal != 0)
        {
            Alert(p, refusal);
            p.Send(NimCommandID.CREATE_TEAM_ANSWER, new NimCreateTeamAnswer { result = 1, nim_result = 414 });
            return;
        }
        Team team = new Team { Id = (nextTeam++).ToString(), Name = name, Owner = p.Uid };
        team.Members.Add(p.Uid);
        teams[team.Id] = team;
        ImStore.TeamChanged(team, false);
        p.Send(NimCommandID.CREATE_TEAM_ANSWER, new NimCreateTeamAnswer { result = 0, nim_result = (int)ResponseCode.kNIMResSuccess });
    }

    /// <summary>
    /// The team, also one made through the IM SDK (then kept here from now on), or null; its
    /// members as the IM store has them (an invitee joins there by accepting).
    /// </summary>
    Team FindTeam(string gid)
    {
        Team team = null, stored = ImStore.Find(gid);
        if (gid != null && !teams.TryGetValue(gid, out team) && (team = stored) != null) teams[gid] = team;
        if (team != null && stored != null && team != stored)
        {
            team.Members.Clear();
            team.Members.AddRange(stored.Members);
        }
        return team;
    }

    /// <summary>
    /// 0 when p owns the team, else the IM result code.
    /// </summary>
    int OwnerCheck(Player p, string gid, out Team team)
    {
        team = FindTeam(gid);
        if (team == null) return 803;
        return team.Owner == p.Uid ? 0 : 802;
    }

    /// <summary>The answer to NIM_INVITE_TEAM_REQUEST; also for set-up (an invite by an offline owner).</summary>
    public void InviteTeam(Player p, string gid, List<int> uids)
    {
        Team team;
        int code = OwnerCheck(p, gid, out team);
        if (code == 0 && uids.Any(u => !players.ContainsKey(u) && !ImStore.Known(u))) code = (int)ResponseCode.kNIMResNotExist;
        if (code == 0 && uids.All(u => team.Members.Contains(u))) code = 809;
        if (code == 0) ImStore.Invite(team, p.Uid, uids.Where(u => !team.Members.Contains(u)));
        p.Send(NimCommandID.INVITE_TEAM_ANSWER, new NimInviteTeamAnswer { result = code == 0 ? 0 : 1, nim_result = code == 0 ? (int)ResponseCode.kNIMResSuccess : code });
    }

    void KickTeam(Player p, string gid, int uid)
    {
        Team team;
        int code = OwnerCheck(p, gid, out team);
        if (code == 0 && (uid == p.Uid || !team.Members.Contains(uid))) code = 804;
        if (code == 0)
        {
            team.Members.Remove(uid);
            ImStore.TeamChanged(team, false, true);
        }
        p.Send(NimCommandID.KICK_MEMEBER_ANSWER, new NimKickMemeberAnswer { result = code == 0 ? 0 : 1, nim_result = code == 0 ? (int)ResponseCode.kNIMResSuccess : code });
    }

    void LeaveTeam(Player p, string gid)
    {
        // The client has no handler for the answer, so none is sent.
        Team team = FindTeam(gid);
        if (team == null || !team.Members.Remove(p.Uid)) return;
        bool removed = team.Members.Count == 0;
        if (removed) teams.Remove(team.Id);
        else if (team.Owner == p.Uid) team.Owner = team.Members[0];
        ImStore.TeamChanged(team, removed);
    }

    #endregion
}
