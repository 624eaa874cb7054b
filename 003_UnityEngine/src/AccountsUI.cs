/*
 * Result panel opened as a child UI through the static Show, which loads the prefab by name.
 * OnAwake stores the current game state as a room state and finds the two buttons, and the
 * listener hooks attach and detach their handlers. Pressing the ready button destroys the panel's
 * own object, while the result button's handler does nothing.
 */
using UnityEngine;
using UnityEngine.UI;

public class AccountsUI : UIBase
{
    private Button ReadyButton;
	private Button ResultButton;

	MJRoomState roomtstate;

	public override void OnAwake()
    {
		// The direct cast throws InvalidCastException if the current state is not an MJRoomState,
		// so loading this panel outside a room fails here.
		roomtstate = (MJRoomState)GameManager.Instance.currentState;

        ReadyButton = transform.Find("ReadyButton").GetComponent<Button>();
		ResultButton = transform.Find("ResultButton").GetComponent<Button>();
    }

    protected override void InitUI() {}

    protected override void OnAddListener()
    {
        ReadyButton.onClick.AddListener(OnClickReadyButton);
        ResultButton.onClick.AddListener(OnClickResultButton);
    }

    protected override void OnRemoveListener()
    {
        ReadyButton.onClick.RemoveListener(OnClickReadyButton);
        ResultButton.onClick.RemoveListener(OnClickResultButton);
    }

    void OnClickResultButton()
    {
       
    }

    private void OnClickReadyButton()
    {
        CloseUI();
    }

    void CloseUI()
    {
        GameObject.Destroy(gameObject);
    }

    internal static void Show()
    {
        GUIManager.Instance.LoadChildUI<AccountsUI>("AccountsUI");
    }
}
