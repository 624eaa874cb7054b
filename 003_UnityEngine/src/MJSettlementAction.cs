/*
 * Stores a settlement notice on the room state and opens the result UI when the notice belongs to
 * the current room. A notice for another room only reaches Event. The notice is stored before
 * MJResultUI.Show runs, and the action completes on every path.
 */
using Network.Message;
using System;
using UnityEngine;
using Network;

public class MJSettlementAction : PlayAction
{
    public static Action<MJSettlementAction> Event;
    MJSettlementNotify _message;
    private MJRoomState roomtstate;
    public MJSettlementAction(MJSettlementNotify message, string name) : base(name)
    {
        roomtstate = (MJRoomState)GameManager.Instance.currentState;
        _message = message;
    }

    public MJSettlementNotify Message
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
            roomtstate.MJSettlementInfo = _message;
            MJResultUI.Show();
        }
        if (Event != null)
        {
            Event(this);
        }
        IsDone();
    }
}
