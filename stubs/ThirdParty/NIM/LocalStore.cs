// Stand-in of the NetEase IM cloud for the NIM SDK stand-in: the IM state kept in one JSON file,
// <folder>/nim_store.json, shared by every process on the machine (game clients and the game-server stand-in).
// The folder is $NIM_STORE_DIR when set, else the app-data folder given to ClientAPI.Init, else
// <temp>/NimUnity. Each change runs under a lock file (<folder>/nim_store.lock): load, change, save.
// Changes that concern an account are also queued in that account's inbox; a logged-in client polls its inbox
// and raises the SDK events (message received, system message, friend change, team event, session change).
//
// Use from a server: LocalStore.Change(s => s.SetUser(...)), s.AddFriend(a, b), s.RemoveFriend(a, b),
// s.CreateTeam(owner, name), s.InviteToTeam(tid, inviter, ids, postscript), s.AddTeamMember(tid, id, null),
// s.RemoveTeamMember(tid, id, kicked, null), s.AddMessage(msg); LocalStore.Load() to read.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.Json;
using System.Threading;
using NIM.Friend;
using NIM.Messagelog;
using NIM.Session;
using NIM.SysMessage;
using NIM.Team;
using NIM.User;

namespace NIM
{
    /// <summary>A change queued for one account, raised as an SDK event by its client.</summary>
    public class Notice
    {
        public NIMIMMessage Message;
        public NIMSysMessageContent SysMessage;
        public NIMTeamEventData TeamEvent;
        public SessionInfo Session;
        public FriendNotice Friend;
    }

    public class FriendNotice
    {
        public NIMFriendChangeType Type;
        public string AccountId;
        public NIMVerifyType VerifyType;
    }

    public class LocalStore
    {
        public Dictionary<string, UserNameCard> Users = new Dictionary<string, UserNameCard>();
        public Dictionary<string, string> Tokens = new Dictionary<string, string>();
        public Dictionary<string, List<string>> Friends = new Dictionary<string, List<string>>();
        public Dictionary<string, NIMTeamInfo> Teams = new Dictionary<string, NIMTeamInfo>();
        public Dictionary<string, List<string>> TeamMembers = new Dictionary<string, List<string>>();
        public Dictionary<string, List<NIMIMMessage>> Messages = new Dictionary<string, List<NIMIMMessage>>();        // by owner
        public Dictionary<string, List<SessionInfo>> Sessions = new Dictionary<string, List<SessionInfo>>();         // by owner
        public Dictionary<string, List<NIMSysMessageContent>> SysMessages = new Dictionary<string, List<NIMSysMessageContent>>(); // by receiver
        public Dictionary<string, List<Notice>> Inbox = new Dictionary<string, List<Notice>>();
        public long NextId = 1;

        #region file
        static readonly JsonSerializerOptions options = new JsonSerializerOptions { IncludeFields = true };
        static readonly object gate = new object();
        static string folder;

        /// <summary>The store folder; see the top of this file for how it is chosen.</summary>
        public static string Folder
        {
            get
            {
                string env = Environment.GetEnvironmentVariable("NIM_STORE_DIR");
                if (!string.IsNullOrEmpty(env)) return env;
                return string.IsNullOrEmpty(folder) ? Path.Combine(Path.GetTempPath(), "NimUnity") : folder;
            }
            set { folder = value; }
        }

        /// <summary>Loads the store, applies the change and saves it, all under the store lock.</summary>
        public static T Change<T>(Func<LocalStore, T> change)
        {
            lock (gate)
            {
                Directory.CreateDirectory(Folder);
                using (OpenLock())
                {
                    LocalStore store = Read();
                    T result = change(store);
                    File.WriteAllText(Path.Combine(Folder, "nim_store.json"), JsonSerializer.Serialize(store, options));
                    return result;
                }
            }
        }

        public static void Change(Action<LocalStore> change)
        {
            Change(s => { change(s); return 0; });
        }

        public static LocalStore Load()
        {
            lock (gate)
            {
                Directory.CreateDirectory(Folder);
                using (OpenLock()) return Read();
            }
        }

        static LocalStore Read()
        {
            string file = Path.Combine(Folder, "nim_store.json");
            return File.Exists(file) ? JsonSerializer.Deserialize<LocalStore>(File.ReadAllText(file), options) : new LocalStore();
        }

        static FileStream OpenLock()
        {
            string file = Path.Combine(Folder, "nim_store.lock");
            for (int tries = 0; ; tries++)
            {
                try { return new FileStream(file, FileMode.OpenOrCreate, FileAccess.ReadWrite, FileShare.None); }
                catch (IOException) when (tries < 500) { Thread.Sleep(10); }
            }
        }
        #endregion

        static List<V> Get<V>(Dictionary<string, List<V>> map, string key)
        {
            List<V> list;
            if (!map.TryGetValue(key, out list)) map[key] = list = new List<V>();
            return list;
        }

        static long Now() { return NimUtility.DateTimeConvert.ToTimetag(DateTime.Now); }

        public void Notify(string accid, Notice notice) { Get(Inbox, accid).Add(notice); }

        /// <summary>Adds or updates an account with its name card and login token.</summary>
        public void SetUser(string accid, string nickName, string iconUrl, string token)
        {
            Users[accid] = new UserNameCard { AccountId = accid, NickName = nickName, IconUrl = iconUrl };
            if (token != null) Tokens[accid] = token;
        }

        public bool AreFriends(string a, string b) { return Get(Friends, a).Contains(b); }

        /// <summary>Makes a and b friends; b gets a system message that a agreed, both get a friend change.</summary>
        public void AddFriend(string a, string b)
        {
            if (a == b || AreFriends(a, b)) return;
            Get(Friends, a).Add(b);
            Get(Friends, b).Add(a);
            AddSysMessage(b, NIMSysMsgType.kNIMSysMsgTypeFriendAdd, a, b, string.Empty);
            Notify(a, new Notice { Friend = new FriendNotice { Type = NIMFriendChangeType.kNIMFriendChangeTypeRequest, AccountId = b, VerifyType = NIMVerifyType.kNIMVerifyTypeAgree } });
            Notify(b, new Notice { Friend = new FriendNotice { Type = NIMFriendChangeType.kNIMFriendChangeTypeRequest, AccountId = a, VerifyType = NIMVerifyType.kNIMVerifyTypeAgree } });
        }

        /// <summary>Ends the friendship of a and b; b gets a system message, both get a friend change.</summary>
        public void RemoveFriend(string a, string b)
        {
            if (!AreFriends(a, b)) return;
            Get(Friends, a).Remove(b);
            Get(Friends, b).Remove(a);
            AddSysMessage(b, NIMSysMsgType.kNIMSysMsgTypeFriendDel, a, b, string.Empty);
            Notify(a, new Notice { Friend = new FriendNotice { Type = NIMFriendChangeType.kNIMFriendChangeTypeDel, AccountId = b } });
            Notify(b, new Notice { Friend = new FriendNotice { Type = NIMFriendChangeType.kNIMFriendChangeTypeDel, AccountId = a } });
        }

        public NIMSysMessageContent AddSysMessage(string owner, NIMSysMsgType type, string senderId, string receiverId, string message)
        {
            var content = new NIMSysMessageContent
            {
                Id = NextId++, MsgType = type, SenderId = senderId, ReceiverId = receiverId,
                Message = message, Status = NIMSysMsgStatus.kNIMSysMsgStatusNone, Timetag = Now(),
            };
            Get(SysMessages, owner).Add(content);
            Notify(owner, new Notice { SysMessage = content });
            return content;
        }

        /// <summary>Creates a team owned by ownerId, who is its first member. Team ids are long numbers, as the cloud gives them.</summary>
        public NIMTeamInfo CreateTeam(string ownerId, string name)
        {
            var info = new NIMTeamInfo { TeamId = (1000000000 + NextId++).ToString(), Name = name, OwnerId = ownerId, TeamType = NIMTeamType.kNIMTeamTypeAdvanced };
            Teams[info.TeamId] = info;
            Get(TeamMembers, info.TeamId).Add(ownerId);
            return info;
        }

        /// <summary>Sends each account a team-invite system message (ReceiverId = team id, SenderId = inviter).</summary>
        public void InviteToTeam(string tid, string inviterId, string[] ids, string postscript)
        {
            foreach (string id in ids)
                if (!Get(TeamMembers, tid).Contains(id))
                    AddSysMessage(id, NIMSysMsgType.kNIMSysMsgTypeTeamInvite, inviterId, tid, postscript);
        }

        /// <summary>Adds a member; every member but <paramref name="except"/> gets the team event, the team a chat line.</summary>
        public bool AddTeamMember(string tid, string accid, string except)
        {
            if (!Teams.ContainsKey(tid) || Get(TeamMembers, tid).Contains(accid)) return false;
            Get(TeamMembers, tid).Add(accid);
            TeamChanged(tid, accid, NIMNotificationType.kNIMNotificationIdTeamInviteAccept, Get(TeamMembers, tid), except);
            return true;
        }

        /// <summary>Removes a member who left or was kicked; the removed one hears of it too.</summary>
        public bool RemoveTeamMember(string tid, string accid, bool kicked, string except)
        {
            if (!Get(TeamMembers, tid).Contains(accid)) return false;
            var told = new List<string>(Get(TeamMembers, tid));
            Get(TeamMembers, tid).Remove(accid);
            TeamChanged(tid, accid, kicked ? NIMNotificationType.kNIMNotificationIdTeamKick : NIMNotificationType.kNIMNotificationIdTeamLeave, told, except);
            return true;
        }

        public NIMTeamEventData TeamEvent(string tid, string accid, NIMNotificationType type)
        {
            return new NIMTeamEventData
            {
                NotificationId = type,
                TeamEvent = new NIMTeamEvent { ResponseCode = ResponseCode.kNIMResSuccess, TeamId = tid, IdCollection = new[] { accid } },
            };
        }

        void TeamChanged(string tid, string accid, NIMNotificationType type, List<string> told, string except)
        {
            foreach (string member in told)
                if (member != except) Notify(member, new Notice { TeamEvent = TeamEvent(tid, accid, type) });
            AddMessage(new NIMTeamNotificationMessage
            {
                SessionType = NIMSessionType.kNIMSessionTypeTeam, SenderID = accid, ReceiverID = tid,
                TimeStamp = Now(), ClientMsgID = Guid.NewGuid().ToString(), NotifyMsgData = TeamEvent(tid, accid, type),
            }, told);
        }

        /// <summary>
        /// Delivers a message: a copy goes into the log and recent session of the sender and of each receiver (the
        /// other account, or the team's members), and each receiver is notified. False when the sender may not
        /// send there.
        /// </summary>
        public bool AddMessage(NIMIMMessage msg, List<string> owners = null)
        {
            bool team = msg.SessionType == NIMSessionType.kNIMSessionTypeTeam;
            if (owners == null)
            {
                if (team && !Get(TeamMembers, msg.ReceiverID).Contains(msg.SenderID)) return false;
                owners = team ? Get(TeamMembers, msg.ReceiverID) : new List<string> { msg.SenderID, msg.ReceiverID };
            }
            UserNameCard card;
            if (string.IsNullOrEmpty(msg.SenderNickname) && Users.TryGetValue(msg.SenderID, out card)) msg.SenderNickname = card.NickName;
            string text = JsonSerializer.Serialize(msg, options);
            foreach (string owner in owners.Distinct().ToList())
            {
                bool mine = owner == msg.SenderID;
                NIMIMMessage copy = JsonSerializer.Deserialize<NIMIMMessage>(text, options);
                copy.MsgLogStatus = mine ? NIMMsgLogStatus.kNIMMsgLogStatusSent : NIMMsgLogStatus.kNIMMsgLogStatusUnread;
                if (!mine) copy.LocalFilePath = null;
                Get(Messages, owner).Add(copy);

                string sid = team || mine ? msg.ReceiverID : msg.SenderID;
                SessionInfo session = Get(Sessions, owner).Find(s => s.Id == sid && s.SessionType == msg.SessionType);
                if (session == null) Get(Sessions, owner).Add(session = new SessionInfo { Id = sid, SessionType = msg.SessionType });
                session.MsgType = msg.MessageType;
                session.Content = msg is NIMTextMessage ? ((NIMTextMessage)msg).TextContent : string.Empty;
                session.Timetag = msg.TimeStamp;
                if (!mine && msg.NeedCounting) session.UnreadCount++;
                if (!mine)
                {
                    Notify(owner, new Notice { Message = copy });
                    Notify(owner, new Notice { Session = session });
                }
            }
            return true;
        }
    }
}
