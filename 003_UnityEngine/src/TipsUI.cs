/*
 * Shows a result dialog with separate success and failure panels. Show loads it through GUIManager
 * and then fills the panel chosen by isSucceed, while the OK button destroys the dialog.
 */
using UnityEngine;
using UnityEngine.UI;

public class TipsUI : UIBase
{
    private Button OKButton;
    private Transform Succeed;
    private Transform Fail;
    private Transform SucceedText;
    private Transform FailText;
    public override void OnAwake()
    {
        OKButton = transform.Find("Button").GetComponent<Button>();
        Succeed = transform.Find("Succeed");
        Fail = transform.Find("Fail");
        SucceedText = transform.Find("Succeed/SucceedText");
        FailText = transform.Find("Fail/FailText");
    }

    protected override void InitUI()
    {

    }

    protected override void OnAddListener()
    {
        OKButton.onClick.AddListener(CloseUI);
    }

    protected override void OnRemoveListener()
    {
        OKButton.onClick.RemoveListener(CloseUI);
    }


    void CloseUI()
    {
        Destroy(gameObject);
    }

    /// <summary>
    /// Exactly one panel is active, and only its text is set. For example, isSucceed false hides
    /// Succeed, shows Fail and writes str into FailText.
    /// </summary>
    void RefreshInfo(bool isSucceed,string str ="")
    {
        Succeed.SetActive(isSucceed);
        Fail.SetActive(!isSucceed);
        if (isSucceed)
        {
            SucceedText.SetText(str);
        }
        else
        {
            FailText.SetText(str);
        }
    }

    internal static void Show(bool isSucceed, string str)
    {
        GUIManager.Instance.LoadChildUI<TipsUI>("TipsUI", ui =>
        {
            ui.RefreshInfo(isSucceed,str);
        });
    }
}
