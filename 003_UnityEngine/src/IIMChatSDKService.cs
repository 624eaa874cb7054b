/*
 * Declares the IM operations as abstract methods with no state or code of their own, so each
 * platform's subclass must supply all of them. Every method returns void, so results reach callers
 * as events raised by the implementation rather than as return values.
 */
using System;

/// <summary>
/// The IM chat service of a platform (friends, groups, sessions, history, voice messages), reached
/// through PlatformManager.Current.IMChatSDK. WYYIMChatSDKService implements it over the NetEase IM SDK.
/// </summary>
public abstract class IIMChatSDKService
{
    public abstract void InitSDK(uint appid);
    public abstract void ExitSDK();
    public abstract void ExitSDK(Action callBack);
    public abstract void OnApplicationQuit();
    public abstract void LoginIMChat(string account, string pwd);

    public abstract void GetGroupHistoryMsg(string groupID, long timeStamp = 0);
    public abstract void GetMyFriendHistoryMsg(string accid, long timeStamp = 0);
    public abstract void SendP2PTextMessage(int ImChatid, string sTestMsg);

    public abstract void RecordStartPlayRequest(string fielUrlPath);
    public abstract void RecordStartRequest(string extFlag);
    public abstract void RecordStopRequest();

    public abstract void GetQueryMessage();
    public abstract void GetQuerySysMessageForSession();
    public abstract void GetQueryUnreadCount();
    public abstract void ReplyByInvite(string tid, string invitor, long result_id, bool reply);
    public abstract void ReplySystemMessage(string senderId, long result_id, bool reply);
    public abstract void SetMsgStatus(long result_id, int state);

    public abstract void DeleteFriend(string accid);
    public abstract void GetFriendProfile(string accid);

    public abstract void QueryAllMyTeams();
    public abstract void CreateGroupRequest(string name);
    public abstract void OnQueryTeamMemberListByTeamID(string teamID);
    public abstract void MemberExitGroupRequest(string teamId);
    public abstract void Invite(string groupid, string uid);
    public abstract void KickTeamMember(string groupid, string uid);

    /// <summary>
    /// MainPageGroupUI calls this when the recent-chat tab opens and again on each recent-session
    /// change. The list comes back through WYYIMChatSDKService.Event_SESSIONLIST_SHOW, which
    /// replaces the shown rows.
    /// </summary>
    public abstract void GetAllSessions();
    public abstract void SetSessionZero(string id, int type);
}
