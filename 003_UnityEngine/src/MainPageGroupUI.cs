using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using NIM.User;
using NIM.Team;
using NIM.Session;
using Network.Message;

/// <summary>
/// The game hall: the player's header, three lists in one grid (recent chats, friends, groups) with
/// ItemView rows whose clicks open the chat, and the buttons to the other hall pages. The lists
/// come from the IM service; the friend list is kept in DataPool.
/// </summary>
public class MainPageGroupUI : UIBase
{
    const int SessionTab = 0;
    const int FriendTab = 1;
    const int GroupTab = 2;

    /// <summary>
    /// The tab shown on the next load; Show picks friends or groups.
    /// </summary>
    static int curTab = FriendTab;
    static MainPageGroupUI thisui;

    private RawImage headIcon;
    private Transform NameText;
    private Transform IDText;
    private Transform MoneyText;
    private Transform GoldText;
    private Button UserInfoButton;
    private Button ShopButton;
    private Button AddFriendButton;
    private Button SearchButton;
    private Button CreateGroupButton;
    private Button JoinRoomButton;
    private Button CreateRoomButton;
    private Button SessionButton;
    private Button FriendButton;
    private Button GroupButton;
    private ListView itemList;

    List<NIMTeamInfo> groupList = new List<NIMTeamInfo>();
    List<SessionInfo> sessionList = new List<SessionInfo>();
    /// <summary>Set once InitUI has shown the first tab; a page not started yet builds its list then.</summary>
    bool tabShown;

    public override void OnAwake()
    {
        thisui = this;
        headIcon = LayerFront.Find("headIcon").GetComponent<RawImage>();
        NameText = LayerFront.Find("NameText");
        IDText = LayerFront.Find("IDText");
        MoneyText = LayerFront.Find("MoneyText");
        GoldText = LayerFront.Find("GoldText");
        UserInfoButton = LayerFront.Find("UserInfoButton").GetComponent<Button>();
        ShopButton = LayerFront.Find("ShopButton").GetComponent<Button>();
        AddFriendButton = LayerFront.Find("AddFriendButton").GetComponent<Button>();
        SearchButton = LayerFront.Find("SearchButton").GetComponent<Button>();
        CreateGroupButton = LayerFront.Find("CreateGroupButton").GetComponent<Button>();
        JoinRoomButton = LayerFront.Find("JoinRoomButton").GetComponent<Button>();
        CreateRoomButton = LayerFront.Find("CreateRoomButton").GetComponent<Button>();
        SessionButton = LayerFront.Find("Tabs/SessionButton").GetComponent<Button>();
        FriendButton = LayerFront.Find("Tabs/FriendButton").GetComponent<Button>();
        GroupButton = LayerFront.Find("Tabs/GroupButton").GetComponent<Button>();
        itemList = LayerFront.Find("Comp_Scroll/Comp_grid").GetComponent<ListView>();
    }

    protected override void InitUI()
    {
        LocalPlayerInfo player = GameManager.Instance.DataPool.localPlayerInfo;
        NameText.SetText(player.name);
        IDText.SetText("ID:" + player.uid);
        RefreshPlayerMoneyShow();
        UIHelper.GetHttpImg(player.portrait, player.uid, ref headIcon);
        ShowTab(curTab);
        tabShown = true;
    }

    protected override void OnAddListener()
    {
        PlayerHandler.Event_UPDATE_PLAYER_DATA += RefreshPlayerMoneyShow;
        PlayerHandler.Event_GET_FRIENDS_RESULT += ShowFriendList;
        WYYIMChatSDKService.Event_GROUP_LIST_ANSWER += ShowGroupList;
        WYYIMChatSDKService.Event_SESSIONLIST_SHOW += ShowSessionList;
        WYYIMChatSDKService.Event_RECENT_SESSION_CHANGED += OnRecentSessionChanged;
        UserInfoButton.onClick.AddListener(OnClickUserInfo);
        ShopButton.onClick.AddListener(OnClickShop);
        AddFriendButton.onClick.AddListener(OnClickAddFriend);
        SearchButton.onClick.AddListener(OnClickSearch);
        CreateGroupButton.onClick.AddListener(OnClickCreateGroup);
        JoinRoomButton.onClick.AddListener(OnClickJoinRoom);
        CreateRoomButton.onClick.AddListener(OnClickCreateRoom);
        SessionButton.onClick.AddListener(OnClickSessionTab);
        FriendButton.onClick.AddListener(OnClickFriendTab);
        GroupButton.onClick.AddListener(OnClickGroupTab);
    }

    protected override void OnRemoveListener()
    {
        PlayerHandler.Event_UPDATE_PLAYER_DATA -= RefreshPlayerMoneyShow;
        PlayerHandler.Event_GET_FRIENDS_RESULT -= ShowFriendList;
        WYYIMChatSDKService.Event_GROUP_LIST_ANSWER -= ShowGroupList;
        WYYIMChatSDKService.Event_SESSIONLIST_SHOW -= ShowSessionList;
        WYYIMChatSDKService.Event_RECENT_SESSION_CHANGED -= OnRecentSessionChanged;
        UserInfoButton.onClick.RemoveListener(OnClickUserInfo);
        ShopButton.onClick.RemoveListener(OnClickShop);
        AddFriendButton.onClick.RemoveListener(OnClickAddFriend);
        SearchButton.onClick.RemoveListener(OnClickSearch);
        CreateGroupButton.onClick.RemoveListener(OnClickCreateGroup);
        JoinRoomButton.onClick.RemoveListener(OnClickJoinRoom);
        CreateRoomButton.onClick.RemoveListener(OnClickCreateRoom);
        SessionButton.onClick.RemoveListener(OnClickSessionTab);
        FriendButton.onClick.RemoveListener(OnClickFriendTab);
        GroupButton.onClick.RemoveListener(OnClickGroupTab);
    }

    void RefreshPlayerMoneyShow()
    {
        LocalPlayerInfo player = GameManager.Instance.DataPool.localPlayerInfo;
        MoneyText.SetText(player.money + string.Empty);
        GoldText.SetText(StringManager.Instance.GetgoldShowStr(player.gold, 0));
    }

    /// <summary>
    /// Shows what is known of the tab at once and asks the IM service for a fresh list, which
    /// replaces it when it arrives.
    /// </summary>
    void ShowTab(int tab)
    {
        curTab = tab;
        switch (tab)
        {
            case SessionTab:
                ShowList(sessionList);
                PlatformManager.Current.IMChatSDK.GetAllSessions();
                break;
            case FriendTab:
                ShowList(GameManager.Instance.DataPool.FriendList);
                PlayerRequest.PlayerGetFriendListRequest(GameManager.Instance.NetworkManager);
                break;
            case GroupTab:
                // No answer comes when the player has no group, so the old list is dropped first.
                groupList.Clear();
                ShowList(groupList);
                PlayerRequest.GroupListRequest(GameManager.Instance.NetworkManager);
                break;
        }
    }

    void ShowList(IList list)
    {
        itemList.InitListView(list, OnInitItemView);
    }

    void OnInitItemView(GameObject go, object info)
    {
        go.GetOrAdd<EmptyGraphic>();
        ItemView itemView = go.GetOrAdd<ItemView>();
        if (info is UserNameCard)
        {
            itemView.SetInfo((UserNameCard)info);
        }
        else if (info is NIMTeamInfo)
        {
            itemView.SetGroupInfo((NIMTeamInfo)info);
        }
        else
        {
            itemView.SetSessionInfo(info as SessionInfo);
        }
    }

    void ShowFriendList(List<UserNameCard> list)
    {
        if (curTab == FriendTab)
        {
            ShowList(list ?? new List<UserNameCard>());
        }
    }

    void ShowGroupList(List<NIMTeamInfo> list)
    {
        groupList = list;
        if (curTab == GroupTab)
        {
            ShowList(groupList);
        }
    }

    void ShowSessionList(SesssionInfoList list)
    {
        sessionList = list.SessionList;
        if (curTab == SessionTab)
        {
            ShowList(sessionList);
        }
    }

    void OnRecentSessionChanged(SessionChangedEventArgs args)
    {
        // Rows update their own unread count; a new chat needs the list again.
        if (curTab == SessionTab)
        {
            PlatformManager.Current.IMChatSDK.GetAllSessions();
        }
    }

    void OnClickSessionTab()
    {
        ShowTab(SessionTab);
    }

    void OnClickFriendTab()
    {
        ShowTab(FriendTab);
    }

    void OnClickGroupTab()
    {
        ShowTab(GroupTab);
    }

    void OnClickUserInfo()
    {
        UserInfoUI.Show();
    }

    void OnClickShop()
    {
        ShopUI.Show();
    }

    void OnClickAddFriend()
    {
        FirendADDUI.Show(L10N.Localize("添加好友"));
    }

    void OnClickSearch()
    {
        SearchFriendUI.Show();
    }

    void OnClickCreateGroup()
    {
        CreateGroupUI.Show();
    }

    void OnClickJoinRoom()
    {
        JoinRoomUI.Show();
    }

    void OnClickCreateRoom()
    {
        // The first configured game is offered, as in the pending hall.
        List<GameInfo> showList = new List<GameInfo>();
        foreach (var info in ConfigManager.Get<PlatformGameConfig>().TypeGameList)
        {
            showList.AddRange(info.GameList);
        }
        MJPendingCreateRoomUI.Show(showList[0]);
    }

    /// <summary>
    /// Loads the hall with the friend list (isFriend true) or the group list, then calls onLoaded.
    /// </summary>
    public static void Show(Action onLoaded = null, bool isFriend = true)
    {
        curTab = isFriend ? FriendTab : GroupTab;
        GUIManager.Instance.LoadUI<MainPageGroupUI>("MainPageGroupUI", ui =>
        {
            if (onLoaded != null) onLoaded();
        });
    }

    /// <summary>
    /// Opens the player's profile page of the hall, then calls onLoaded; isFriend is the tab the
    /// hall shows next.
    /// </summary>
    public static void ShowUserInfo(Action onLoaded, bool isFriend)
    {
        curTab = isFriend ? FriendTab : GroupTab;
        UserInfoUI.Show();
        if (onLoaded != null) onLoaded();
    }

    /// <summary>
    /// Drops the friend from the local friend list at once, before the server answers.
    /// </summary>
    public static void FriendDeleted(string accountId)
    {
        GameManager.Instance.DataPool.FriendList.RemoveAll(x => x.AccountId == accountId);
        if (thisui != null && curTab == FriendTab)
        {
            thisui.ShowList(GameManager.Instance.DataPool.FriendList);
        }
    }

    /// <summary>
    /// A team the player left or was removed from: the group list is asked for again, unless the
    /// page was just loaded and its InitUI will do it.
    /// </summary>
    public static void GroupMessagefunction(NIMTeamEventData data)
    {
        if (thisui != null && thisui.tabShown && curTab == GroupTab)
        {
            thisui.ShowTab(GroupTab);
        }
    }
}
