/*
 * Game-hall state. Entering stops the play-action queue, closes all UI, loads the hall scene and
 * subscribes to stranger-list, group-kick and group-join messages from PlayerHandler. Exit clears
 * the stranger list and unsubscribes. Stranger answers are stored in Strangers before
 * FriendRequestUI opens, and system messages build up in SystemMessageList, each addition showing
 * the system tips UI.
 */
using Network;
using Network.Message;
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
public class WorldState : State
{
    /// <summary>
    /// Filled by ShowTheStrangers and reset to null in Exit.
    /// </summary>
    public List<FriendData> Strangers;
    public int StrangerIndex;

    public List<string> SystemMessageList = new List<string>();

    public static event Action Event_GAME_SYSTEM_MSG_NOTIFY;
    public override void Enter(FiniteStateMachine stateMachine)
    {
        MonoSingleton<PlayActionQueueManager>.Instance.Over();
        GUIManager.Instance.CloseAllUI();
        GameSceneManager.EnterGameHallScence();

        PlayerHandler.Event_GET_STRANGERS_ANSWER += ShowTheStrangers;

        PlayerHandler.Event_KICK_GROUP_MEMBER_NOTIFY += KickGroupMemberNpyify;

        PlayerHandler.Event_PLAYER_JOIN_GROUP_NOTIFY += PlayerJoinGroupNpyify;
    }

    public override void Exit(FiniteStateMachine stateMachine)
    {
        Strangers = null;

        GUIManager.Instance.CloseAllUI();

        PlayerHandler.Event_GET_STRANGERS_ANSWER -= ShowTheStrangers;

        PlayerHandler.Event_KICK_GROUP_MEMBER_NOTIFY -= KickGroupMemberNpyify;

        PlayerHandler.Event_PLAYER_JOIN_GROUP_NOTIFY -= PlayerJoinGroupNpyify;
    }

    private void PlayerJoinGroupNpyify(string groupName)
    {
        TipsUI.Show(true, L10N.Localize("你被邀请加入了[" + groupName + "]群"));
    }

    internal void AddNewSysMessage(string msg)
    {
        SystemMessageList.Add(msg);
        SystemTipsUI.Show();
    }

    private void KickGroupMemberNpyify(string groupName)
    {
        // The kick notice is shown from the callback passed to MainPageGroupUI.Show.
        MainPageGroupUI.Show(()=> { TipsUI.Show(false, L10N.Localize("你被踢出了[" + groupName + "]群")); },false);
    }

    private void ShowTheStrangers(GetStrangersAnswer answer)
    {
        Strangers = answer.friends;
        FriendRequestUI.Show(string.Empty);
    }
}
