/*
 * Applies a scene snapshot to the room. In PLAY status it recomputes canDoAction. It stores the
 * per-player scene list and copies each que colour to the local player and any seated remote
 * player with that uid. Event is raised, and the normal path does not call IsDone.
 */
using Network.Message;
using System;
using UnityEngine;
using Network;

public class MJRoomScenesInfoAction : PlayAction
{
    public static Action<MJRoomScenesInfoAction> Event;
    MJScenesInfoNotify _message;
    private MJRoomState roomtstate;
    public MJRoomScenesInfoAction(MJScenesInfoNotify message, string name) : base(name)
    {
        roomtstate = (MJRoomState)GameManager.Instance.currentState;
        _message = message;
    }

    public MJScenesInfoNotify Message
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
        // canDoAction is set here only in the PLAY status. It is true for the operable player
        // who has not yet clicked a card to play.
        if (roomtstate.curRoomState == MJRoomStatus.PLAY)
        {
            roomtstate.canDoAction = (Message.operablePlayerUid == roomtstate.MJLocalPlayer.getId()) && (!Message.clickOutCard);
        }
        // The list reference is stored directly and replaces any earlier snapshot.
        roomtstate.mjPlayerScenesInfoList = Message.mjPlayerScenesInfos;
        foreach(MJPlayerQueInfo info in Message.queInfos)
        {
            // A local match does not skip the remote loop; both checks run for every que entry.
            if (info.uid == roomtstate.MJLocalPlayer.getId())
            {
                roomtstate.MJLocalPlayer.Que = info.cardColor;
            }
            foreach(MJRemotePlayerInfo remote in roomtstate.otherPlayers)
            {
                if (info.uid == remote.getId())
                {
                    remote.Que = info.cardColor;
                }
            }

        }
        if (Event != null)
        {
            Event(this);
        }
    }
}
