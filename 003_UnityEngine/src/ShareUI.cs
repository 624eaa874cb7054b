/*
 * Share popup loaded as a child UI for a chat group, with one button for a WeChat chat share and
 * one for a Moments share, plus a back button. Show stores the group in the data field once the
 * popup is loaded. Both share actions read their title and links from SystemSettingConfig's share
 * settings. The back button destroys the popup's own GameObject.
 */
using UnityEngine;

using UnityEngine.UI;
using NIM.Team;

public class ShareUI : UIBase {

    Button BackButton;
    Button WeixinButton;
    Button PengyouquanButton;
    /// <summary>
    /// Set by Show's load callback; only the WeChat chat share reads it, so that click needs it to
    /// be non-null.
    /// </summary>
    NIMTeamInfo data;

    #region Default
    // Use this for initialization
    public override void OnAwake()
    {
        // Looks the buttons up on the popup's own transform rather than under LayerFront.
        BackButton = transform.Find("BackButton").GetComponent<Button>();
        WeixinButton = transform.Find("WeixinButton").GetComponent<Button>();
        PengyouquanButton = transform.Find("PengyouquanButton").GetComponent<Button>();
    }

    protected override void InitUI()
    {
        
    }

    protected override void OnAddListener()
    {
        PengyouquanButton.onClick.AddListener(OnPengyouquanButtonClicked);
        WeixinButton.onClick.AddListener(OnWeixinButtonClicked);
        BackButton.onClick.AddListener(OnBackButtonClicked);
    }

    protected override void OnRemoveListener()
    {
        PengyouquanButton.onClick.RemoveListener(OnPengyouquanButtonClicked);
        WeixinButton.onClick.RemoveListener(OnWeixinButtonClicked);
        BackButton.onClick.RemoveListener(OnBackButtonClicked);
    }

    void OnBackButtonClicked()
    {
        CloseUI();
    }

    void CloseUI()
    {
        // Destroying the GameObject removes the popup outright instead of handing it back to
        // GUIManager.
        Destroy(gameObject);
    }

    void OnWeixinButtonClicked()
    {
        SystemSettingConfig.ShareInfoSetting setting = ConfigManager.Get<SystemSettingConfig>().shareInfoSetting;
        // The description template is filled positionally: {0} is the team id, {1} the team name,
        // {2} the local player's uid and {3} the player's name.
        PlatformManager.Current.SharedWeChatInfo(setting.title, string.Format(setting.desc, data.TeamId, data.Name, GameManager.Instance.DataPool.localPlayerInfo.uid,GameManager.Instance.DataPool.localPlayerInfo.name),setting.titleUrl,setting.url);
    }

    void OnPengyouquanButtonClicked()
    {
        SystemSettingConfig.ShareInfoSetting setting = ConfigManager.Get<SystemSettingConfig>().shareInfoSetting;
        // The Moments share sends only the configured title and links and carries no group or
        // player data.
        PlatformManager.Current.SharedWeChatMomentsInfo(setting.title, setting.titleUrl, setting.url);
    }
    #endregion

    static internal void Show(NIMTeamInfo _data)
    {
        GUIManager.Instance.LoadChildUI<ShareUI>("ShareUI", delegate(ShareUI ui)
        {
            ui.data = _data;
        });
    }
}
