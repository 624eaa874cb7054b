/*
 * Adds or updates a player who joins the current room. Type 0 entries go into otherPlayers, and
 * their direction and relative point are recorded in playerDirDic. Type 1 entries go into
 * watcherPlayers with only a direction. An existing entry with the same uid is updated in place,
 * so a repeated notice does not add the player twice. Any other type changes nothing but still
 * reaches Event, and the normal path does not call IsDone.
 */
using Network.Message;
using System;
using System.Timers;
using UnityEngine;
using Network;
/// <summary>
/// 玩家 0   旁观者 1
/// </summary>
public class MJPlayerEnterRoomAction : PlayAction
{
    public static Action<MJPlayerEnterRoomAction> Event;
    PlayerEnterRoomNotity _message;
    private MJRoomState roomtstate;
    public MJPlayerEnterRoomAction(PlayerEnterRoomNotity message, string name) : base(name)
    {
        roomtstate = (MJRoomState)GameManager.Instance.currentState;
        _message = message;
    }

    public PlayerEnterRoomNotity Message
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
        if (Message.type == 0)
        {
            MJRemotePlayerInfo otherInfo = roomtstate.otherPlayers.Find(x => x.checkByUid(Message.player.uid));
            if (otherInfo != null)
            {
                otherInfo.setPlayerInfo(Message.player);
                otherInfo.playerType = Message.type;
                // NeedUpdateModel is cleared for an entry that already existed and set for a newly
                // added one.
                otherInfo.NeedUpdateModel = false;
            }
            else
            {
                otherInfo = new MJRemotePlayerInfo(Message.player);
                otherInfo.playerType = Message.type;
                roomtstate.otherPlayers.Add(otherInfo);
                otherInfo.NeedUpdateModel = true;
            }
            otherInfo.direction = Message.dir;
            // This must follow the direction assignment because it reads otherInfo.direction.
            // Example: local direction 1 and dir 3 give 3 − 1 + 4 = 6, and 6 % 4 stores relative
            // point 2.
            roomtstate.RefreshPlayerRelativeDir(otherInfo);
        }
        else if (Message.type == 1)
        {
            MJRemotePlayerInfo otherInfo = roomtstate.watcherPlayers.Find(x => x.checkByUid(Message.player.uid));
            if (otherInfo != null)
            {
                otherInfo.setPlayerInfo(Message.player);
                otherInfo.playerType = Message.type;
                otherInfo.direction = Message.dir;
            }
            else
            {
                otherInfo = new MJRemotePlayerInfo(Message.player);
                otherInfo.playerType = Message.type;
                otherInfo.direction = Message.dir;
                roomtstate.watcherPlayers.Add(otherInfo);
            }
        }
        if (Event != null)
        {
            Event(this);
        }
    }
}
