/*
 * Screen listing gold gift logs on two tabs, received and sent. Turning a tab on sends a log
 * request of type 2 for received or 1 for sent. The answer arrives through the gift-log event
 * subscribed in OnAwake and refills the shared list, using the row callback that matches the
 * answer type. Show opens on the received tab and issues the type-2 request itself, then attaches
 * the top bar, whose back button returns to the user info page.
 */
using NIM.Team;
using Network.Message;
using UnityEngine;
using UnityEngine.UI;

public class GiveHistoryUI : UIBase {

    TopBarUI topBarUI;
    ListView WaterList;
    Transform GetLabel;
    Transform GiftLabel;
    Toggle GetToggle;
    Toggle GiftToggle;

    public override void OnAwake()
    {
        WaterList = LayerFront.Find("Comp_Scroll/Comp_grid").GetComponent<ListView>();
        GetToggle = LayerFront.Find("ButnToggleGroup/GetToggle").GetComponent<Toggle>();
        GiftToggle = LayerFront.Find("ButnToggleGroup/GiftToggle").GetComponent<Toggle>();
        GetLabel = LayerFront.Find("ButnToggleGroup/GetToggle/Text");
        GiftLabel = LayerFront.Find("ButnToggleGroup/GiftToggle/Text");
        PlayerHandler.Event_GIFT_WATER_ANSWER += RefreshTheWaterList;
    }


    protected override void InitUI()
    {
    }

    protected override void OnAddListener() {
		topBarUI.OnClickBtnBack += OnClickExitButn;
        GetToggle.onValueChanged.AddListener(GetToggleOnClick);
        GiftToggle.onValueChanged.AddListener(GiftToggleOnClick);
	}

    protected override void OnRemoveListener() {
        topBarUI.OnClickBtnBack -= OnClickExitButn;
        PlayerHandler.Event_GIFT_WATER_ANSWER -= RefreshTheWaterList;
        GetToggle.onValueChanged.RemoveListener(GetToggleOnClick);
        GiftToggle.onValueChanged.RemoveListener(GiftToggleOnClick);
    }

    /// <summary>
    /// Recolors both tab labels every frame from the toggle state: white when selected, a fixed
    /// other color when not.
    /// </summary>
    public override void Update()
    {
        GiftLabel.SetTextColor(GiftToggle.isOn ? new Color(1f, 1f, 1) : new Color(1.0903226f, 0.6627451f, 0f, 1f));
        GetLabel.SetTextColor(GetToggle.isOn ? new Color(1f, 1f, 1) : new Color(1.0903226f, 0.6627451f, 0f, 1f));
    }


    private void GiftToggleOnClick(bool isOn)
    {
        // Only a toggle turning on sends a request, so the tab being switched off sends nothing
        // and a tab change yields one request.
        if (isOn)
        {
            //发送请求,默认赠送列表
            PlayerRequest.PlayerGiftLogRequest(GameManager.Instance.NetworkManager, 1);
        }
    }

    private void GetToggleOnClick(bool isOn)
    {
        if (isOn)
        {
            //发送请求,默认获得列表
            PlayerRequest.PlayerGiftLogRequest(GameManager.Instance.NetworkManager, 2);
        }
    }

    void RefreshTheWaterList(PlayGiftLogAnswer answer)
    {
        answer.logs.Reverse();

        //初始化数据
        if (answer.type == 2)//可获得
        {
            // Type 2 answers are shown as received rows; every other type value falls through to
            // the sent rows.
            WaterList.InitListView(answer.logs, OnInitGetWaterView);
        }
        else//可赠送
        {
            WaterList.InitListView(answer.logs, OnInitGiftWaterView);
        }
    }

    void OnInitGiftWaterView(GameObject go, object info)
    {
        // Both row callbacks add the same components and differ only in the type passed to
        // ShowTheGiftInfo, which chooses sender or recipient fields.
        go.GetOrAdd<EmptyGraphic>();
        var item = go.GetOrAdd<HistoryItemView>();
        item.ShowTheGiftInfo((GiftToRoleLog)info,1);
    }

    void OnInitGetWaterView(GameObject go, object info)
    {
        go.GetOrAdd<EmptyGraphic>();
        var item = go.GetOrAdd<HistoryItemView>();
        item.ShowTheGiftInfo((GiftToRoleLog)info,2);
    }


    void OnClickExitButn()
    {
        MainPageGroupUI.ShowUserInfo(null, true);
    }

    internal static void Show()
    {
        GUIManager.Instance.LoadUI<GiveHistoryUI>("GiveHistoryUI", (ui) =>
        {
            ui.GetToggle.isOn = true;
            PlayerRequest.PlayerGiftLogRequest(GameManager.Instance.NetworkManager, 2);
            GUIManager.Instance.ShowChildUI<TopBarUI>("TopBarUI", (topui) =>
            {
                ui.topBarUI = topui;
                ui.topBarUI.SetTitleInfo(L10N.Localize("转赠记录"));
            });
        }, false);
    }
}
