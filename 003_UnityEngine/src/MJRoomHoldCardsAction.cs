/*
 * Loads a newly dealt hand into the room state. It stores the local player's cards, each remote
 * player's hand size and the count list. The sum of the counts goes to totalCount and the smallest
 * goes to needCount. It also records bossUid, clears every que colour and raises Event; the normal
 * path does not call IsDone.
 */
using Network.Message;
using System;
using UnityEngine;
using Network;

public class MJRoomHoldCardsAction : PlayAction
{
    public static Action<MJRoomHoldCardsAction> Event;
    MJHoldCardsNotify _message;
    private MJRoomState roomtstate;
    public MJRoomHoldCardsAction(MJHoldCardsNotify message, string name) : base(name)
    {
        roomtstate = (MJRoomState)GameManager.Instance.currentState;
        _message = message;
    }

    public MJHoldCardsNotify Message
    {
        get
        {
            return _message;
        }
    }
    #region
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
        roomtstate.MJLocalPlayer.CardInfoList = Message.cardInfoList;
        foreach (MJOtherPlayerCards remote in Message.mjOtherPlayerCardList)
        {
            foreach (MJRemotePlayerInfo info in roomtstate.otherPlayers)
            {
                if (info.getId() == remote.uid)
                {
                    info.holdCardSize = remote.holdCardSize;
                }
            }
        }
        // countList now refers to the message's own list, so the Sort below also reorders
        // Message.count.
        roomtstate.countList = Message.count;
        roomtstate.totalCount = 0;
        // Example: counts [3, 1, 2] give totalCount 6; after sorting, needCount becomes 1.
        for (int i = 0; i < roomtstate.countList.Count; i++)
        {
            roomtstate.totalCount += roomtstate.countList[i];
        }

        roomtstate.countList.Sort();
        // An empty count list makes this index throw ArgumentOutOfRangeException.
        roomtstate.needCount = roomtstate.countList[0];
        roomtstate.bossUID = Message.bossUid;
        // Resets the local and seated players' que colours to MJ_COLOR_NONE, discarding any colour
        // set before this deal.
        roomtstate.ClearBeforeQue();
        if (Event != null)
        {
            Event(this);
        }
    }
    #endregion
}
