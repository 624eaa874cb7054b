/*
 * Forwards a client activity notice to listeners through the static Event and changes no room
 * state. Without a room state it finishes at once; otherwise OnExec returns without calling
 * IsDone.
 */
using Network.Message;
using System;
using UnityEngine;
using Network;

public class MJClientActivityAction : PlayAction
{
    public static Action<MJClientActivityAction> Event;
    MJClientActivityNotify _message;
    private MJRoomState roomtstate;
    public MJClientActivityAction(MJClientActivityNotify message, string name) : base(name)
    {
        roomtstate = (MJRoomState)GameManager.Instance.currentState;
        _message = message;
    }

    public MJClientActivityNotify Message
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
        if (Event != null)
        {
            Event(this);
        }
    }
}
