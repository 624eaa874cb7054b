/*
 * Stores a billing-detail notice on the room state, opens the result detail UI, raises the static
 * Event and completes. Without a captured mahjong room state it completes at once and nothing is
 * stored or shown.
 */
using Network.Message;
using System;
using UnityEngine;
using Network;

public class MJBattleBillingDetailAction : PlayAction
{
    public static Action<MJBattleBillingDetailAction> Event;
    MJBattleBillingDetailNotify _message;
    private MJRoomState roomtstate;
    public MJBattleBillingDetailAction(MJBattleBillingDetailNotify message, string name) : base(name)
    {
        roomtstate = (MJRoomState)GameManager.Instance.currentState;
        _message = message;
    }

    public MJBattleBillingDetailNotify Message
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
        if (roomtstate.GetRoomInfo().roomId == roomtstate.GetRoomInfo().roomId)
        {
            roomtstate.MJBattleBillingDetailInfo = _message;
            MJResultDetailUI.Show();
        }
        if (Event != null)
        {
            Event(this);
        }
        IsDone();
    }
}
