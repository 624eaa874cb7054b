/*
 * Applies an activity notice to the current mahjong room and then tells listeners. OnExec copies
 * the activity flags and kong card list into the room state. It sets canDoAction only when the hu
 * flag is present, raises the static Event and marks the action done.
 */
using Network.Message;
using System;
using UnityEngine;
using Network;

public class MJActivityAction : PlayAction
{
    public static Action<MJActivityAction> Event;
    MJActivityNotify _message;
    private MJRoomState roomtstate;
    public MJActivityAction(MJActivityNotify message, string name) : base(name)
    {
        roomtstate = (MJRoomState)GameManager.Instance.currentState;
        _message = message;
    }

    public MJActivityNotify Message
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
        roomtstate.activity = _message.activity;
        if (GameUtils.checkHasType(roomtstate.activity, (int)MJActivityType.ACTIVITY_TYPE_HU))
        {
            // Only the player whose uid is in the notice may act on a hu. Without the hu flag,
            // canDoAction keeps whatever value it already had.
            roomtstate.canDoAction = (Message.uid == roomtstate.MJLocalPlayer.getId());
        }
        roomtstate.gangCardList = _message.gangCardList;
        if (Event != null)
        {
            Event(this);
        }
        IsDone();
    }
}
