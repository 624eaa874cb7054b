/********************************************************************
	created:	2016/9/5
	file base:	DataPool.cs
	
	purpose:	游戏数据池
*********************************************************************/
using Network.Message;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Holds the logged-in player's session data and social lists. clear() resets the login fields and
/// the two first-request flags, and empties FriendList. It creates roomPlayerDismissDic only when
/// it is null, so an existing dictionary keeps its entries, and it does not touch GroupMemberList.
/// </summary>
public class DataPool
{
    public string Username { get; internal set; }
    public string Session { get; set; }

    public bool isTestAccounts = false;//是否为测试账号
    public LocalPlayerInfo localPlayerInfo = null;

    public Dictionary<int, bool> roomPlayerDismissDic = new Dictionary<int, bool>();

    public bool fristGroupListReq = false;//群组相关是会刷新一整组 只需要保留第一次即可 第一次刷新完 设为false即可
    public bool fristFriendListReq = false;//同上

    //以基本单位为Jsonlist保存在datapool内部
    public List<NIM.User.UserNameCard> FriendList = new List<NIM.User.UserNameCard>();
    public List<NIM.Team.NIMTeamMemberInfo> GroupMemberList = new List<NIM.Team.NIMTeamMemberInfo>();

    internal void clear()
    {
        Username = string.Empty;
        Session = string.Empty;

        isTestAccounts = false;
        localPlayerInfo = null;

        fristGroupListReq = false;
        fristFriendListReq = false;

        if (roomPlayerDismissDic == null)
            roomPlayerDismissDic = new Dictionary<int, bool>();
        if (FriendList == null)
            FriendList = new List<NIM.User.UserNameCard>();
        else
            FriendList.Clear();

    }

    /// <summary>
    /// Reads uid from localPlayerInfo without a null check, so it works only after localPlayerInfo
    /// has been assigned. After clear() it is null again.
    /// </summary>
    public string GetPlayerNimAccid()
    {
        return localPlayerInfo.uid.ToString();
    }

    //是否是代理账号
    public bool isGameAgent()
    {
        // True only when platAcctId is neither null nor the empty string. Like GetPlayerNimAccid,
        // it needs localPlayerInfo to be set.
        return localPlayerInfo.platAcctId != null && localPlayerInfo.platAcctId != string.Empty;
    }
}
