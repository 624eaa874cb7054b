/*
 * Provides the title bar shown above other screens: a title, a back button that raises the public
 * OnClickBtnBack delegate, and at most one context action at a time. The owning screen supplies a
 * friend or group through SetFriendData or SetGroupData and picks the visible action with
 * ShowTheStateButton. The action handlers then read that stored friend or group, so the matching
 * setter must run before its button can be clicked.
 */
using UnityEngine;
using UnityEngine.UI;

public class TopBarUI : UIBase
{
    private Transform TitleText;
    private Button backButton;
    private Button DeleteButton;
    private Button ViewfamilysButton;
    private Button ExitfamilysButton;
    private Button ShareButton;
    public System.Action OnClickBtnBack;
    NIM.Team.NIMTeamInfo groupData;
    NIM.User.UserNameCard friend;
    public override void OnAwake()
    {
        TitleText = transform.Find("TitleText");
        backButton = transform.Find("BackButton").GetComponent<Button>();
        DeleteButton = transform.Find("DeleteButton").GetComponent<Button>();
        ViewfamilysButton = transform.Find("ViewfamilysButton").GetComponent<Button>();
        ExitfamilysButton = transform.Find("ExitfamilysButton").GetComponent<Button>();
        ShareButton = transform.Find("ShareButton").GetComponent<Button>();
        // Index -1 matches none of 0 to 3, so the bar starts with every action button hidden.
        ShowTheStateButton(-1);

    }

    protected override void OnAddListener()
    {
        backButton.onClick.AddListener(OnBackButtonClicked);
        DeleteButton.onClick.AddListener(OnDeleteButtonClicked);
        ViewfamilysButton.onClick.AddListener(OnViewfamilysButtonClicked);
        ExitfamilysButton.onClick.AddListener(OnExitfamilysButtonClicked);
        ShareButton.onClick.AddListener(OnShareButtonClicked);
    }

    private void OnShareButtonClicked()
    {
        ShareUI.Show(groupData);
    }

    private void OnExitfamilysButtonClicked()
    {
        MessageBox.MsgBox(L10N.Localize("是否退出该群？"), true, ok =>
        {
            if (ok)
            {
                // Runs only when the confirmation returns true; the team id comes from the group
                // stored by SetGroupData.
                PlayerRequest.MemberExitGroupRequest(GameManager.Instance.NetworkManager, groupData.TeamId);
            }
        });
    }

    private void OnViewfamilysButtonClicked()
    {
        GroupDetailUI.Show(groupData);
    }

    private void OnDeleteButtonClicked()
    {
        MessageBox.MsgBox(L10N.Localize("是否删除该好友？"), true, ok =>
        {
            if (ok)
            {
                // AccountId is sent both as text and parsed to an int, so it must be a decimal
                // number string or int.Parse throws. The friend list is told about the deletion
                // right after the request is sent, without waiting for a reply.
                PlayerRequest.DeleteFriendRequest(GameManager.Instance.NetworkManager, friend.AccountId,int.Parse(friend.AccountId));
                MainPageGroupUI.FriendDeleted(friend.AccountId);
            }
        });
    }

    protected override void OnRemoveListener()
    {
        backButton.onClick.RemoveListener(OnBackButtonClicked);
        DeleteButton.onClick.RemoveListener(OnDeleteButtonClicked);
        ViewfamilysButton.onClick.RemoveListener(OnViewfamilysButtonClicked);
        ExitfamilysButton.onClick.RemoveListener(OnExitfamilysButtonClicked);
        ShareButton.onClick.RemoveListener(OnShareButtonClicked);
    }

    protected override void InitUI()
    {

    }


    void OnBackButtonClicked()
    {
        // Null when no screen has subscribed; UserInfoUI adds and removes its handler with += and
        // -=.
        if (OnClickBtnBack != null)
        {
            OnClickBtnBack();
        }
        
    }


    public void SetTitleInfo(string str)
    {
        TitleText.SetText(str);
    }

    public static void ShowUI(System.Action<TopBarUI> callback = null)
    {
        GUIManager.Instance.ShowChildUI<TopBarUI>("TopBarUI", callback);
    }


    internal void SetFriendData(NIM.User.UserNameCard player)
    {
        friend = player;
        SetTitleInfo(L10N.Localize(friend.NickName));
    }

    internal void SetGroupData(NIM.Team.NIMTeamInfo data)
    {
        groupData = data;
        SetTitleInfo(L10N.Localize(groupData.Name));
    }

    internal void ShowTheStateButton(int buttonIndex)
    {
        // 0 shows Delete, 1 Viewfamilys, 2 Exitfamilys and 3 Share; any other value hides all
        // four.
        DeleteButton.transform.SetActive(buttonIndex==0);
        ViewfamilysButton.transform.SetActive(buttonIndex == 1);
        ExitfamilysButton.transform.SetActive(buttonIndex == 2);
        ShareButton.transform.SetActive(buttonIndex == 3);
    }
}
