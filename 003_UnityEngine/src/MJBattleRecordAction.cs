/*
 * Opens the battle record UI with the answer message, then raises the static Event and completes.
 * Nothing is written to the room state; the message goes straight to MJBattleWaterUI.Show. A
 * missing mahjong room state skips the UI.
 */
using Network.Message;
using System;
using UnityEngine;
using Network;
public class MJBattleRecordAction : PlayAction
{
    public static Action<MJBattleRecordAction> Event;
    MJBattleRecordAnswer _message;
    private MJRoomState roomtstate;
    public MJBattleRecordAction(MJBattleRecordAnswer message, string name) : base(name)
    {
        roomtstate = (MJRoomState)GameManager.Instance.currentState;
        _message = message;
    }

    public MJBattleRecordAnswer Message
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
        MJBattleWaterUI.Show(_message);
        if (Event != null)
        {
            Event(this);
        }
        IsDone();
    }
}
