using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using NIM;
using NIM.User;
using NIM.Team;
using NIM.Session;

/// <summary>
/// A single row prefab reused for groups, friends, group members, search results and recent
/// sessions. ItemViewType picks the mode: 0 group, 1 friend, 2 kickable member, 3 addable search
/// result, 4 recent session, -1 group owner (no button shown).
/// </summary>
public class ItemView : MonoBehaviour, IPointerClickHandler
{
    private RawImage Icon;
    private Transform NameText;
    private Transform TalkNumImage;
    private Transform TalkNumText;
    private Transform IDText;
    private Transform InGoupButton;
    private Transform InPlayerButton;
    private Button DeleteButton;
    private Button AddButton;
    private Transform MessageText;
    private Transform TimeText;
    UserNameCard searchdata;
    NIMTeamInfo searchTeamdata;
    NIMTeamInfo groupData;
    UserNameCard memberData;
    UserNameCard friendInfo;
    SessionInfo sessionInfo;
    NIMTeamInfo TeamInfo;
    UserNameCard UserInfo;

    public UserNameCard SearchFrienddata { get => searchdata; set => searchdata = value; }
    public NIMTeamInfo SearchTeamdata { get => searchTeamdata; set => searchTeamdata = value; }
    public NIMTeamInfo GroupData { get => groupData; set => groupData = value; }
    public UserNameCard MemberData { get => memberData; set => memberData = value; }
    public SessionInfo SessionData { get => sessionInfo; set => sessionInfo = value; }


    /// <summary>
    /// Drives both which button RefreshButnShow reveals and what OnPointerClick opens. Every Set*
    /// method must assign it before calling RefreshButnShow.
    /// </summary>
    int ItemViewType = 0;

    public event Action<ItemView> onClick;

    bool isAddFriend;

    void Awake()
    {
        // Every child looked up here must exist in the prefab, because the Find results are
        // dereferenced without checks here and in the Set* methods.
        Icon = transform.Find("Icon").GetComponent<RawImage>();
        TalkNumImage = transform.Find("TalkNumImage");
        TalkNumText = transform.Find("TalkNumText");
        NameText = transform.Find("NameText");
        IDText = transform.Find("IDText");
        MessageText = transform.Find("MessageText");
        TimeText = transform.Find("TimeText");
        InGoupButton = transform.Find("InGroupButton");
        InPlayerButton = transform.Find("InPlayerButton");
        DeleteButton = transform.Find("DeleteButton").GetComponent<Button>();
        AddButton = transform.Find("AddButton").GetComponent<Button>();

        // Starts with the unread badge hidden until a session count arrives.
        SetSessionNum(0);
        // Every row subscribes, so each instance filters the event by its own friend or group ID.
        // OnDestroy must unsubscribe, or the static event keeps destroyed rows alive and calls
        // into them.
        WYYIMChatSDKService.Event_RECENT_SESSION_CHANGED += UpdateRecentSessionChange;

        AddButton.onClick.AddListener(OnClickAddButton);
        DeleteButton.onClick.AddListener(OnClickDeleteButton);
    }

    private void ShowTheSessionList(SesssionInfoList list)
    {
        Debug.Log("ShowTheSessionList list.Count--->" + list.Count);
        Debug.Log("ShowTheSessionList list.Dump()--->" + ObjectOutput.Dump(list));
        SessionInfo sesssion = null;
        if (friendInfo!=null)
        {
            Debug.Log("ShowTheSessionList friendInfo.Dump()--->" + ObjectOutput.Dump(friendInfo));
            // Matches only on friendInfo, which only SetInfo assigns. Rows filled by the search or
            // session setters never find a session here.
            sesssion = list.SessionList.Find(x => x.Id == friendInfo.AccountId);

        }
        else if(groupData!=null)
        {
            Debug.Log("ShowTheSessionList groupData.Dump()--->" + ObjectOutput.Dump(groupData));
            sesssion = list.SessionList.Find(x => x.Id == groupData.TeamId);
        }
        if (sesssion != null)
        {
            SetSessionNum(sesssion.UnreadCount);
        }
        else
        {
            SetSessionNum(0);
        }
    }

    internal void SetIsAddFriend(bool v)
    {
        isAddFriend = v;
    }

    void Start()
    {

    }

    private void UpdateRecentSessionChange(SessionChangedEventArgs args)
    {
        Debug.Log("UpdateRecentSessionChange--->" + ObjectOutput.Dump(args));
        // P2P updates are matched against friendInfo and team updates against GroupData. A row
        // filled by SetSessionInfo sets neither, so its badge is not refreshed by this handler.
        if (args.Info.SessionType == NIM.Session.NIMSessionType.kNIMSessionTypeP2P && friendInfo != null && args.Info.Id == friendInfo.AccountId)
        {
            SetSessionNum(args.Info.UnreadCount);
        } 
        if (args.Info.SessionType == NIM.Session.NIMSessionType.kNIMSessionTypeTeam && GroupData != null&&GroupData.TeamId==args.Info.Id)
        {
            SetSessionNum(args.Info.UnreadCount);
        }
    }

    void OnClickAddButton()
    {
        if (isAddFriend)
        {
            // Uses SearchFrienddata, so the row must have been filled by SetSearchInfo or
            // SetSearchFriendInfo first.
            PlayerRequest.AddFriendRequest(GameManager.Instance.NetworkManager,SearchFrienddata.AccountId);
            TipsUI.Show(true, L10N.Localize("好友申请已经发送"));
        }
        else
        {
            // Needs groupData set on this row before the invite button is used. int.Parse throws
            // if the account ID is not purely numeric.
            PlayerRequest.InviteJoinGroupRequest(GameManager.Instance.NetworkManager, groupData.TeamId, SearchFrienddata.AccountId, int.Parse(SearchFrienddata.AccountId));
        }
    }

    public void SetTalkNumImageShow(bool v)
    {
        TalkNumImage.SetActive(v);
        TalkNumText.SetActive(v);
    }

    public void SetTalkNumInfo(int num)
    {
        // Caps the badge at two digits, so 150 unread shows as "99".
        TalkNumText.SetText(num > 99 ? "99" : num.ToString());
    }

    /// <summary>
    /// Only types 0 to 3 have a dedicated button. For 4 and -1 all four buttons are hidden.
    /// </summary>
    public void RefreshButnShow()
    {
        InGoupButton.transform.SetActive(ItemViewType == 0);
        InPlayerButton.transform.SetActive(ItemViewType == 1);
        DeleteButton.transform.SetActive(ItemViewType == 2);
        AddButton.transform.SetActive(ItemViewType == 3);
    }
    public void SetGroupInfo(NIMTeamInfo info)
    {
        GroupData = info;
        NameText.SetText(info.Name);
        IDText.SetText("ID:" + info.TeamId);

        List<string> accids = new List<string>();
        accids.Add(info.OwnerId);

        Debug.Log("itemview SetGroupInfo--->" + ObjectOutput.Dump(info));
        // The group icon is the owner's avatar, so the owner's name card is fetched online. The
        // callback may run off the main thread, which is why the texture work is queued through
        // Loom.
        UserAPI.QueryUserNameCardOnline(accids, (list) =>
        {
            if (list!=null&&list.Count()>0)
            {
                UserInfo = list[0];
                if (UserInfo!=null)
                {
                    // ResourceMgr.Load and the image request touch Unity objects, which must
                    // happen on the main thread.
                    Loom.QueueOnMainThread(() =>
                    {
                        Icon.texture = ResourceMgr.Load<Texture>("HHMJ/provider");
                        UIHelper.GetHttpImg(UserInfo.IconUrl, 0, ref Icon);
                        NameText.SetText(info.Name);
                    });
                }
                else
                {
                    // Unlike the success branch, this fallback and the one below run directly in
                    // the callback thread.
                    Icon.texture = ResourceMgr.Load<Texture>("HHMJ/provider");
                    NameText.SetText("群");
                }
            }
            else
            {
                Icon.texture = ResourceMgr.Load<Texture>("HHMJ/provider");
                NameText.SetText("群");
            }
        });
        // Set right away, before the async card lookup returns, so clicks work while the avatar is
        // still loading.
        ItemViewType = 0;
        RefreshButnShow();
    }
    public void SetSessionInfo(SessionInfo info)
    {
        if (info==null)
        {
            return;
        }
        Debug.Log("itemview SetSessionInfo");
        // Compares the enum names as strings; the result is the same as comparing the enum values
        // directly.
        if (info.SessionType.ToString()== NIMSessionType.kNIMSessionTypeP2P.ToString())
        {
            SetP2PInfo(info);
        }
        else if(info.SessionType.ToString()== NIMSessionType.kNIMSessionTypeTeam.ToString())
        {
            SetTeamInfo(info);
        }
    }

    void SetP2PInfo(SessionInfo info)
    {
        if (info == null)
        {
            return;
        }
        string accid = info.Id;
        Debug.Log("itemview SetP2PInfo" + ObjectOutput.Dump(info));
        List<string> accids = new List<string>();
        accids.Add(accid);
        // GetUserNameCard reads local cards. When the list is empty, nothing is set, so the row
        // keeps whatever name and icon it had before.
        UserAPI.GetUserNameCard(accids, (list) =>
        {
            if (list != null && list.Count() > 0)
            {
                UserInfo = list[0];
                if (UserInfo != null)
                {
                    Loom.QueueOnMainThread(() =>
                    {
                        Debug.Log("itemview SetP2PInfo UserInfo" + ObjectOutput.Dump(UserInfo));
                        Icon.texture = ResourceMgr.Load<Texture>("HHMJ/headicon");
                        UIHelper.GetHttpImg(UserInfo.IconUrl, 0, ref Icon);
                        NameText.SetText(UserInfo.NickName);
                    });
                }
                else
                {
                    Icon.texture = ResourceMgr.Load<Texture>("HHMJ/headicon");
                    NameText.SetText("N/A");
                }
            }
        });
        SessionData = info;
        // Empty content shows a generic new-message label. Types other than audio and text leave
        // MessageText unchanged.
        if (SessionData.Content == null || SessionData.Content == string.Empty)
        {
            MessageText.SetText("[新消息]");
        }
        else if (SessionData.MsgType == NIMMessageType.kNIMMessageTypeAudio)
        {
            MessageText.SetText("[语音]");
        }
        else if (SessionData.MsgType == NIMMessageType.kNIMMessageTypeText)
        {
            // Long text is cut to 12 characters plus "...". A 20-character message shows its first
            // 12 characters followed by "...".
            if (SessionData.Content.Length >= 15)
            {
                MessageText.SetText(SessionData.Content.Remove(12) + "...");
            }
            else if (SessionData.Content.Length < 15)
            {
                MessageText.SetText(SessionData.Content);
            }
        }
        // Computes local midnight today as Unix milliseconds. 621355968000000000 is the tick count
        // of 1970-01-01 UTC.
        long todayMidnightMs = (System.DateTime.Now.Date.ToUniversalTime().Ticks - 621355968000000000L) / TimeSpan.TicksPerMillisecond;
        // A time between yesterday's midnight and today's midnight counts as yesterday. Older
        // times show month and day. Anything after today's midnight falls through to HH:mm.
        if (SessionData.Timetag <= todayMidnightMs && SessionData.Timetag >= todayMidnightMs - DateUtil.MS_PER_DAY)
        {
            TimeText.SetText("昨天");
        }
        else if (SessionData.Timetag <= todayMidnightMs - DateUtil.MS_PER_DAY)
        {
            TimeText.SetText(DateUtil.GetTimeStr(SessionData.Timetag, "MM月dd日"));
        }
        else
        {
            TimeText.SetText(DateUtil.GetTimeStr(SessionData.Timetag, "HH:mm"));
        }
        if (SessionData.UnreadCount > 0)
        {
            SetTalkNumImageShow(true);
            SetTalkNumInfo(SessionData.UnreadCount);
        }
        else
        {
            SetTalkNumImageShow(false);
        }
        ItemViewType = 4;
        RefreshButnShow();
    }

    void SetTeamInfo(SessionInfo info)
    {
        if (info==null)
        {
            return;
        }
        string teamId = info.Id;
        Debug.Log("itemview SetTeamInfo--->" + ObjectOutput.Dump(info));
        // Reads the team from the SDK cache, and OwnerId is dereferenced without a null check. The
        // team must already be cached before this session row is built.
        TeamInfo = TeamAPI.QueryCachedTeamInfo(teamId);
        List<string> accids = new List<string>();
        accids.Add(TeamInfo.OwnerId);
        UserAPI.QueryUserNameCardOnline(accids, (list) =>
        {
            if (list != null && list.Count() > 0)
            {
                UserInfo = list[0];
                if (UserInfo != null)
                {
                    Loom.QueueOnMainThread(() =>
                    {
                        Icon.texture = ResourceMgr.Load<Texture>("HHMJ/provider");
                        UIHelper.GetHttpImg(UserInfo.IconUrl, 0, ref Icon);
                        // Reads the TeamInfo field when the lambda runs, so a later SetTeamInfo on
                        // the same row changes which name appears.
                        NameText.SetText(TeamInfo.Name);
                    });
                }
                else
                {
                    Icon.texture = ResourceMgr.Load<Texture>("HHMJ/provider");
                    NameText.SetText("群");
                }
            }
            else
            {
                Icon.texture = ResourceMgr.Load<Texture>("HHMJ/provider");
                NameText.SetText("群");
            }
        });
        SessionData = info;
        if (SessionData.Content == null || SessionData.Content == string.Empty)
        {
            MessageText.SetText("[新消息]");
        }
        else if (SessionData.MsgType == NIMMessageType.kNIMMessageTypeAudio)
        {
            MessageText.SetText("[语音]");
        }
        else if (SessionData.MsgType == NIMMessageType.kNIMMessageTypeText)
        {
            if (SessionData.Content.Length >= 15)
            {
                MessageText.SetText(SessionData.Content.Remove(12) + "...");
            }
            else if (SessionData.Content.Length < 15)
            {
                MessageText.SetText(SessionData.Content);
            }
        }
        long todayMidnightMs = (System.DateTime.Now.Date.ToUniversalTime().Ticks - 621355968000000000L) / TimeSpan.TicksPerMillisecond;
        if (SessionData.Timetag <= todayMidnightMs && SessionData.Timetag >= todayMidnightMs - DateUtil.MS_PER_DAY)
        {
            TimeText.SetText("昨天");
        }
        else if (SessionData.Timetag <= todayMidnightMs - DateUtil.MS_PER_DAY)
        {
            TimeText.SetText(DateUtil.GetTimeStr(SessionData.Timetag, "MM月dd日"));
        }
        else
        {
            TimeText.SetText(DateUtil.GetTimeStr(SessionData.Timetag, "HH:mm"));
        }
        if (SessionData.UnreadCount > 0)
        {
            SetTalkNumImageShow(true);
            SetTalkNumInfo(SessionData.UnreadCount);
        }
        else
        {
            SetTalkNumImageShow(false);
        }
        ItemViewType = 4;
        RefreshButnShow();
    }
    public void SetInfo(UserNameCard info)
    {
        friendInfo = info;
        NameText.SetText(info.NickName);
        IDText.SetText("ID:" + info.AccountId);
        Icon.texture = ResourceMgr.Load<Texture>("HHMJ/headicon");
        UIHelper.GetHttpImg(info.IconUrl, 0, ref Icon);
        ItemViewType = 1;
        RefreshButnShow();
    }
    /// <summary>
    /// 群成员单项
    /// </summary>
    /// <param name="info"></param>
    public void SetGroudPlayerInfo(UserNameCard info)
    {
        MemberData = info;
        NameText.SetText(info.NickName);
        IDText.SetText("ID:" + info.AccountId);
        Icon.texture = ResourceMgr.Load<Texture>("HHMJ/headicon");
        UIHelper.GetHttpImg(info.IconUrl, 0, ref Icon);
        SetTalkNumImageShow(false);
        Debug.Log("成员ACCID：" + info.AccountId);
        // groupData must be set, through SetGroupInfo or the GroupData property, before filling
        // member rows. The owner gets type -1, so no kick button appears for the owner.
        if (groupData.OwnerId == info.AccountId)
        {
            ItemViewType = -1;
            RefreshButnShow();
        }
        else
        {
            ItemViewType = 2;
            RefreshButnShow();
        }
    }
    public void SetSearchInfo(UserNameCard info)
    {
        SearchFrienddata = info;
        NameText.SetText(info.NickName);
        IDText.SetText("ID:" + info.AccountId);
        Icon.texture = ResourceMgr.Load<Texture>("HHMJ/headicon");
        UIHelper.GetHttpImg(info.IconUrl, 0, ref Icon);
        SetTalkNumImageShow(false);
        ItemViewType = 3;
        RefreshButnShow();
    }
    public void SetSearchFriendInfo(UserNameCard info)
    {
        SearchFrienddata = info;
        NameText.SetText(info.NickName);
        IDText.SetText("ID:" + info.AccountId);
        Icon.texture = ResourceMgr.Load<Texture>("HHMJ/headicon");
        UIHelper.GetHttpImg(info.IconUrl, 0, ref Icon);
        SetTalkNumImageShow(false);
        // Shares type 1 with friend rows, but it fills SearchFrienddata rather than friendInfo. A
        // click therefore opens chat with friendInfo, which may be null.
        ItemViewType = 1;
        RefreshButnShow();
    }
    public void SetSearchTeamInfo(NIMTeamInfo info)
    {
        SearchTeamdata = info;
        NameText.SetText(info.Name);
        IDText.SetText("ID:" + info.TeamId);
        Icon.texture = ResourceMgr.Load<Texture>("HHMJ/provider");
        UIHelper.GetHttpImg(info.TeamIcon, 0, ref Icon);
        SetTalkNumImageShow(false);
        // Type 0 makes a click open groupData, but this method fills SearchTeamdata.
        ItemViewType = 0;
        RefreshButnShow();
    }

    void Update()
    {

    }

    void OnDestroy()
    {
        AddButton.onClick.RemoveListener(OnClickAddButton);
        DeleteButton.onClick.RemoveListener(OnClickDeleteButton);
        WYYIMChatSDKService.Event_RECENT_SESSION_CHANGED -= UpdateRecentSessionChange;
    }

    void OnClickDeleteButton()
    {
        MessageBox.MsgBox(L10N.Localize("是否踢出该成员？"),true, (ok) =>
        {
            if (ok)
            {
                // int.Parse throws if the account ID is not purely numeric. groupData and
                // memberData must both be set on this row.
                PlayerRequest.KickGroupMemberRequest(GameManager.Instance.NetworkManager, groupData.TeamId, memberData.AccountId, int.Parse(memberData.AccountId));
            }
        }, 0f);
    }

    public void OnPointerClick(PointerEventData eventData)
    {
        switch (ItemViewType)
        {
            case 0:

                GameChatUI.Show(groupData);
                break;
            case 1:
                GameChatUI.Show(friendInfo);
                break;
            case 4:

                // UserInfo and TeamInfo come from the async lookups in SetP2PInfo and SetTeamInfo.
                // A click before the P2P lookup completes passes whatever value UserInfo holds at
                // that moment.
                if (sessionInfo.SessionType == NIMSessionType.kNIMSessionTypeP2P)
                {
                    GameChatUI.Show(UserInfo);
                }
                else if (sessionInfo.SessionType == NIMSessionType.kNIMSessionTypeTeam)
                {
                    GameChatUI.Show(TeamInfo);
                }
                break;

            default:
                break;
        }
    }

    internal void SetSessionNum(int unreadCount)
    {
        TalkNumImage.SetActive(unreadCount > 0);
        TalkNumText.SetActive(unreadCount > 0);
        // Values of 99 and above show as "99". A value of 0 still writes text, but the badge is
        // hidden.
        TalkNumText.SetText(unreadCount < 99 ? unreadCount + string.Empty : "99");
    }
}
