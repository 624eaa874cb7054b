/*
 * Platform login screen with one button that starts a WeChat login through
 * PlatformManager.Current. OnAwake hides the button, and InitUI shows the version text and reveals
 * the button only when the ShareSdk object is active. A click shows the loading indicator and
 * calls Login with loginGame as the callback, which on success asks the current LoginState to log
 * in to the region server.
 */
using UnityEngine;
using UnityEngine.UI;

[GUIAttribute]
public class PlatformLoginUI : UIBase
{
    Button mOkButton;
    Text VersionText;

    public override void OnAwake()
    {
        mOkButton = LayerFront.Find("OKButton").GetComponent<Button>();
        mOkButton.transform.SetActive(false);
        VersionText = LayerFront.Find("VersionText").GetComponent<Text>();

    }

    protected override void InitUI()
    {
        base.InitUI();
        VersionText.text = "版本：" + GameConfig.version;

        GameObject shareObj = SDKPlatformManager.Instance.ShareSdk.gameObject;
        Debug.Log("===================shareObj==null:" + (shareObj == null));
        Debug.Log("===================shareObj.activeInHierarchy:" + shareObj.activeInHierarchy);
        Debug.Log("===================shareObj.activeSelf:" + shareObj.activeSelf);
        // The button is revealed only if the share object is active both by itself and in the
        // hierarchy, and otherwise it stays hidden from OnAwake.
        if (shareObj == null || !shareObj.activeInHierarchy || !shareObj.activeSelf)
        {
            return;
        }
        mOkButton.transform.SetActive(true);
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
        LoadingIndicator.Show();

        Debug.Log(" OnLoginButtonClicked ......");
		PlatformManager.Current.Login((int)cn.sharesdk.unity3d.PlatformType.WeChat,loginGame);
    }
    void loginGame(bool result)
    {
        if (result)
        {

            LoginState _currentState = (LoginState)GameManager.Instance.currentState;
            if (_currentState != null)
            {
                _currentState.TryLoginRegionServer();
            }
        }
    }
}
