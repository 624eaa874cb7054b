/*
 * Builds the personal center screen from the local player's record in the DataPool and keeps it
 * current through events. InitUI fills in the name, id, balances, version and head image, then
 * asks the chat SDK for the unread system message count. That answer arrives through
 * Event_HANDLE_QUERY_UNREAD_COUNT and drives the badge. Tapping the system message button queries
 * the messages, and the result event opens SystemMessageUI. Show loads this screen, then attaches
 * a TopBarUI whose back button returns to the main page.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using Network.Message;
using UnityEngine.EventSystems;
using Network;
using Newtonsoft.Json;

public class UserInfoUI : UIBase
{
    TopBarUI topBarUI;
    private Button ExitButton;
    private RawImage headIcon;
    private Transform NameText;
    private Transform IDText;
    private Transform MoneyObj;
    private Transform ItemObj;
    private Transform YJObj;
    private Transform VersionObj;
    private Button CheckForWater;
    private Button SystemMessage;
    private Button CheckGiveHistory;
    private Transform SysMsgNumShow;
    private Transform NumText;

    public override void OnAwake()
    {
        // Every element is looked up under LayerFront rather than the root transform, so these
        // prefab paths are relative to that layer.
        ExitButton = LayerFront.Find("ExitButton").GetComponent<Button>();
        headIcon = LayerFront.Find("headIcon").GetComponent<RawImage>();
        NameText = LayerFront.Find("NameText");
        IDText = LayerFront.Find("IDText");
        MoneyObj = LayerFront.Find("Content/MoneyObj");
        ItemObj = LayerFront.Find("Content/ItemObj");
        YJObj = LayerFront.Find("Content/YJObj");
        VersionObj = LayerFront.Find("Content/VersionObj");

        CheckForWater = LayerFront.Find("Content/CheckForWater").GetComponent<Button>();
        CheckGiveHistory = LayerFront.Find("Content/CheckGiveHistory").GetComponent<Button>();
        SystemMessage = LayerFront.Find("Content/SystemMessage").GetComponent<Button>();
        SysMsgNumShow = LayerFront.Find("Content/SystemMessage/SysMsgNumShow");
        NumText = LayerFront.Find("Content/SystemMessage/SysMsgNumShow/NumText");
    }

    protected override void InitUI()
    {
        int uId = GameManager.Instance.DataPool.localPlayerInfo.uid;
        string url =  GameManager.Instance.DataPool.localPlayerInfo.portrait;
        
        NameText.SetText(GameManager.Instance.DataPool.localPlayerInfo.name);
        IDText.SetText("ID:" + GameManager.Instance.DataPool.localPlayerInfo.uid);
        MoneyObj.transform.Find("NumText").SetText(GameManager.Instance.DataPool.localPlayerInfo.money + "");
        // Gold and commission pass through GetgoldShowStr with 0 as the second argument, while
        // money is printed raw. RefreshPlayerMoneyShow repeats these three lines and must stay in
        // step with them.
        ItemObj.transform.Find("NumText").SetText(StringManager.Instance.GetgoldShowStr(GameManager.Instance.DataPool.localPlayerInfo.gold, 0) + "");
        YJObj.transform.Find("NumText").SetText(StringManager.Instance.GetgoldShowStr(GameManager.Instance.DataPool.localPlayerInfo.commission_gold, 0) + "");
        // The commission row is visible only when the DataPool reports the player as a game agent.
        YJObj.SetActive(GameManager.Instance.DataPool.isGameAgent());
        VersionObj.transform.Find("NumText").SetText(GameConfig.version);

        UIHelper.GetHttpImg(url, uId, ref headIcon);

        // The count comes back later through Event_HANDLE_QUERY_UNREAD_COUNT and is handled by
        // ShowTheHandleQueryUnreadCount.
        PlatformManager.Current.IMChatSDK.GetQueryUnreadCount();
    }

    protected override void OnAddListener()
    {
        PlayerHandler.Event_UPDATE_PLAYER_DATA += RefreshPlayerMoneyShow;
        // Relies on topBarUI, which Show assigns once the TopBarUI has been shown; if topBarUI is
        // still null here, this line throws.
        topBarUI.OnClickBtnBack += OnClickBackButn;
        CheckForWater.onClick.AddListener(ShowBattleWater);
        CheckGiveHistory.onClick.AddListener(ShowGiveHistory);
        ExitButton.onClick.AddListener(OnClickExitButn);
        SystemMessage.onClick.AddListener(OnclickSystemMessage);
        // Static events hold a reference to this instance's handlers until the matching -= in
        // OnRemoveListener runs.
        WYYIMChatSDKService.Event_SYS_MSG_QUERY_RESULT += QueryMessageResult;
        WYYIMChatSDKService.Event_HANDLE_QUERY_UNREAD_COUNT += ShowTheHandleQueryUnreadCount;
    }

    private void ShowTheHandleQueryUnreadCount(int count)
    {
        // A count of 0 hides the badge; a count of 3 shows it with the text 3.
        SysMsgNumShow.SetActive(count != 0);
        NumText.SetText(count + "");
    }

    private void QueryMessageResult(NIM.SysMessage.NIMSysMsgQueryResult result)
    {
        SystemMessageUI.Show(result);
    }

    private void OnclickSystemMessage()
    {
        PlatformManager.Current.IMChatSDK.GetQueryMessage();
    }

    private void ShowGiveHistory()
    {
        GiveHistoryUI.Show();
    }

    private void ShowBattleWater() {
        BattleWaterUI.Show();
    }

    protected override void OnRemoveListener()
    {
        PlayerHandler.Event_UPDATE_PLAYER_DATA -= RefreshPlayerMoneyShow;
        topBarUI.OnClickBtnBack -= OnClickBackButn;
        CheckForWater.onClick.RemoveListener(ShowBattleWater);
        CheckGiveHistory.onClick.RemoveListener(ShowGiveHistory);
        ExitButton.onClick.RemoveListener(OnClickExitButn);
        SystemMessage.onClick.RemoveListener(OnclickSystemMessage);
        WYYIMChatSDKService.Event_SYS_MSG_QUERY_RESULT -= QueryMessageResult;
        WYYIMChatSDKService.Event_HANDLE_QUERY_UNREAD_COUNT -= ShowTheHandleQueryUnreadCount;
    }

    void RefreshPlayerMoneyShow()
    {
        MoneyObj.transform.Find("NumText").SetText(GameManager.Instance.DataPool.localPlayerInfo.money + "");
        ItemObj.transform.Find("NumText").SetText(StringManager.Instance.GetgoldShowStr(GameManager.Instance.DataPool.localPlayerInfo.gold ,0) + "");
        YJObj.transform.Find("NumText").SetText(StringManager.Instance.GetgoldShowStr(GameManager.Instance.DataPool.localPlayerInfo.commission_gold, 0) + "");
    }

    void OnClickBackButn()
    {
        MainPageGroupUI.Show();
    }

    private void OnClickExitButn()
    {
        Debug.Log("OnClickExitButn");
        MessageBox.MsgBox(L10N.Localize("是否确定退出？"), true, (ok) =>
        {
            if (ok)
            {
                Debug.Log("确定退出");
                // Both stored flags are reset to 0 before the platform exit, so the next launch
                // reads them as cleared.
                PlayerPrefs.SetInt("FirstOpen", 0);
                PlayerPrefs.SetInt("LoginPlatForm", 0);
                PlatformManager.Current.Exit();
            }
        });
    }

    internal static void Show()
    {
        // The top bar is shown only after this screen has loaded. Its reference and localized
        // title are set in the nested callback.
        GUIManager.Instance.LoadUI<UserInfoUI>("UserInfoUI", ui =>
        {
            GUIManager.Instance.ShowChildUI<TopBarUI>("TopBarUI", (topui) =>
            {
                ui.topBarUI = topui;
                ui.topBarUI.SetTitleInfo(L10N.Localize("个人中心"));
            });
        });
    }
}
