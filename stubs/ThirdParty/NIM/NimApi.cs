// Stand-in of the NetEase IM (NIM) SDK for Unity: the API classes the game calls (ClientAPI, TalkAPI,
// FriendAPI, UserAPI, TeamAPI, SessionAPI, MessagelogAPI, SysMsgAPI, NosAPI, DataSyncAPI). Each call is answered
// from the local store (LocalStore.cs) for the logged-in account; query callbacks run synchronously on the
// caller's thread. While logged in, a background timer polls the account's inbox in the store and raises the
// SDK events (received messages, system messages, friend changes, team events, session changes) on that
// thread, as the real SDK raises them on its own thread.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using NIM.DataSync;
using NIM.Friend;
using NIM.Messagelog;
using NIM.Nos;
using NIM.Session;
using NIM.SysMessage;
using NIM.SysMessage.Delegate;
using NIM.Team;
using NIM.User;

namespace NIM
{
    public static class ClientAPI
    {
        public delegate void LoginResultDelegate(NIMLoginResult result);

        public static bool SdkInitialized { get; private set; }

        /// <summary>The logged-in account, null when logged out.</summary>
        internal static string Account;

        static Timer poll;
        static int polling;

        /// <summary>appDataDir is where the store lives unless NIM_STORE_DIR is set.</summary>
        public static bool Init(string appDataDir, string appInstallDir = "", object config = null)
        {
            if (!string.IsNullOrEmpty(appDataDir)) LocalStore.Folder = appDataDir;
            Directory.CreateDirectory(LocalStore.Folder);
            SdkInitialized = true;
            return true;
        }

        /// <summary>
        /// Logs in with the account's token. An account the store does not know yet is registered with this
        /// token (name card: its id as nickname). What was queued while offline is already in the logs, so the
        /// inbox starts empty.
        /// </summary>
        public static void Login(string appKey, string account, string token, LoginResultDelegate cb)
        {
            // The app key is ignored in this stub, and an account it has never seen is registered
            // on the spot with the given token. The NIM service checks the app key and answers a
            // wrong or unknown account with an account-or-password error.
            ResponseCode code = string.IsNullOrEmpty(account) ? ResponseCode.kNIMResUidPassError : LocalStore.Change(s =>
            {
                string known;
                if (s.Tokens.TryGetValue(account, out known) && known != token) return ResponseCode.kNIMResUidPassError;
                if (!s.Users.ContainsKey(account)) s.SetUser(account, account, string.Empty, token);
                else s.Tokens[account] = token;
                s.Inbox.Remove(account);
                return ResponseCode.kNIMResSuccess;
            });
            if (code == ResponseCode.kNIMResSuccess)
            {
                StopPolling();
                Account = account;
                poll = new Timer(_ => Poll(), null, 500, 200);
            }
            // The stub calls the login callback once, with the login step only. The SDK calls it
            // for each step of logging in: connecting, linking, then the login itself.
            cb(new NIMLoginResult { LoginStep = NIMLoginStep.kNIMLoginStepLogin, Code = code });
            if (code == ResponseCode.kNIMResSuccess) DataSyncAPI.Completed();
        }

        public static void Logout(NIMLogoutType type, Action<NIMLogoutResult> cb)
        {
            StopPolling();
            Account = null;
            if (cb != null) cb(new NIMLogoutResult { Code = ResponseCode.kNIMResSuccess });
        }

        public static void Cleanup()
        {
            StopPolling();
            Account = null;
            SdkInitialized = false;
        }

        // The store is local: the link never drops and no other login kicks this one, so these never fire.
        public static void RegKickoutCb(Action<NIMKickoutResult> cb) { }
        public static void RegDisconnectedCb(Action cb) { }
        public static void RegAutoReloginCb(LoginResultDelegate cb, string jsonExtension = null) { }

        static void StopPolling()
        {
            if (poll != null) poll.Dispose();
            poll = null;
        }

        static void Poll()
        {
            if (Interlocked.Exchange(ref polling, 1) == 1) return;
            try
            {
                string me = Account;
                if (me == null || !LocalStore.Load().Inbox.ContainsKey(me)) return;
                List<Notice> notices = LocalStore.Change(s =>
                {
                    List<Notice> list;
                    if (s.Inbox.TryGetValue(me, out list)) s.Inbox.Remove(me);
                    return list;
                });
                if (notices == null) return;
                foreach (Notice n in notices)
                {
                    if (Account != me) return;
                    if (n.Message != null) TalkAPI.Received(n.Message);
                    if (n.SysMessage != null) SysMsgAPI.Received(n.SysMessage);
                    if (n.TeamEvent != null) TeamAPI.Changed(n.TeamEvent);
                    if (n.Session != null) SessionAPI.Changed(n.Session);
                    if (n.Friend != null) FriendAPI.Changed(n.Friend);
                }
            }
            catch (Exception e)
            {
                UnityEngine.Debug.LogException(e);
            }
            finally
            {
                polling = 0;
            }
        }
    }

    public static class TalkAPI
    {
        public static event EventHandler<MessageArcEventArgs> OnSendMessageCompleted;
        public static event EventHandler<NIMReceiveMessageEventArgs> OnReceiveMessageHandler;

        /// <summary>Messages are delivered one by one through OnReceiveMessageHandler, never in batches.</summary>
        public static void RegReceiveBatchMessagesCb(ReceiveBatchMesaagesDelegate cb) { }

        /// <summary>
        /// Sends as the logged-in account. An audio file is uploaded first: copied into the store's "nos"
        /// folder, whose path becomes the attachment's RemoteUrl.
        /// </summary>
        public static void SendMessage(NIMIMMessage msg, ReportUploadProgressDelegate progress)
        {
            string me = ClientAPI.Account;
            bool sent = false;
            if (me != null)
            {
                msg.SenderID = me;
                var audio = msg as NIMAudioMessage;
                if (audio != null && audio.AudioAttachment != null && File.Exists(msg.LocalFilePath))
                {
                    string nos = Path.Combine(LocalStore.Folder, "nos");
                    Directory.CreateDirectory(nos);
                    string remote = Path.Combine(nos, Guid.NewGuid().ToString("N") + Path.GetExtension(msg.LocalFilePath));
                    File.Copy(msg.LocalFilePath, remote);
                    audio.AudioAttachment.RemoteUrl = remote;
                    long size = new FileInfo(remote).Length;
                    if (progress != null) progress(size, size, null);
                }
                sent = LocalStore.Change(s => s.AddMessage(msg));
            }
            var handler = OnSendMessageCompleted;
            if (handler != null)
                handler(null, new MessageArcEventArgs
                {
                    ArcInfo = new MessageAck { Response = sent ? ResponseCode.kNIMResSuccess : ResponseCode.kNIMResForbidden, MsgId = msg.ClientMsgID, TalkId = msg.ReceiverID },
                });
        }

        internal static void Received(NIMIMMessage msg)
        {
            var handler = OnReceiveMessageHandler;
            if (handler != null) handler(null, new NIMReceiveMessageEventArgs { Message = new NIMReceivedMessage { MessageContent = msg } });
        }
    }
}

namespace NIM.User
{
    public static class UserAPI
    {
        /// <summary>The name cards of the given accounts that exist; unknown ids are left out.</summary>
        public static void GetUserNameCard(List<string> accountIds, Action<UserNameCard[]> cb)
        {
            LocalStore store = LocalStore.Load();
            cb(accountIds.Where(id => id != null && store.Users.ContainsKey(id)).Select(id => store.Users[id]).ToArray());
        }

        public static void QueryUserNameCardOnline(List<string> accountIds, Action<UserNameCard[]> cb)
        {
            GetUserNameCard(accountIds, cb);
        }
    }
}

namespace NIM.Friend
{
    public static class FriendAPI
    {
        public static event EventHandler<NIMFriendProfileChangedArgs> FriendProfileChangedHandler;

        /// <summary>Friend changes are raised from the client's inbox poll; nothing more to set up.</summary>
        public static void RegisterCallbacks() { }

        /// <summary>The friends of the logged-in account; null when there is none (or no one is logged in).</summary>
        public static void GetFriendsList(Action<NIMFriends> cb)
        {
            string me = ClientAPI.Account;
            List<string> ids = null;
            if (me != null) LocalStore.Load().Friends.TryGetValue(me, out ids);
            cb(ids == null || ids.Count == 0 ? null : new NIMFriends { ProfileList = ids.Select(id => new NIMFriendProfile { AccountId = id }).ToArray() });
        }

        public static void GetFriendProfile(string accountId, Action<string, NIMFriendProfile> cb)
        {
            cb(accountId, IsActiveFriend(accountId) ? new NIMFriendProfile { AccountId = accountId } : null);
        }

        public static bool IsActiveFriend(string accountId)
        {
            string me = ClientAPI.Account;
            return me != null && LocalStore.Load().AreFriends(me, accountId);
        }

        /// <summary>
        /// Ask sends the account a friend-add system message carrying msg; Agree or Add make the two friends;
        /// Reject only answers.
        /// </summary>
        public static void ProcessFriendRequest(string accountId, NIMVerifyType verifyType, string msg, Action<int, string, IntPtr> cb)
        {
            string me = ClientAPI.Account;
            ResponseCode code = me == null ? ResponseCode.kNIMResForbidden : LocalStore.Change(s =>
            {
                if (accountId == null || !s.Users.ContainsKey(accountId)) return ResponseCode.kNIMResNotExist;
                if (verifyType == NIMVerifyType.kNIMVerifyTypeAsk)
                    s.AddSysMessage(accountId, NIMSysMsgType.kNIMSysMsgTypeFriendAdd, me, accountId, msg);
                else if (verifyType != NIMVerifyType.kNIMVerifyTypeReject)
                    s.AddFriend(me, accountId);
                return ResponseCode.kNIMResSuccess;
            });
            if (cb != null) cb((int)code, string.Empty, IntPtr.Zero);
        }

        public static void DeleteFriend(string accountId, Action<int, string, IntPtr> cb)
        {
            string me = ClientAPI.Account;
            ResponseCode code = me == null ? ResponseCode.kNIMResForbidden : LocalStore.Change(s =>
            {
                if (!s.AreFriends(me, accountId)) return ResponseCode.kNIMResNotExist;
                s.RemoveFriend(me, accountId);
                return ResponseCode.kNIMResSuccess;
            });
            if (cb != null) cb((int)code, string.Empty, IntPtr.Zero);
        }

        internal static void Changed(FriendNotice n)
        {
            NIMFriendChangedInfo info = n.Type == NIMFriendChangeType.kNIMFriendChangeTypeDel
                ? (NIMFriendChangedInfo)new FriendDeletedInfo { AccountId = n.AccountId }
                : new FriendRequestInfo { AccountId = n.AccountId, VerifyType = n.VerifyType };
            var handler = FriendProfileChangedHandler;
            if (handler != null) handler(null, new NIMFriendProfileChangedArgs { ChangedInfo = info });
        }
    }
}

namespace NIM.Team
{
    public static class TeamAPI
    {
        public static event EventHandler<NIMTeamEventArgs> TeamEventNotificationHandler;

        /// <summary>Runs a team change for the logged-in account and answers with its event.</summary>
        static void Run(TeamChangedNotificationDelegate cb, Func<LocalStore, string, NIMTeamEventData> change)
        {
            string me = ClientAPI.Account;
            NIMTeamEventData data = me == null ? null : LocalStore.Change(s => change(s, me));
            if (cb != null) cb(data);
        }

        static NIMTeamEventData Answer(LocalStore s, string tid, string[] ids, NIMNotificationType type, bool ok)
        {
            NIMTeamEventData data = s.TeamEvent(tid, null, type);
            data.TeamEvent.IdCollection = ids;
            if (!ok) data.TeamEvent.ResponseCode = ResponseCode.kNIMResForbidden;
            return data;
        }

        static bool IsMember(LocalStore s, string tid, string id)
        {
            List<string> members;
            return tid != null && s.TeamMembers.TryGetValue(tid, out members) && members.Contains(id);
        }

        /// <summary>Creates the team with the caller as owner and invites the given accounts.</summary>
        public static void CreateTeam(NIMTeamInfo info, string[] idList, string postscript, TeamChangedNotificationDelegate cb)
        {
            Run(cb, (s, me) =>
            {
                NIMTeamInfo team = s.CreateTeam(me, info.Name);
                team.Announcement = info.Announcement;
                team.Introduce = info.Introduce;
                team.TeamType = info.TeamType;
                s.InviteToTeam(team.TeamId, me, idList, postscript);
                return Answer(s, team.TeamId, new[] { me }, NIMNotificationType.kNIMNotificationIdLocalCreateTeam, true);
            });
        }

        public static void Invite(string tid, string[] idList, string postscript, TeamChangedNotificationDelegate cb)
        {
            Run(cb, (s, me) =>
            {
                bool ok = IsMember(s, tid, me);
                if (ok) s.InviteToTeam(tid, me, idList, postscript);
                return Answer(s, tid, idList, NIMNotificationType.kNIMNotificationIdTeamInvite, ok);
            });
        }

        public static void AcceptTeamInvitation(string tid, string invitor, TeamChangedNotificationDelegate cb)
        {
            Run(cb, (s, me) => Answer(s, tid, new[] { me }, NIMNotificationType.kNIMNotificationIdTeamInviteAccept, s.AddTeamMember(tid, me, me)));
        }

        /// <summary>The inviter gets a team-invite-reject system message carrying the reason.</summary>
        public static void RejectTeamInvitation(string tid, string invitor, string reason, TeamChangedNotificationDelegate cb)
        {
            Run(cb, (s, me) =>
            {
                s.AddSysMessage(invitor, NIMSysMsgType.kNIMSysMsgTypeTeamInviteReject, me, tid, reason);
                return Answer(s, tid, new[] { me }, NIMNotificationType.kNIMNotificationIdLocalRejectInvite, true);
            });
        }

        public static void LeaveTeam(string tid, TeamChangedNotificationDelegate cb)
        {
            Run(cb, (s, me) => Answer(s, tid, new[] { me }, NIMNotificationType.kNIMNotificationIdTeamLeave, s.RemoveTeamMember(tid, me, false, me)));
        }

        /// <summary>Only the owner may remove members.</summary>
        public static void KickMemberOutFromTeam(string tid, string[] idList, TeamChangedNotificationDelegate cb)
        {
            Run(cb, (s, me) =>
            {
                NIMTeamInfo team;
                bool ok = s.Teams.TryGetValue(tid, out team) && team.OwnerId == me;
                if (ok) foreach (string id in idList) s.RemoveTeamMember(tid, id, true, me);
                return Answer(s, tid, idList, NIMNotificationType.kNIMNotificationIdTeamKick, ok);
            });
        }

        public static void QueryMyValidTeamsInfo(QueryMyTeamsInfoResultDelegate cb)
        {
            string me = ClientAPI.Account;
            LocalStore s = LocalStore.Load();
            cb(s.Teams.Values.Where(t => IsMember(s, t.TeamId, me)).ToArray());
        }

        public static void QueryTeamMembersInfo(string tid, QueryTeamMembersInfoResultDelegate cb)
        {
            List<string> ids;
            LocalStore.Load().TeamMembers.TryGetValue(tid, out ids);
            NIMTeamMemberInfo[] members = (ids ?? new List<string>()).Select(id => new NIMTeamMemberInfo { TeamId = tid, AccountId = id }).ToArray();
            cb(tid, members.Length, false, members);
        }

        /// <summary>The team with this id, or null when there is none.</summary>
        public static NIMTeamInfo QueryCachedTeamInfo(string tid)
        {
            NIMTeamInfo team;
            return tid != null && LocalStore.Load().Teams.TryGetValue(tid, out team) ? team : null;
        }

        internal static void Changed(NIMTeamEventData data)
        {
            var handler = TeamEventNotificationHandler;
            if (handler != null) handler(null, new NIMTeamEventArgs { Data = data });
        }
    }
}

namespace NIM.Session
{
    public static class SessionAPI
    {
        public static event EventHandler<SessionChangedEventArgs> RecentSessionChangedHandler;

        static List<SessionInfo> Mine(LocalStore s)
        {
            List<SessionInfo> list;
            string me = ClientAPI.Account;
            return me != null && s.Sessions.TryGetValue(me, out list) ? list : new List<SessionInfo>();
        }

        /// <summary>The logged-in account's sessions, latest first.</summary>
        public static void QueryAllRecentSession(QueryRecentHandler cb)
        {
            List<SessionInfo> list = Mine(LocalStore.Load()).OrderByDescending(x => x.Timetag).ToList();
            cb(list.Sum(x => x.UnreadCount), new SesssionInfoList { Count = list.Count, SessionList = list });
        }

        public static void SetUnreadCountZero(NIMSessionType type, string id, SessionChangeHandler cb)
        {
            SessionInfo session = null;
            int total = LocalStore.Change(s =>
            {
                session = Mine(s).Find(x => x.Id == id && x.SessionType == type);
                if (session != null) session.UnreadCount = 0;
                return Mine(s).Sum(x => x.UnreadCount);
            });
            if (cb != null) cb(session != null ? (int)ResponseCode.kNIMResSuccess : (int)ResponseCode.kNIMResNotExist, session, total);
        }

        internal static void Changed(SessionInfo info)
        {
            var handler = RecentSessionChangedHandler;
            if (handler == null) return;
            int total = Mine(LocalStore.Load()).Sum(x => x.UnreadCount);
            handler(null, new SessionChangedEventArgs { ResCode = ResponseCode.kNIMResSuccess, Info = info, TotalUnreadCount = total });
        }
    }
}

namespace NIM.Messagelog
{
    public static class MessagelogAPI
    {
        static IEnumerable<NIMIMMessage> Session(LocalStore s, string id, NIMSessionType type)
        {
            List<NIMIMMessage> log;
            string me = ClientAPI.Account;
            if (me == null || !s.Messages.TryGetValue(me, out log)) return new NIMIMMessage[0];
            return log.Where(m => m.SessionType == type && (type == NIMSessionType.kNIMSessionTypeTeam
                ? m.ReceiverID == id
                : (m.SenderID == id && m.ReceiverID == me) || (m.SenderID == me && m.ReceiverID == id)));
        }

        /// <summary>Up to limit messages of the session older than timetag (0: the latest), newest first.</summary>
        public static void QueryMsglogLocally(string accountId, NIMSessionType sType, int limit, long timetag, QueryMsglogResultDelegate cb)
        {
            NIMIMMessage[] found = Session(LocalStore.Load(), accountId, sType)
                .Where(m => timetag <= 0 || m.TimeStamp < timetag)
                .OrderByDescending(m => m.TimeStamp).Take(limit).ToArray();
            cb(ResponseCode.kNIMResSuccess, accountId, sType, new MsglogQueryResult { Count = found.Length, MsglogCollection = found });
        }

        public static void MarkMessagesStatusRead(string accountId, NIMSessionType sType, OperateMsglogResultDelegate cb)
        {
            LocalStore.Change(s =>
            {
                foreach (NIMIMMessage m in Session(s, accountId, sType))
                    if (m.MsgLogStatus == NIMMsgLogStatus.kNIMMsgLogStatusUnread) m.MsgLogStatus = NIMMsgLogStatus.kNIMMsgLogStatusRead;
            });
            if (cb != null) cb(ResponseCode.kNIMResSuccess, accountId, sType);
        }

        /// <summary>Marks the received message as read in the logged-in account's log.</summary>
        public static void SendReceipt(NIMIMMessage msg, Action<ResponseCode, string> cb, object userData)
        {
            string me = ClientAPI.Account;
            bool found = me != null && LocalStore.Change(s =>
            {
                List<NIMIMMessage> log;
                NIMIMMessage m = s.Messages.TryGetValue(me, out log) ? log.Find(x => x.ClientMsgID == msg.ClientMsgID) : null;
                if (m != null && m.MsgLogStatus == NIMMsgLogStatus.kNIMMsgLogStatusUnread) m.MsgLogStatus = NIMMsgLogStatus.kNIMMsgLogStatusRead;
                return m != null;
            });
            if (cb != null) cb(found ? ResponseCode.kNIMResSuccess : ResponseCode.kNIMResNotExist, msg.ClientMsgID);
        }
    }
}

namespace NIM.SysMessage
{
    public static class SysMsgAPI
    {
        public static event EventHandler<NIMSysMsgEventArgs> ReceiveSysMsgHandler;

        static List<NIMSysMessageContent> Mine(LocalStore s)
        {
            List<NIMSysMessageContent> list;
            string me = ClientAPI.Account;
            return me != null && s.SysMessages.TryGetValue(me, out list) ? list : new List<NIMSysMessageContent>();
        }

        static int Unread(LocalStore s)
        {
            return Mine(s).Count(m => m.Status == NIMSysMsgStatus.kNIMSysMsgStatusNone);
        }

        /// <summary>Up to limit system messages older than lastTime (0: the latest), newest first.</summary>
        public static void QueryMessage(int limit, long lastTime, QuerySysMsgResult cb)
        {
            LocalStore s = LocalStore.Load();
            List<NIMSysMessageContent> list = Mine(s)
                .Where(m => m.Status != NIMSysMsgStatus.kNIMSysMsgStatusDeleted && (lastTime <= 0 || m.Timetag < lastTime))
                .OrderByDescending(m => m.Timetag).ThenByDescending(m => m.Id).Take(limit).ToList();
            cb(new NIMSysMsgQueryResult { Count = list.Count, UnreadCount = Unread(s), MsgCollection = list });
        }

        public static void QueryUnreadCount(CommomOperateResult cb)
        {
            cb(ResponseCode.kNIMResSuccess, Unread(LocalStore.Load()));
        }

        public static void SetMsgStatus(long msgId, NIMSysMsgStatus status, OperateSysMsgExternDelegate cb)
        {
            bool found = false;
            int unread = LocalStore.Change(s =>
            {
                NIMSysMessageContent m = Mine(s).Find(x => x.Id == msgId);
                found = m != null;
                if (found) m.Status = status;
                return Unread(s);
            });
            if (cb != null) cb(found ? (int)ResponseCode.kNIMResSuccess : (int)ResponseCode.kNIMResNotExist, msgId, unread, string.Empty, IntPtr.Zero);
        }

        internal static void Received(NIMSysMessageContent content)
        {
            var handler = ReceiveSysMsgHandler;
            if (handler != null) handler(null, new NIMSysMsgEventArgs { Message = new NIMSysMessage { Content = content } });
        }
    }
}

namespace NIM.Nos
{
    public static class NosAPI
    {
        static DownloadResultDelegate downloadCb;

        public static void RegDownloadCb(DownloadResultDelegate cb) { downloadCb = cb; }

        /// <summary>Fetches an uploaded file (its RemoteUrl is a path in the store's "nos" folder) into "download/&lt;account&gt;".</summary>
        public static void Download(string nosUrl, DownloadResultDelegate cb, ProgressResultDelegate progress, object userData)
        {
            int code = (int)ResponseCode.kNIMResNotExist;
            string local = null;
            if (!string.IsNullOrEmpty(nosUrl) && File.Exists(nosUrl))
            {
                string dir = Path.Combine(LocalStore.Folder, "download", ClientAPI.Account ?? "anonymous");
                Directory.CreateDirectory(dir);
                local = Path.Combine(dir, Path.GetFileName(nosUrl));
                File.Copy(nosUrl, local, true);
                long size = new FileInfo(local).Length;
                if (progress != null) progress(new ProgressData { CurrentSize = size, TotalSize = size });
                code = (int)ResponseCode.kNIMResSuccess;
            }
            string resId = local == null ? null : Path.GetFileName(local);
            if (cb != null) cb(code, local, nosUrl, resId);
            if (downloadCb != null) downloadCb(code, local, nosUrl, resId);
        }
    }
}

namespace NIM.DataSync
{
    public static class DataSyncAPI
    {
        static DataSyncDelegate completeCb;

        public static void RegCompleteCb(DataSyncDelegate cb) { completeCb = cb; }

        /// <summary>At login the account's data is already in the store, so its sync is complete at once.</summary>
        internal static void Completed()
        {
            if (completeCb != null) completeCb(NIMDataSyncType.kNIMDataSyncTypeTeamInfo, NIMDataSyncStatus.kNIMDataSyncStatusComplete, string.Empty);
        }
    }
}
