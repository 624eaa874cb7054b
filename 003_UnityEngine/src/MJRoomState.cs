/*
 * Holds the client-side model of a mahjong room that the notice actions read and write. It keeps
 * the local, seated remote and watching players, round counters, activity flags and card lists.
 * Enter rebuilds the local player from the data pool and opens the mahjong scene, and OnRoomInit
 * then seeds the other players from the enter-room answer. Seat directions are stored as absolute
 * values and turned into points relative to a viewpoint by (dir − reference + 4) mod 4, which for
 * directions 0–3 gives points 0–3.
 */
using System.Collections.Generic;
using Network;
using Network.Message;
using UnityEngine;

public class MJRoomState : RoomState
{
    private MJRoomInfo roomInfo;

    /// <summary>
    /// Values are relative points from getTruePointByDir, computed with the local direction at the
    /// time each entry was written.
    /// </summary>
    public Dictionary<int, int> playerDirDic = new Dictionary<int, int>(); //玩家uid对相对方位

    public Mahjong CurMahjong { get; internal set; }

    public MJSettlementNotify MJSettlementInfo { get; internal set; }
    public MJBattleBillingDetailNotify MJBattleBillingDetailInfo { get; internal set; }
    public MJLocalPlayerInfo MJLocalPlayer;
    /// <summary>
    /// Seated players other than the local one. GetplayerUidByDir, GetPlayerStatus and
    /// GetRemotePlayerDir search only this list.
    /// </summary>
    public List<MJRemotePlayerInfo> otherPlayers = new List<MJRemotePlayerInfo>();
    /// <summary>
    /// The exit action replaces this list with a filtered copy instead of removing entries in
    /// place.
    /// </summary>
    public List<MJRemotePlayerInfo> watcherPlayers = new List<MJRemotePlayerInfo>();
    public MJRoomStatus curRoomState;

    /// <summary>
    /// Smallest value in countList, set by the hold-cards action after sorting.
    /// </summary>
    public int needCount;

    public int bossUID;
    public int activity;
    public List<MJCardInfo> gangCardList;

    public MJChangeCardsWay changeCardsWay;

    public List<MJCardInfo> NewCardsList;

    public int wallCards;

    /// <summary>
    /// Sum of countList, set by the hold-cards action.
    /// </summary>
    public int totalCount;

    public List<int> countList;

    public List<MJPlayerScenesInfo> mjPlayerScenesInfoList;

    public MJPlayerOperableCard operableCard;

    public int operablePlayerUid;
    public bool isTrusteeshiping;

    /// <summary>
    /// Set by the activity action when the hu flag is present, and by the scene action in PLAY
    /// status.
    /// </summary>
    public bool canDoAction;

    public Dictionary<int, float> pengpaiPointList; //玩家碰牌位置
    public override void Enter(FiniteStateMachine stateMachine)
    {
        base.Enter(stateMachine);
        SystemTipsUI.Close();
        if (pengpaiPointList == null)
        {
            pengpaiPointList = new Dictionary<int, float>();
            // The dictionary is seeded only while it is null, so its values survive leaving and
            // re-entering this state.
            pengpaiPointList[0] = 0f;
            pengpaiPointList[1] = 0f;
            pengpaiPointList[2] = 0f;
            pengpaiPointList[3] = 0f;
        }
        // A new local player wrapper is built on every Enter, replacing the earlier wrapper and
        // everything set on it.
        MJLocalPlayer = new MJLocalPlayerInfo(GameManager.Instance.DataPool.localPlayerInfo);
        GameSceneManager.EnterMJMainBase();
    }

    public override void Exit(FiniteStateMachine stateMachine)
    {
        base.Exit(stateMachine);
    }

    public override void SetRoomInfo(RemoteRoomInfo info)
    {
        // Replaces the wrapper that GetYDRRoomInfo returns, so round counts written to the old
        // wrapper are no longer reachable.
        roomInfo = new MJRoomInfo(info);
    }

    public override RemoteRoomInfo GetRoomInfo()
    {
        // Throws NullReferenceException if SetRoomInfo has not run yet.
        return roomInfo.GetRoomInfo();
    }

    public MJRoomInfo GetYDRRoomInfo()
    {
        return roomInfo;
    }

    /// <summary>
    /// Maps a relative point back to a uid. Point 0 is always the local player; otherwise the
    /// result is the first seated player whose getTruePoint equals dir, or -1 if none does.
    /// Example: with local direction 2, a remote player at direction 1 gets point 3, so dir 3
    /// returns that player's uid.
    /// </summary>
    public int GetplayerUidByDir(int dir)
    {
        if (dir == 0)
        {
            return MJLocalPlayer.getId();
        }
        foreach (MJRemotePlayerInfo one in otherPlayers)
        {
            int point = getTruePoint(one.getId());
            if (point == dir)
            {
                return one.getId();
            }
        }
        return -1;
    }

    public override void SetRoomJuNum() { }


    public void RefreshPlayerRelativeDir(MJRemotePlayerInfo info)
    {
        // Overwrites any earlier entry for the same uid.
        playerDirDic[info.getId()] = getTruePointByDir(info.direction);
    }

    public override void OnRoomInit(EnterRoomAnswer answer)
    {
        // The local direction is set before the second loop, so RefreshPlayerRelativeDir measures
        // every remote player against it.
        foreach (PlayerRoomDirInfo one in answer.allPlayerDirs)
        {
            if (one.uid == MJLocalPlayer.getId())
            {
                MJLocalPlayer.direction = one.direction;
            }
        }
        foreach (PlayerRoomDirInfo one in answer.allPlayerDirs)
        {
            // A fresh wrapper is built for each candidate and only the one whose uid matches is
            // kept. Remote players with no direction entry are never added.
            for (int t = 0; t < answer.otherPlayer.Count; t++)
            {
                MJRemotePlayerInfo otherInfo = new MJRemotePlayerInfo(answer.otherPlayer[t]);
                if (one.uid == otherInfo.getId())
                {
                    otherInfo.direction = one.direction;
                    otherPlayers.Add(otherInfo);
                    RefreshPlayerRelativeDir(otherInfo);
                    break;
                }
            }
            if (one.uid == MJLocalPlayer.getId())
            {
                MJLocalPlayer.direction = one.direction;
            }
        }
        // Watchers get no direction and no playerDirDic entry.
        for (int t = 0; t < answer.watcherPlayer.Count; t++)
        {
            MJRemotePlayerInfo watcherInfo = new MJRemotePlayerInfo(answer.watcherPlayer[t]);
            watcherPlayers.Add(watcherInfo);
        }
    }

    /// <summary>
    /// Searches the local player, then seated players, then watchers; a uid present in more than
    /// one list resolves to the first match.
    /// </summary>
    public override PlayerInfo GetPlayerInfo(int uid)
    {
        if (MJLocalPlayer.getId() == uid)
        {
            return MJLocalPlayer;
        }
        else if (otherPlayers.Exists(x => x.getId() == uid))
        {
            return otherPlayers.Find(x => x.getId() == uid);
        }
        else if (watcherPlayers.Exists(x => x.getId() == uid))
        {
            return watcherPlayers.Find(x => x.getId() == uid);
        }
        else
        {
            return null;
        }
    }

    /// <summary>
    /// Watchers and unknown uids both return MJ_NONE, because only seated players are searched.
    /// </summary>
    internal MJPlayerStatus GetPlayerStatus(int uid)
    {
        if (MJLocalPlayer.getId() == uid)
        {
            return MJLocalPlayer.gameStatus;
        }
        else if (otherPlayers.Exists(x => x.getId() == uid))
        {
            return otherPlayers.Find(x => x.getId() == uid).gameStatus;
        }
        else
        {
            return MJPlayerStatus.MJ_NONE;
        }
    }

    /// <summary>
    /// Watchers and unknown uids return 0, the same value as a real direction 0.
    /// </summary>
    public int GetRemotePlayerDir(int uid)
    {
        if (uid == MJLocalPlayer.getId())
        {
            return MJLocalPlayer.direction;
        }
        else
        {
            foreach (MJRemotePlayerInfo one in otherPlayers)
            {
                if (one.getId() == uid)
                {
                    return one.direction;
                }
            }
            return 0;
        }
    }

    /// <summary>
    /// 根据uid映射得到一个相对点：相对自己：下 右 上 左
    /// </summary>

    public int getTruePoint(int playerUid)
    {
        // Example: local direction 3 and remote direction 1 give 1 − 3 + 4 = 2, the seat opposite.
        // The local player's own uid gives 4 % 4 = 0.
        int point = GetRemotePlayerDir(playerUid) - MJLocalPlayer.direction + 4;
        if (point > 3)
        {
            return point % 4;
        }
        else
        {
            return point;
        }
    }

    /// <summary>
    /// 根据玩家DIR获取自身的相对方位
    /// </summary>
    /// <param name="dir"></param>
    public int getTruePointByDir(int dir)
    {
        int point = dir - MJLocalPlayer.direction + 4;
        if (point > 3)
        {
            return point % 4;
        }
        else
        {
            return point;
        }
    }

    /// <summary>
    /// 根据玩家uid映射到相对点：前 右 后 左，参考点为玩家方向，
    /// </summary>
    /// <param name="playerUid">玩家UID</param>
    /// <param name="cardownerUid">打牌玩家UID</param>
    public int getXDPoint(int playerUid, int cardownerUid)
    {
        // Uses the same formula with playerUid's direction as the reference. Example: a card owner
        // at 0 and a player at 1 give 0 − 1 + 4 = 3.
        int point = GetRemotePlayerDir(cardownerUid) - GetRemotePlayerDir(playerUid) + 4;
        if (point > 3)
        {
            return point % 4;
        }
        else
        {
            return point;
        }
    }

    /// <summary>
    /// True only when the local uid appears among the watchers.
    /// </summary>
    public bool CheckImWatcher()
    {
        foreach (MJRemotePlayerInfo one in watcherPlayers)
        {
            if (one.getId() == MJLocalPlayer.getId())
            {
                return true;
            }
        }
        return false;
    }

    #region
    /// <summary>
    /// Resets the que colour of the local and seated remote players; watchers are not touched.
    /// </summary>
    internal void ClearBeforeQue()
    {
        MJLocalPlayer.Que = MJCardColor.MJ_COLOR_NONE;
        foreach (MJRemotePlayerInfo one in otherPlayers)
        {
            one.Que = MJCardColor.MJ_COLOR_NONE;
        }
    }
    #endregion
}
