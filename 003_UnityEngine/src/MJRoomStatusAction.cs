/*
 * Copies the room status from a sync notice into curRoomState, but only when the notice's room id
 * matches the current room. Listeners are notified either way and the action completes. The scene
 * action reads curRoomState to decide whether to recompute canDoAction.
 */
using Network.Message;
using System;
using UnityEngine;
using Network;

/// <summary>
/// 牌局推送当前牌局的状态变化的信息
/// </summary>
public class MJRoomStatusAction : PlayAction
{
    public static Action<MJRoomStatusAction> Event;
    MJSyncRoomStatusNotify _message;
    private MJRoomState roomtstate;
    public MJRoomStatusAction(MJSyncRoomStatusNotify message, string name) : base(name)
    {
        roomtstate = (MJRoomState)GameManager.Instance.currentState;
        _message = message;
    }

    public MJSyncRoomStatusNotify Message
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
        if (roomtstate.GetRoomInfo().roomId == _message.roomID)
        {
            roomtstate.curRoomState = _message.roomStatus;
        }
        if (Event != null)
        {
            Event(this);
        }
        IsDone();
    }
}
