/*
 * Applies confirmed que colours. For each entry it sets the colour on the local player if the uid
 * is theirs, and on every seated remote player with that uid. It then raises Event and completes.
 */
using Network.Message;
using System;
using UnityEngine;
using Network;

public class MJSureQueAction : PlayAction
{
    public static Action<MJSureQueAction> Event;
    MJSureQueNotify _message;
    private MJRoomState roomtstate;
    public MJSureQueAction(MJSureQueNotify message, string name) : base(name)
    {
        roomtstate = (MJRoomState)GameManager.Instance.currentState;
        _message = message;
    }

    public MJSureQueNotify Message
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
        for (int i = 0; i < _message.queInfos.Count; i++)
        {
            MJPlayerQueInfo info = _message.queInfos[i];
            if (roomtstate.MJLocalPlayer.getId() == info.uid)
            {
                roomtstate.MJLocalPlayer.Que = info.cardColor;
            }
            // Watchers are not updated, and players missing from the notice keep their current
            // colour.
            foreach (MJRemotePlayerInfo one in roomtstate.otherPlayers)
            {
                if (one.getId() == info.uid)
                {
                    one.Que = info.cardColor;
                }
            }
        }
        if (Event != null)
        {
            Event(this);
        }
        IsDone();
    }
}
