/*
 * Member screen for one team. Show stores the team data, attaches the top bar with the team name
 * and asks the chat SDK for the member list. That result arrives through the member-list event,
 * and its account ids are turned into name cards online and bound to the list. Any team event
 * repeats the member query, so the list is rebuilt after changes. Kick answers show a failure or
 * success tip.
 */
using UnityEngine;
using System.Collections.Generic;
using NIM.Team;
using UnityEngine.UI;
using Network.Message;
using NIM.User;

public class GroupDetailUI : UIBase {
 
	TopBarUI topBarUI;
    ListView GroupMenberList;
    Button AddButton;
    NIMTeamInfo groupData;
    public override void OnAwake()
    {
        GroupMenberList = LayerFront.Find("Comp_Scroll/Comp_grid").GetComponent<ListView>();
        AddButton = LayerFront.Find("AddButton").GetComponent<Button>();
    }
  
    protected override void InitUI()
    {
    }

    protected override void OnAddListener() {
		topBarUI.OnClickBtnBack += OnClickExitButn;
        AddButton.onClick.AddListener(OnClickAddButton);
        WYYIMChatSDKService.Event_TEAM_MEMBER_LISTRESULT += ShowTheGroupMenbers;
        WYYIMChatSDKService.Event_TEAM_MESSAGE += GroupMessagefunction;
        NimHandler.Event_KICK_MEMEBER_ANSWER += KickMemberAnswer;

    }

    protected override void OnRemoveListener() {
		topBarUI.OnClickBtnBack -= OnClickExitButn;
        AddButton.onClick.RemoveListener(OnClickAddButton);
        WYYIMChatSDKService.Event_TEAM_MEMBER_LISTRESULT -= ShowTheGroupMenbers;
        WYYIMChatSDKService.Event_TEAM_MESSAGE -= GroupMessagefunction;
        NimHandler.Event_KICK_MEMEBER_ANSWER -= KickMemberAnswer;
    }

    private void KickMemberAnswer(NimKickMemeberAnswer answer)
    {
        // A nonzero result shows the tip for the SDK's nim_result code; zero counts as success.
        if (answer.result != 0)
        {
            NimResultInfo.ShowTips(answer.nim_result);
        }
        else
        {
            TipsUI.Show(false, L10N.Localize("踢出成功！"));
        }
    }

    private void GroupMessagefunction(NIMTeamEventData obj)
    {
        // Ignores the event's content and re-queries the members of the stored team.
        PlatformManager.Current.IMChatSDK.OnQueryTeamMemberListByTeamID(groupData.TeamId);
    }

    void OnClickExitButn ()
	{
		GameChatUI.Show (groupData);
	}

    void OnClickAddButton()
    {
        SearchAndAddUI.Show(groupData);
    }
 

    void ShowTheGroupMenbers(List<NIMTeamMemberInfo> list)
    {
        List<string> uids = new List<string>();
        foreach (var member in list)
        {
            uids.Add(member.AccountId);
        }
        // The name-card callback posts its work through Loom.QueueOnMainThread, so the list view
        // is filled in that queued call. A null card list leaves the current rows unchanged.
        UserAPI.QueryUserNameCardOnline(uids, (cards) =>
        {
            Loom.QueueOnMainThread(() =>
            {
                if (cards != null)
                {
                    GroupMenberList.InitListView(cards, InitTheMembers);
                }
            });
        }); 
    }

    void InitTheMembers(GameObject go, object info)
    {
        go.GetOrAdd<EmptyGraphic>();
        var item = go.GetOrAdd<ItemView>();
        // Each row gets the team data before its player info is set.
        item.GroupData = groupData;
        item.SetGroudPlayerInfo((UserNameCard)info);
    }

    internal static void Show(NIMTeamInfo data)
    {
        GUIManager.Instance.LoadUI<GroupDetailUI>("GroupDetailUI", (ui) =>
        {
            ui.groupData = data;
            GUIManager.Instance.ShowChildUI<TopBarUI>("TopBarUI", (topui) =>
            {
                ui.topBarUI = topui;
                topui.SetGroupData(data);
                topui.SetTitleInfo(L10N.Localize(data.Name));
                topui.ShowTheStateButton(3);
                // The first member query is issued only after the top bar is attached and
                // configured.
                PlatformManager.Current.IMChatSDK.OnQueryTeamMemberListByTeamID(data.TeamId);
            });
        }, false);
    }
}
