/*
 * Removes a leaving player, or marks them offline. For a seated player (type 0), a true leave
 * deletes the entry from otherPlayers; otherwise the entry stays with isOffline set. Watchers
 * (type 1) are dropped by rebuilding watcherPlayers without the uid. The constructor checks the
 * current state's type, so a non-mahjong state leaves roomtstate null instead of throwing.
 */
using Network.Message;
using System;
using System.Collections.Generic;
using UnityEngine;
using Network;

/// <summary>
/// 玩家 0   旁观者 1
/// </summary>
public class MJPlayerExitRoomAction : PlayAction
{
    public static Action<MJPlayerExitRoomAction> Event;
    PlayerExitRoomNotity _message;
    private MJRoomState roomtstate;
    public MJPlayerExitRoomAction(PlayerExitRoomNotity message, string name) : base(name)
    {
        if (GameManager.Instance.currentState is MJRoomState)
        {
            roomtstate = (MJRoomState)GameManager.Instance.currentState;
        }
        else
        {
            // With no mahjong room, roomtstate stays null and the action is marked done here.
            // OnExec then takes its early-return path.
            IsDone();
        }
        
        _message = message;
    }

    public PlayerExitRoomNotity Message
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
        if (Message.type == 0)
        {
            MJRemotePlayerInfo otherInfo = roomtstate.otherPlayers.Find(x => x.checkByUid(Message.uid));
            if (otherInfo != null)
            {
                if (Message.isTrueLeave)
                {
                    // The uid's entry in playerDirDic is left as it is.
                    roomtstate.otherPlayers.Remove(otherInfo);
                }
                else
                {
                    otherInfo.isOffline = true;
                }
            }
        }
        else if (Message.type == 1)
        {
            // FindAll returns a new list. Code still holding the old watcherPlayers reference
            // keeps seeing the old contents.
            roomtstate.watcherPlayers = roomtstate.watcherPlayers.FindAll(
                x => !x.checkByUid(Message.uid)
            );
        }
        if (Event != null)
        {
            Event(this);
        }
    }
}
