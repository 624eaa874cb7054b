/*
 * Handles a card-swap notice. Only when the notice matches both the current room id and the local
 * player's uid does it store the swap direction and new cards and open the rotate panel. Event is
 * raised either way, and on this path OnExec does not call IsDone itself.
 */
using Network.Message;
using System;
using UnityEngine;
using Network;
//换牌通知
public class MJChangeCardAction : PlayAction
{
    public static Action<MJChangeCardAction> Event;
    MJChangeCardNotify _message;
    private MJRoomState roomtstate;
    public MJChangeCardAction(MJChangeCardNotify message, string name) : base(name)
    {
        roomtstate = (MJRoomState)GameManager.Instance.currentState;
        _message = message;
    }

    public MJChangeCardNotify Message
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
        // A notice for another room or another player leaves the room state alone, but it still
        // reaches listeners below.
        if (roomtstate.GetRoomInfo().roomId == _message.roomId && roomtstate.MJLocalPlayer.getId() == _message.uid)
        {
            roomtstate.changeCardsWay = _message.changeCardsWay;
            roomtstate.NewCardsList = _message.changeCards;
            MJRotateCardPanel.Show(_message.changeCardsWay);
        }
        if (Event != null)
        {
            Event(this);
        }
    }
}
