/*
 * Applies a ready-all summary. Each listed status is written to the matching seated remote players
 * and to the local player. The maximum and current round counts are then copied into the room's
 * MJRoomInfo, and listeners are notified. Uids not in the room, watchers included, are ignored.
 */
using Network.Message;
using System;
using UnityEngine;
using Network;

public class MJPlayerReadyAllAction : PlayAction
{
    public static Action<MJPlayerReadyAllAction> Event;
    MJReadyAllInfoNotify _message;
    private MJRoomState roomtstate;
    public MJPlayerReadyAllAction(MJReadyAllInfoNotify message, string name) : base(name)
    {
        roomtstate = (MJRoomState)GameManager.Instance.currentState;
        _message = message;
    }

    public MJReadyAllInfoNotify Message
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
        for (int i = 0; i < Message.mjPlayerGameStatusList.Count; i++)
        {
            MJPlayerGameStatus info = Message.mjPlayerGameStatusList[i];
            foreach (MJRemotePlayerInfo one in roomtstate.otherPlayers)
            {
                // There is no break here, so every remote entry with this uid is updated.
                if (one.getId() == info.uid)
                {
                    one.gameStatus = info.status;
                }
            }
        }
        for (int i = 0; i < Message.mjPlayerGameStatusList.Count; i++)
        {
            MJPlayerGameStatus info = Message.mjPlayerGameStatusList[i];
            if (roomtstate.MJLocalPlayer.getId() == info.uid)
            {
                roomtstate.MJLocalPlayer.gameStatus = info.status;
                // The local player has a single uid, so the scan stops at its first match.
                break;
            }
        }
        // GetYDRRoomInfo returns the stored MJRoomInfo object itself, so these writes stay on the
        // room state.
        roomtstate.GetYDRRoomInfo().maxJu = Message.maxJu;
        roomtstate.GetYDRRoomInfo().crrentJu = Message.crrentJu;
        if (Event != null)
        {
            Event(this);
        }
        IsDone();
    }
}
