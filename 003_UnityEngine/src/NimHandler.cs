/*
 * Relays the Nim command answers for inviting to a team, kicking a member, creating a team and
 * deleting a friend. Each handler raises a matching static event with the whole answer object and
 * does nothing else.
 */
using System;
using Network.Message;
using UnityEngine;

[NetworkHandlerClass]
public class NimHandler {



    #region 邀请入群

    /// <summary>
    /// These events are static, so listeners subscribe without a handler instance, and a subscriber
    /// stays referenced until it removes itself.
    /// </summary>
    public static event Action<NimInviteTeamAnswer> Event_INVITE_TEAM_ANSWER;

    [GameNetworkHandler(NimCommandID.INVITE_TEAM_ANSWER)]
    public void OnNimInviteTeamAnswer(NimInviteTeamAnswer answer)
    {
        // The null check is needed because raising an event with no subscribers would throw
        // NullReferenceException.
        if (Event_INVITE_TEAM_ANSWER != null)
            Event_INVITE_TEAM_ANSWER(answer);

    }
    #endregion

    #region 踢人出群

    public static event Action<NimKickMemeberAnswer> Event_KICK_MEMEBER_ANSWER;

    [GameNetworkHandler(NimCommandID.KICK_MEMEBER_ANSWER)]
    public void OnNimKickMemeberAnswer(NimKickMemeberAnswer answer)
    {
        if (Event_KICK_MEMEBER_ANSWER != null)
            Event_KICK_MEMEBER_ANSWER(answer);

    }
    #endregion 

    #region 创建群

    public static event Action<NimCreateTeamAnswer> Event_CREATE_TEAM_ANSWER;

    [GameNetworkHandler(NimCommandID.CREATE_TEAM_ANSWER)]
    public void OnNimCreateTeamAnswer(NimCreateTeamAnswer answer)
    {
        if (Event_CREATE_TEAM_ANSWER != null)
            Event_CREATE_TEAM_ANSWER(answer);

    }
    #endregion 

    #region 删除好友

    public static event Action<NimDelFriendAnswer> Event_DEL_FREINED_ANSWER;

    [GameNetworkHandler(NimCommandID.DEL_FREINED_ANSWER)]
    public void OnNimDelFriendAnswer(NimDelFriendAnswer answer) {

        if (Event_DEL_FREINED_ANSWER != null)
            Event_DEL_FREINED_ANSWER(answer);

    }
    #endregion 
}
