// Stand-in of the NetEase IM (NIM) SDK for Unity: its data types, enums, event arguments and callback
// delegates, as the game reads them. The work is done by the API classes in NimApi.cs over the local store
// in LocalStore.cs (there is no IM cloud here).
using System;
using System.Collections.Generic;
using System.Text.Json.Serialization;
using NIM.Messagelog;
using NIM.Session;
using NIM.Team;

namespace NIM
{
    public enum ResponseCode
    {
        kNIMResOK = 1,
        kNIMResSuccess = 200,
        kNIMResUidPassError = 302,
        kNIMResForbidden = 403,
        kNIMResNotExist = 404,
        kNIMResTimeoutError = 408,
        kNIMResTooBuzy = 503,
        kNIMLocalResNetworkError = 10001,
    }

    public enum NIMLoginStep { kNIMLoginStepLinking = 0, kNIMLoginStepLogin = 2 }

    public enum NIMLogoutType { kNIMLogoutChangeAccout = 1, kNIMLogoutAppExit = 3 }

    public class NIMLoginResult
    {
        public NIMLoginStep LoginStep { get; set; }
        public ResponseCode Code { get; set; }
    }

    public class NIMLogoutResult
    {
        public ResponseCode Code { get; set; }
    }

    public class NIMKickoutResult
    {
    }

    public enum NIMMessageType
    {
        kNIMMessageTypeText = 0,
        kNIMMessageTypeImage = 1,
        kNIMMessageTypeAudio = 2,
        kNIMMessageTypeVideo = 3,
        kNIMMessageTypeLocation = 4,
        kNIMMessageTypeNotification = 5,
        kNIMMessageTypeFile = 6,
        kNIMMessageTypeTips = 10,
        kNIMMessageTypeCustom = 100,
        kNIMMessageTypeUnknown = 1000,
    }

    /// <summary>One IM message; the type tag lets the store keep the concrete kind.</summary>
    [JsonPolymorphic(TypeDiscriminatorPropertyName = "$kind")]
    [JsonDerivedType(typeof(NIMTextMessage), "text")]
    [JsonDerivedType(typeof(NIMImageMessage), "image")]
    [JsonDerivedType(typeof(NIMAudioMessage), "audio")]
    [JsonDerivedType(typeof(NIMVideoMessage), "video")]
    [JsonDerivedType(typeof(NIMLocationMessage), "location")]
    [JsonDerivedType(typeof(NIMTeamNotificationMessage), "notification")]
    [JsonDerivedType(typeof(NIMFileMessage), "file")]
    [JsonDerivedType(typeof(NIMTipMessage), "tips")]
    public abstract class NIMIMMessage
    {
        public abstract NIMMessageType MessageType { get; }
        public NIMSessionType SessionType { get; set; }
        public string SenderID { get; set; }
        public string ReceiverID { get; set; }
        public string SenderNickname { get; set; }
        public long TimeStamp { get; set; }
        public string ClientMsgID { get; set; }
        public string LocalFilePath { get; set; }
        public string ServerExtension { get; set; }
        public NIMMsgLogStatus MsgLogStatus { get; set; }
        public bool Routable { get; set; }
        public bool SavedOffline { get; set; }
        public bool NeedCounting { get; set; }
        public bool NeedPush { get; set; }
        public bool NeedPushNick { get; set; }
        public bool ServerSaveHistory { get; set; }
        public bool Roaming { get; set; }
        public bool MultiSync { get; set; }
        public bool AntiSpamEnabled { get; set; }
    }

    public class NIMTextMessage : NIMIMMessage
    {
        public override NIMMessageType MessageType { get { return NIMMessageType.kNIMMessageTypeText; } }
        public string TextContent { get; set; }
    }

    public class NIMAudioAttachment
    {
        public int Duration { get; set; }
        public string DisplayName { get; set; }
        public string FileExtension { get; set; }
        public long Size { get; set; }
        public string RemoteUrl { get; set; }
    }

    public class NIMAudioMessage : NIMIMMessage
    {
        public override NIMMessageType MessageType { get { return NIMMessageType.kNIMMessageTypeAudio; } }
        public NIMAudioAttachment AudioAttachment { get; set; }
    }

    /// <summary>
    /// Carries no attachment in this stub, unlike the NIM SDK's image message, which holds the
    /// picture's attachment data; here only the message type tag and the shared base fields exist.
    /// </summary>
    public class NIMImageMessage : NIMIMMessage
    {
        public override NIMMessageType MessageType { get { return NIMMessageType.kNIMMessageTypeImage; } }
    }

    public class NIMVideoMessage : NIMIMMessage
    {
        public override NIMMessageType MessageType { get { return NIMMessageType.kNIMMessageTypeVideo; } }
    }

    public class NIMLocationMessage : NIMIMMessage
    {
        public override NIMMessageType MessageType { get { return NIMMessageType.kNIMMessageTypeLocation; } }
    }

    public class NIMFileMessage : NIMIMMessage
    {
        public override NIMMessageType MessageType { get { return NIMMessageType.kNIMMessageTypeFile; } }
    }

    public class NIMTipMessage : NIMIMMessage
    {
        public override NIMMessageType MessageType { get { return NIMMessageType.kNIMMessageTypeTips; } }
    }

    /// <summary>
    /// Holds no content of type T in this stub, unlike the NIM SDK's custom message, which carries
    /// a payload of that type; T is unused here and only the type tag is set.
    /// </summary>
    public class NIMCustomMessage<T> : NIMIMMessage
    {
        public override NIMMessageType MessageType { get { return NIMMessageType.kNIMMessageTypeCustom; } }
    }

    /// <summary>A line in a team chat telling that a member joined, left or was removed.</summary>
    public class NIMTeamNotificationMessage : NIMIMMessage
    {
        public override NIMMessageType MessageType { get { return NIMMessageType.kNIMMessageTypeNotification; } }
        public NIMTeamEventData NotifyMsgData { get; set; }
    }

    public class NIMReceivedMessage
    {
        public NIMIMMessage MessageContent { get; set; }
    }

    public class NIMReceiveMessageEventArgs : EventArgs
    {
        public NIMReceivedMessage Message { get; set; }
    }

    public class MessageAck
    {
        public ResponseCode Response { get; set; }
        public string MsgId { get; set; }
        public string TalkId { get; set; }
    }

    public class MessageArcEventArgs : EventArgs
    {
        public MessageAck ArcInfo { get; set; }
    }

    public delegate void ReportUploadProgressDelegate(long uploadedSize, long totalSize, object progressData);
    public delegate void ReceiveBatchMesaagesDelegate(List<NIMReceivedMessage> msgsList);
}

namespace NIM.User
{
    public class UserNameCard
    {
        public string AccountId { get; set; }
        public string NickName { get; set; }
        public string IconUrl { get; set; }
    }
}

namespace NIM.Friend
{
    public enum NIMVerifyType
    {
        kNIMVerifyTypeAdd = 1,
        kNIMVerifyTypeAsk = 2,
        kNIMVerifyTypeAgree = 3,
        kNIMVerifyTypeReject = 4,
    }

    public enum NIMFriendChangeType
    {
        kNIMFriendChangeTypeRequest = 1,
        kNIMFriendChangeTypeDel = 2,
    }

    public class NIMFriendProfile
    {
        public string AccountId { get; set; }
    }

    public class NIMFriends
    {
        public NIMFriendProfile[] ProfileList { get; set; }
    }

    public abstract class NIMFriendChangedInfo
    {
        public abstract NIMFriendChangeType ChangedType { get; }
    }

    /// <summary>A friend request was made or answered (VerifyType Ask, Agree...).</summary>
    public class FriendRequestInfo : NIMFriendChangedInfo
    {
        public override NIMFriendChangeType ChangedType { get { return NIMFriendChangeType.kNIMFriendChangeTypeRequest; } }
        public string AccountId { get; set; }
        public NIMVerifyType VerifyType { get; set; }
        public string Message { get; set; }
    }

    public class FriendDeletedInfo : NIMFriendChangedInfo
    {
        public override NIMFriendChangeType ChangedType { get { return NIMFriendChangeType.kNIMFriendChangeTypeDel; } }
        public string AccountId { get; set; }
    }

    public class NIMFriendProfileChangedArgs : EventArgs
    {
        public NIMFriendChangedInfo ChangedInfo { get; set; }
    }
}

namespace NIM.Team
{
    public enum NIMTeamType { kNIMTeamTypeNormal = 0, kNIMTeamTypeAdvanced = 1 }

    public enum NIMNotificationType
    {
        kNIMNotificationIdTeamInvite = 0,
        kNIMNotificationIdTeamKick = 1,
        kNIMNotificationIdTeamLeave = 2,
        kNIMNotificationIdTeamInviteAccept = 9,
        kNIMNotificationIdLocalCreateTeam = 2000,
        kNIMNotificationIdLocalRejectInvite = 2004,
    }

    public class NIMTeamInfo
    {
        public string TeamId { get; set; }
        public string Name { get; set; }
        public NIMTeamType TeamType { get; set; }
        public string OwnerId { get; set; }
        public string Announcement { get; set; }
        public string Introduce { get; set; }
        public string TeamIcon { get; set; }
    }

    public class NIMTeamMemberInfo
    {
        public string TeamId { get; set; }
        public string AccountId { get; set; }
    }

    /// <summary>What happened to a team: the kind, the team and the accounts concerned.</summary>
    public class NIMTeamEvent
    {
        public ResponseCode ResponseCode { get; set; }
        public string TeamId { get; set; }
        public string[] IdCollection { get; set; }
    }

    public class NIMTeamEventData
    {
        public NIMNotificationType NotificationId { get; set; }
        public NIMTeamEvent TeamEvent { get; set; }
    }

    public class NIMTeamEventArgs : EventArgs
    {
        public NIMTeamEventData Data { get; set; }
    }

    public delegate void TeamChangedNotificationDelegate(NIMTeamEventData data);
    public delegate void QueryMyTeamsInfoResultDelegate(NIMTeamInfo[] infoList);
    public delegate void QueryMyTeamsResultDelegate(int count, string[] accountIdList);
    public delegate void QueryTeamMembersInfoResultDelegate(string tid, int memberCount, bool includeUserInfo, NIMTeamMemberInfo[] infoList);
}

namespace NIM.Session
{
    public enum NIMSessionType { kNIMSessionTypeP2P = 0, kNIMSessionTypeTeam = 1 }

    /// <summary>One recent conversation of the logged-in account: its last message and unread count.</summary>
    public class SessionInfo
    {
        public string Id { get; set; }
        public NIMSessionType SessionType { get; set; }
        public int UnreadCount { get; set; }
        public NIMMessageType MsgType { get; set; }
        public string Content { get; set; }
        public long Timetag { get; set; }
    }

    public class SesssionInfoList
    {
        public int Count { get; set; }
        public List<SessionInfo> SessionList { get; set; }
    }

    public class SessionChangedEventArgs : EventArgs
    {
        public ResponseCode ResCode { get; set; }
        public SessionInfo Info { get; set; }
        public int TotalUnreadCount { get; set; }
    }

    public delegate void QueryRecentHandler(int totalUnreadCount, SesssionInfoList result);
    public delegate void SessionChangeHandler(int rescode, SessionInfo result, int totalUnreadCounts);
}

namespace NIM.Messagelog
{
    public enum NIMMsgLogStatus
    {
        kNIMMsgLogStatusNone = 0,
        kNIMMsgLogStatusUnread = 1,
        kNIMMsgLogStatusRead = 2,
        kNIMMsgLogStatusSent = 6,
    }

    public class MsglogQueryResult
    {
        public int Count { get; set; }
        public NIMIMMessage[] MsglogCollection { get; set; }
    }

    public delegate void QueryMsglogResultDelegate(ResponseCode code, string accountId, NIMSessionType sType, MsglogQueryResult result);
    public delegate void OperateMsglogResultDelegate(ResponseCode code, string uid, NIMSessionType sType);
}

namespace NIM.SysMessage
{
    public enum NIMSysMsgType
    {
        kNIMSysMsgTypeTeamApply = 0,
        kNIMSysMsgTypeTeamReject = 1,
        kNIMSysMsgTypeTeamInvite = 2,
        kNIMSysMsgTypeTeamInviteReject = 3,
        kNIMSysMsgTypeFriendAdd = 5,
        kNIMSysMsgTypeFriendDel = 6,
        kNIMSysMsgTypeCustomP2PMsg = 100,
        kNIMSysMsgTypeCustomTeamMsg = 101,
        kNIMSysMsgTypeUnknown = 1000,
    }

    public enum NIMSysMsgStatus
    {
        kNIMSysMsgStatusNone = 0,
        kNIMSysMsgStatusPass = 1,
        kNIMSysMsgStatusDecline = 2,
        kNIMSysMsgStatusRead = 3,
        kNIMSysMsgStatusDeleted = 4,
        kNIMSysMsgStatusInvalid = 5,
    }

    /// <summary>
    /// A system message: friend request or answer (ReceiverId the account), team invite (ReceiverId the
    /// team id, SenderId the inviter)... Message is the sender's postscript.
    /// </summary>
    public class NIMSysMessageContent
    {
        public long Id { get; set; }
        public NIMSysMsgType MsgType { get; set; }
        public string SenderId { get; set; }
        public string ReceiverId { get; set; }
        public string Message { get; set; }
        public NIMSysMsgStatus Status { get; set; }
        public long Timetag { get; set; }
    }

    public class NIMSysMessage
    {
        public NIMSysMessageContent Content { get; set; }
    }

    public class NIMSysMsgEventArgs : EventArgs
    {
        public NIMSysMessage Message { get; set; }
    }

    public class NIMSysMsgQueryResult
    {
        public int Count { get; set; }
        public int UnreadCount { get; set; }
        public List<NIMSysMessageContent> MsgCollection { get; set; }
    }

    public delegate void QuerySysMsgResult(NIMSysMsgQueryResult result);
    public delegate void CommomOperateResult(ResponseCode response, int count);
}

namespace NIM.SysMessage.Delegate
{
    public delegate void OperateSysMsgExternDelegate(int res_code, long msg_id, int unread_count, string json_extension, IntPtr user_data);
}

namespace NIM.Nos
{
    public class ProgressData
    {
        public long CurrentSize { get; set; }
        public long TotalSize { get; set; }
    }

    public delegate void DownloadResultDelegate(int rescode, string filePath, string callId, string resId);
    public delegate void ProgressResultDelegate(ProgressData prgData);
}

namespace NIM.DataSync
{
    public enum NIMDataSyncType { kNIMDataSyncTypeTeamInfo = 3 }
    public enum NIMDataSyncStatus { kNIMDataSyncStatusComplete = 1 }
    public delegate void DataSyncDelegate(NIMDataSyncType syncType, NIMDataSyncStatus status, string jsonAttachment);
}

namespace NimUtility
{
    /// <summary>Base of the SDK's JSON-mapped classes.</summary>
    public abstract class NimJsonObject<T> where T : NimJsonObject<T>
    {
    }

    public static class DateTimeConvert
    {
        /// <summary>Milliseconds since 1970-01-01 UTC, the SDK's time tag.</summary>
        public static long ToTimetag(DateTime time)
        {
            return new DateTimeOffset(time.ToUniversalTime()).ToUnixTimeMilliseconds();
        }
    }
}
