/*
 * Updates one player's game status from a status notice, then raises Event and completes. The
 * local player is updated when the uid is theirs; otherwise every seated remote player with that
 * uid is.
 */
using Network.Message;
using System;
using UnityEngine;
using Network;

/// <summary>
/// 牌局推送玩家状态变化的消息
/// </summary>
public class MJPlayerStatusAction : PlayAction
{
    public static Action<MJPlayerStatusAction> Event;
    MJStatusNotify _message;
    private MJRoomState roomtstate;
    public MJPlayerStatusAction(MJStatusNotify message, string name) : base(name)
    {
        roomtstate = (MJRoomState)GameManager.Instance.currentState;
        _message = message;
    }

    public MJStatusNotify Message
    {
        get
        {
            return _message;
        }
    }

    public MJRoomState Roomtstate
    {
        get
        {
            return roomtstate;
        }
    }

    protected override void OnExec()
    {
        if (Roomtstate == null)
        {
            IsDone();
            return;
        }
        if (Roomtstate.MJLocalPlayer.getId() == _message.uid)
        {
            Roomtstate.MJLocalPlayer.gameStatus = _message.status;
        }
        else
        {
            // Watchers are not searched, so a watcher's status notice only reaches listeners.
            foreach (MJRemotePlayerInfo one in Roomtstate.otherPlayers)
            {
                if (one.getId() == _message.uid)
                {
                    one.gameStatus = _message.status;
                }
            }
        }
        if (Event != null)
        {
            Event(this);
        }
        IsDone();
    }
}
