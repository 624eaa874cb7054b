/*
 * Invite screen for a chat group: it lists the player's friends who are not yet group members and
 * lets the player search for a user by name. Show stores the target group, fills the list, then
 * attaches a top bar whose back button returns to the group detail screen. Server and IM SDK
 * events drive the rest: a team event re-queries the member list, and its result rebuilds the
 * friend list. A name-search answer replaces the list with a single card. Invite answers show
 * either an error tip or a success tip.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;
using NIM.Session;
using Network.Message;
using NIM.User;
using NIM.Team;

public class SearchAndAddUI : UIBase 
{
    /// <summary>
    /// Assigned only inside Show's nested TopBarUI callback, so the back-button subscription
    /// depends on that callback having run first.
    /// </summary>
    TopBarUI topBarUI;
    Button SearchButton;
    InputField SSInputField;
    ListView searchList;
    /// <summary>
    /// The target group; row items receive it, and member queries and the back navigation use its
    /// TeamId.
    /// </summary>
    NIMTeamInfo groupData;


    public SearchAndAddUI()
	{
	}

	public override void OnAwake()
	{
        searchList = LayerFront.Find("Comp_Scroll/Comp_grid").GetComponent<ListView>();
        SearchButton = LayerFront.Find("SearchButton").GetComponent<Button>();
        SSInputField = LayerFront.Find("SSInputField").GetComponent<InputField>();
	}

    protected override void OnAddListener()
    {
        //退出
        topBarUI.OnClickBtnBack += OnClickExitButn;

        this.SearchButton.onClick.AddListener(OnClickSearchButton);
        PlayerHandler.Event_FIND_ROLE_BY_NAME_ANSWER += ShowFindByNameRusult;
        NimHandler.Event_INVITE_TEAM_ANSWER += InviteTeamAnswer;

        WYYIMChatSDKService.Event_TEAM_MESSAGE += GroupMessagefunction;
        WYYIMChatSDKService.Event_TEAM_MEMBER_LISTRESULT += GetTheGroupMenbersAndShow;
    }

    protected override void InitUI()
    {
    }

    protected override void OnRemoveListener()
    {
        topBarUI.OnClickBtnBack -= OnClickExitButn;
        this.SearchButton.onClick.RemoveListener(OnClickSearchButton);
        PlayerHandler.Event_FIND_ROLE_BY_NAME_ANSWER -= ShowFindByNameRusult;
        NimHandler.Event_INVITE_TEAM_ANSWER -= InviteTeamAnswer;
        WYYIMChatSDKService.Event_TEAM_MESSAGE -= GroupMessagefunction;
        WYYIMChatSDKService.Event_TEAM_MEMBER_LISTRESULT -= GetTheGroupMenbersAndShow;
    }

    /// <summary>
    /// Ignores the member list passed in and rebuilds from GameManager's DataPool.GroupMemberList
    /// instead.
    /// </summary>
    void GetTheGroupMenbersAndShow(List<NIMTeamMemberInfo> obj)
    {
        ShowMyFriendNyNoInGroup();
    }

    void GroupMessagefunction(NIM.Team.NIMTeamEventData obj)
    {
        // Any team event triggers a fresh member query for this group; its result arrives through
        // Event_TEAM_MEMBER_LISTRESULT and re-renders the list.
        PlatformManager.Current.IMChatSDK.OnQueryTeamMemberListByTeamID(groupData.TeamId);
    }

    void InviteTeamAnswer(NimInviteTeamAnswer answer)
    {
        Debug.Log("服务器返回是否邀请成功"+answer.result);
        // A non-zero result is an error, and the tip text comes from nim_result; zero means the
        // invite succeeded.
        if (answer.result != 0)
        {
            NimResultInfo.ShowTips(answer.nim_result);
        }
        else
        {
            TipsUI.Show(false, L10N.Localize("邀请成功！"));
        }
    }

    void ShowFindByNameRusult(UserNameCard user)
    {
        // Replaces the whole list with the one returned card, hiding the non-member friends until
        // the next rebuild.
        searchList.InitListView(new List<UserNameCard> { user }, OnInitSearchView);
    }

    /// <summary>
    /// Shared row builder for search results and non-member friends; each row gets the group so it
    /// can invite, and SetIsAddFriend(false) is set on every row.
    /// </summary>
    void OnInitSearchView(GameObject go, object info)
    {
        go.GetOrAdd<EmptyGraphic>();
        var item = go.GetOrAdd<ItemView>();
        item.GroupData = groupData;
        item.SetSearchInfo((UserNameCard)info);
        item.SetIsAddFriend(false);
    }

    void OnClickSearchButton()
    {
        // Empty input sends nothing; any other text, whitespace included, is sent unchanged.
        if (SSInputField.text != string.Empty)
        {
            PlayerRequest.FindRoleByNameRequest(GameManager.Instance.NetworkManager, SSInputField.text);
        }
    }

    void OnClickExitButn()
    {
        GroupDetailUI.Show(groupData);
    }

    /// <summary>
    /// Keeps each friend whose AccountId matches no group member; friends A, B and C with member B
    /// gives [A, C]. The cost grows as friends times members.
    /// </summary>
    void ShowMyFriendNyNoInGroup()
    {
        List<UserNameCard> friendsNotInGroup = new List<UserNameCard>();
        foreach (UserNameCard friend in GameManager.Instance.DataPool.FriendList)
        {
            NIMTeamMemberInfo member = GameManager.Instance.DataPool.GroupMemberList.Find(x => { return x.AccountId == friend.AccountId; });
            if (member == null)
                friendsNotInGroup.Add(friend);
        }
        searchList.InitListView(friendsNotInGroup, OnInitSearchView);
    }

    static internal void Show(NIMTeamInfo groupData)
    {
        GUIManager.Instance.LoadUI<SearchAndAddUI>("SearchAndAddUI",
        (ui) =>
        {
            ui.groupData = groupData;
            // The list is built before the top bar is requested, so rows appear even while the bar
            // is still loading.
            ui.ShowMyFriendNyNoInGroup();
            GUIManager.Instance.ShowChildUI<TopBarUI>("TopBarUI", delegate(TopBarUI topui)
            {
                ui.topBarUI = topui;
                ui.topBarUI.SetTitleInfo(L10N.Localize("邀请好友"));
            });
        });
    }
	
	
}
