/*
 * Username login screen. OnAwake forces portrait orientation, finds the field and button under
 * LayerFront, and refills the field with the name saved under the LastUserName preference. On OK,
 * an empty name is ignored. Otherwise the name is saved to the preferences and the DataPool. Then
 * the current LoginState tries the region server login when GameConfig.IsPending is true, or the
 * server list UI is loaded when it is false.
 */
using UnityEngine;
using UnityEngine.UI;

[GUIAttribute]
class LoginUI : UIBase
{
    InputField mUsernameField;
    Button mOkButton;

    public override void OnAwake()
    {
        Screen.orientation = ScreenOrientation.Portrait;
        GUIManager.Instance.orientationScreen(true);
        mUsernameField = LayerFront.Find("UserNameInputField").GetComponent<InputField>();
        mOkButton = LayerFront.Find("OKButton").GetComponent<Button>();
        mUsernameField.text = PlayerPrefs.GetString("LastUserName");
    }

    protected override void OnAddListener()
    {
        mOkButton.onClick.AddListener(OnLoginButtonClicked);
    }

    protected override void OnRemoveListener()
    {
        mOkButton.onClick.RemoveListener(OnLoginButtonClicked);
    }
    void OnLoginButtonClicked()
    {
        if (string.IsNullOrEmpty(mUsernameField.text))
            return;
        PlayerPrefs.SetString("LastUserName", mUsernameField.text);
        GameManager.Instance.DataPool.Username = mUsernameField.text;

        if (GameConfig.IsPending)
        {
            LoginState _currentState = (LoginState)GameManager.Instance.currentState;
            if (_currentState != null)
            {
                _currentState.TryLoginRegionServer();
            }
        }
        else
        {
            GUIManager.Instance.LoadUI<ServerListUI>("ServerListUI");
        }
    }
}
