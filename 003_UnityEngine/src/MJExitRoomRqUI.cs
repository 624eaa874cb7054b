/*
 * Confirmation panel for asking to dismiss the current room. OnAwake finds the input field and two
 * buttons under Image_Glass. Send issues PlayerDismissRoomRequest through the game's network
 * manager and then destroys the panel, while close only destroys it.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using Network.Message;

public class MJExitRoomRqUI : UIBase
{
    public InputField input;
    public Button btn_send;
    public Button btn_close;
    private MJRoomState roomState;

    public override void OnAwake()
    {
        // The cast throws if the current state is not an MJRoomState.
        roomState = (MJRoomState)GameManager.Instance.currentState;
        input = transform.Find("Image_Glass/InputField").GetComponent<InputField>();
        btn_send = transform.Find("Image_Glass/Button_Send").GetComponent<Button>();
        btn_close = transform.Find("Image_Glass/Button_Close").GetComponent<Button>();
    }

    protected override void OnAddListener()
    {
        btn_send.onClick.AddListener(SendRequest);
        btn_close.onClick.AddListener(Close);
    }

    protected override void OnRemoveListener()
    {
        btn_send.onClick.RemoveListener(SendRequest);
        btn_close.onClick.RemoveListener(Close);
    }

    private void SendRequest()
    {
        PlayerRequest.PlayerDismissRoomRequest(GameManager.Instance.NetworkManager);
        Close();
    }

    private void Close()
    {
        GameObject.Destroy(gameObject);
    }



    #region static methods

    internal static void Show()
    {
        GUIManager.Instance.LoadChildUI<MJExitRoomRqUI>("MJExitRoomRqUI");
    }

    #endregion
}
