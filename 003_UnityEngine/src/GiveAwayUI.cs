/*
 * Screen for giving gold to one contact. Show loads it, stores the chosen name card and then
 * attaches the top bar titled with the contact's nickname. The back button returns to the chat
 * with that contact. The local player's gold is shown on init and again on every player-data
 * update event, and the give button sends the transfer request.
 */
using UnityEngine;
using UnityEngine.UI;
using NIM.User;

public class GiveAwayUI : UIBase {

	TopBarUI topBarUI;
    private UserNameCard CurPlayer;
    InputField NumInputField;
    Button GiveButton;
    Transform MyNumText;

    public override void OnAwake()
    {
        MyNumText = LayerFront.Find("MyNumText");
        NumInputField = LayerFront.Find("NumInputField").GetComponent<InputField>();
        GiveButton = LayerFront.Find("GiveButton").GetComponent<Button>();
    }

    protected override void InitUI()
    {
        RefreshPlayerMoneyShow();
    }

    protected override void OnAddListener() {
		topBarUI.OnClickBtnBack += OnClickExitButn;
        PlayerHandler.Event_UPDATE_PLAYER_DATA += RefreshPlayerMoneyShow;
        GiveButton.onClick.AddListener(OnClickGiveButton);
	}

    protected override void OnRemoveListener() {
		topBarUI.OnClickBtnBack -= OnClickExitButn;
        PlayerHandler.Event_UPDATE_PLAYER_DATA -= RefreshPlayerMoneyShow;
        GiveButton.onClick.RemoveListener(OnClickGiveButton);
    }

    private void OnClickGiveButton()
    {
        // Empty input sends nothing. Other text goes through int.Parse, which throws if it is not
        // a whole number in int range. The main page opens right after the request, without
        // waiting for a reply.
        if (NumInputField.text != string.Empty)
        {
            //向联系人转赠
            PlayerRequest.GiftToFriendRequset(GameManager.Instance.NetworkManager, CurPlayer.AccountId,int.Parse(NumInputField.text));
            //跳转界面
            MainPageGroupUI.Show(null, true);
        }
    }

    void RefreshPlayerMoneyShow()
    {
        MyNumText.SetText(L10N.Localize((StringManager.Instance.GetgoldShowStr(GameManager.Instance.DataPool.localPlayerInfo.gold, 0)) + string.Empty));
    }

    void OnClickExitButn ()
	{
		GameChatUI.Show (CurPlayer);
	}

    internal static void Show(UserNameCard player)
    {
        GUIManager.Instance.LoadUI<GiveAwayUI>("GiveAwayUI", (ui) =>
        {
            ui.CurPlayer = player;
            GUIManager.Instance.ShowChildUI<TopBarUI>("TopBarUI", (topui) =>
            {
                ui.topBarUI = topui;
                ui.topBarUI.SetTitleInfo(L10N.Localize(player.NickName));
            });
        }, false);
    }
}
