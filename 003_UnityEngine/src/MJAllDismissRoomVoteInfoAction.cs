/*
 * Passes the end-of-vote dismissal summary to listeners without changing room state. OnExec only
 * checks that a mahjong room state was captured when the action was built. It then raises the
 * static Event, so subscribers can read Message, and marks the action done.
 */
using Network.Message;
using System;
using UnityEngine;
using Network;

/// <summary>
/// 推送解散房间统计 结束的时候推送所有玩家是否同意解散房间，如果为空（没有null可以用isEmpty判断），所有玩家都未选择 
/// </summary>
public class MJAllDismissRoomVoteInfoAction : PlayAction
{
    public static Action<MJAllDismissRoomVoteInfoAction> Event;
    AllDismissRoomVoteInfoNotify _message;
    private MJRoomState roomtstate;
    public MJAllDismissRoomVoteInfoAction(AllDismissRoomVoteInfoNotify message, string name) : base(name)
    {
        roomtstate = (MJRoomState)GameManager.Instance.currentState;
        _message = message;
    }

    public AllDismissRoomVoteInfoNotify Message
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
        IsDone();
    }
}
