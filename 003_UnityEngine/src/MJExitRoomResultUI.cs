/*
 * Dialog showing each player's reply to a request to dismiss the room. Show reuses an open
 * instance or loads a new one, and then ShowResult rebuilds the text from
 * DataPool.roomPlayerDismissDic, one line per player with localized agree or disagree text. The OK
 * and NO buttons appear only while the local player's id is not yet a key. Either button sends
 * PlayerDismissRoomReplyRequest with true or false and hides both buttons, and Close destroys the
 * dialog.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using Network.Message;

public class MJExitRoomResultUI : UIBase
{
    private Text txt_content;
    private MJRoomState roomState;
    private Button OKButton;
    private Button NOButton;

    public override ChildType ChildType
    {
        get
        {
            return ChildType.LoadingWindow;
        }
    }

    public override void OnAwake()
    {
        roomState = (MJRoomState)GameManager.Instance.currentState;
        txt_content = transform.Find("Image_Glass/Text_Content").GetComponent<Text>();
        OKButton = transform.Find("Image_Glass/OKButton").GetComponent<Button>();
        NOButton = transform.Find("Image_Glass/NOButton").GetComponent<Button>();

        txt_content.text = string.Empty;
        ShowActionButton(false);
    }

    protected override void OnAddListener()
    {
        OKButton.onClick.AddListener(SendOKRequest);
        NOButton.onClick.AddListener(SendNORequest);
    }

    protected override void OnRemoveListener()
    {
        OKButton.onClick.RemoveListener(SendOKRequest);
        NOButton.onClick.RemoveListener(SendNORequest);
    }

    private void SendOKRequest()
    {
        PlayerRequest.PlayerDismissRoomReplyRequest(GameManager.Instance.NetworkManager, true);
        ShowActionButton(false);
    }

    private void SendNORequest()
    {
        PlayerRequest.PlayerDismissRoomReplyRequest(GameManager.Instance.NetworkManager, false);
        ShowActionButton(false);
    }

    private void CloseUI()
    {
        GameObject.Destroy(gameObject);
    }


    public void ShowResult()
    {
        txt_content.text = string.Empty;

        // Buttons are only turned on here, never off, so on a reused instance they stay hidden
        // after the local player has replied, because the reply handlers hid them.
        if (!GameManager.Instance.DataPool.roomPlayerDismissDic.ContainsKey(roomState.MJLocalPlayer.getId()))
        {
            ShowActionButton(true);
        }


        foreach (var key in GameManager.Instance.DataPool.roomPlayerDismissDic.Keys)
        {
            // The key comes from the same dictionary's key enumeration, so the lookup cannot miss.
            // The text was reset to empty above, so repeated calls do not duplicate lines.
            bool agreed = GameManager.Instance.DataPool.roomPlayerDismissDic[key];

            PlayerInfo _playerInfo = roomState.GetPlayerInfo(key);
            txt_content.text += _playerInfo.getName() + (agreed ? L10N.Localize("同意解散房间") : L10N.Localize("不同意解散房间")) + "\n";
        }

    }

    void ShowActionButton(bool v)
    {
        OKButton.transform.SetActive(v);
        NOButton.transform.SetActive(v);
    }
    #region static methods
    internal static void Close()
    {
        MJExitRoomResultUI ui = GUIManager.Instance.GetChildUI<MJExitRoomResultUI> ();
        if (ui != null){
            ui.CloseUI ();
        }
    }

    internal static void Show()
    {
		MJExitRoomResultUI ui = GUIManager.Instance.GetChildUI<MJExitRoomResultUI>();
		if (ui != null)
		{
			ui.ShowResult();
		}
		else
		{
			GUIManager.Instance.LoadChildUI<MJExitRoomResultUI>("MJExitRoomResultUI",(MJExitRoomResultUI uui)=>{
				uui.ShowResult();
			});
		}
    }

    #endregion
}
