/*
 * Screen for creating a chat group. The create button sends a request with the typed name, and the
 * answer arrives through NimHandler.Event_CREATE_TEAM_ANSWER, which shows either a success tip or
 * the tip for the returned error. Show loads the screen and attaches the top bar, then fills in
 * the member limit and the remaining group count from SystemSettingConfig and
 * WYYIMChatSDKService.totalTeamNum. Listeners for the back button, the create button and the
 * answer event are added and removed in matching pairs.
 */
using UnityEngine;
using Network.Message;
using UnityEngine.UI;

public class CreateGroupUI : UIBase
{
    TopBarUI topBarUI;
    InputField GroupNameInputField;
    Button CreateButton;
    Transform GroupNumText;
    Transform GroupRoleMaxNumText;

    public override void OnAwake()
    {
        GroupNameInputField = LayerFront.Find("GroupNameInputField"). GetComponent<InputField>();
        CreateButton = LayerFront.Find("CreateButton"). GetComponent<Button>();
        GroupNumText = LayerFront.Find("GroupNumText");
        GroupRoleMaxNumText = LayerFront.Find("GroupRoleMaxNumText");
    }

    protected override void InitUI()
    {
		             
    }

    protected override void OnAddListener()
    {
        topBarUI.OnClickBtnBack += OnClickExitButn;
        CreateButton.onClick.AddListener(OnClickCreateButton);
        NimHandler.Event_CREATE_TEAM_ANSWER += OnCreateTeamAnswer;

    }
    protected override void OnRemoveListener()
    {
        topBarUI.OnClickBtnBack -= OnClickExitButn;
        CreateButton.onClick.RemoveListener(OnClickCreateButton);
        NimHandler.Event_CREATE_TEAM_ANSWER -= OnCreateTeamAnswer;
    }

    void OnClickCreateButton()
    {
        // An empty name sends nothing; any non-empty text is sent exactly as typed.
        if (GroupNameInputField.text != string.Empty)
        {
            PlayerRequest.CreateGroupRequest(GameManager.Instance.NetworkManager, GroupNameInputField.text);
        }
        
        int maxNameLength = ConfigManager.Get<SystemSettingConfig>().groupNameMaxLength;

        // Shows a tip when the text is longer than groupNameMaxLength characters.
        if (GroupNameInputField.text.Length > maxNameLength)
        {
            TipsUI.Show(false, L10N.Localize("群名字过长"));
        }
    }

    private void OnCreateTeamAnswer(NimCreateTeamAnswer answer)
    {
        // A result of 0 counts as success; any other value hands nim_result to NimResultInfo for
        // its tip.
        if (answer.result == 0)
        {
            TipsUI.Show(false, "创建群成功！");
        }
        else
        {
            NimResultInfo.ShowTips(answer.nim_result);
        }
    }

    private void ShowMyGroupInfo()
    {
        int maxMemberNum = ConfigManager.Get<SystemSettingConfig>().maxGroupMemberNum;
        int maxGroupNum = ConfigManager.Get<SystemSettingConfig>().maxGroupNum;
        GroupRoleMaxNumText.SetText(L10N.Localize(maxMemberNum + "人"));
        int ownedGroupNum = WYYIMChatSDKService.totalTeamNum;
        // Shows how many more groups can be created. For example, with maxGroupNum 5 and
        // totalTeamNum 2 the text is 3 followed by the unit. The whole concatenated string is what
        // gets localized.
        GroupNumText.SetText(L10N.Localize((maxGroupNum - ownedGroupNum) + "个"));
    }

    void OnClickExitButn()
    {
        MainPageGroupUI.Show(null, false);
    }

    internal static void Show()
    {
        GUIManager.Instance.LoadUI<CreateGroupUI>("CreateGroupUI", ui =>
        {
            GUIManager.Instance.ShowChildUI<TopBarUI>("TopBarUI",
                topui =>
                {
                    ui.topBarUI = topui;
                    ui.topBarUI.SetTitleInfo(L10N.Localize("创建群"));

                    // Called inside the top bar callback, so it runs only after both the screen
                    // and the top bar have loaded.
                    ui.ShowMyGroupInfo();

                });
        });
    }
}
