/*
 * Three queued play actions that apply a mahjong room notification to the current room state: the
 * local player's que suit, the number of cards left in the wall, and the current and maximum
 * round. Each constructor captures GameManager.Instance.currentState as an MJRoomState. OnExec
 * later updates that state, raises the class's static Event with the action, and ends with IsDone
 * on every path, even when there is no room state.
 */
using System;
using Network.Message;
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;

public class MJSureQueInfoAction : PlayAction
{
    public static System.Action<MJSureQueInfoAction> Event;

    private MJSureQueInfoNotify _message;
    private MJRoomState roomtstate;

    public MJSureQueInfoAction(MJSureQueInfoNotify message, string name)
        : base(name)
    {

        // The room state is captured when the action is built, not when it runs. The explicit cast
        // throws InvalidCastException if the current state is some other non-null type.
        roomtstate = (MJRoomState)GameManager.Instance.currentState;
        _message = message;
    }

    public MJSureQueInfoNotify Message
    {
        get { return _message; }
    }

    public MJRoomState Roomtstate
    {
        get { return roomtstate; }
    }

    protected override void OnExec()
    {
        // With no room state, the action still completes but skips both the update and the Event.
        if (Roomtstate == null)
        {
            IsDone();
            return;
        }      
        roomtstate.MJLocalPlayer.Que = _message.cardColor;
        if (Event != null)
        {
            Event(this);
        }
        IsDone();
    }
}
public class MJSyncCardNumberAction : PlayAction
{
    public static System.Action<MJSyncCardNumberAction> Event;

    private MJSyncCardNumberNotify _message;
    private MJRoomState roomtstate;

    public MJSyncCardNumberAction(MJSyncCardNumberNotify message, string name)
        : base(name)
    {

        roomtstate = (MJRoomState)GameManager.Instance.currentState;
        _message = message;
    }

    public MJSyncCardNumberNotify Message
    {
        get { return _message; }
    }

    public MJRoomState Roomtstate
    {
        get { return roomtstate; }
    }

    protected override void OnExec()
    {
        if (Roomtstate == null)
        {
            IsDone();
            return;
        }
        // A notification for another roomID leaves wallCards untouched, but Event is still raised
        // below.
        if (roomtstate.GetRoomInfo().roomId == _message.roomID)
        {
            roomtstate.wallCards = _message.lastCardNumber;
        }
        if (Event != null)
        {
            Event(this);
        }
        IsDone();
    }
}

public class MJSyncCrrentJuAction : PlayAction
{
    public static System.Action<MJSyncCrrentJuAction> Event;

    private MJSyncCrrentJuNotify _message;
    private MJRoomState roomtstate;

    public MJSyncCrrentJuAction(MJSyncCrrentJuNotify message, string name)
        : base(name)
    {

        roomtstate = (MJRoomState)GameManager.Instance.currentState;
        _message = message;
    }

    public MJSyncCrrentJuNotify Message
    {
        get { return _message; }
    }

    public MJRoomState Roomtstate
    {
        get { return roomtstate; }
    }

    protected override void OnExec()
    {
        if (Roomtstate == null)
        {
            IsDone();
            return;
        }
        // The round counters follow the same rule: both are written only for the current room's
        // id, and Event fires either way.
        if (roomtstate.GetRoomInfo().roomId == _message.roomID)
        {
            roomtstate.GetYDRRoomInfo().maxJu = _message.maxJu;
            roomtstate.GetYDRRoomInfo().crrentJu = _message.crrentJu;
        }
        if (Event != null)
        {
            Event(this);
        }
        IsDone();
    }
}
