/*
 * Rules panel loaded as a child UI by the static Show, with an empty setup callback; its one
 * control is the close button under Image_Glass, which destroys the panel's game object.
 */
using UnityEngine;
using UnityEngine.UI;

public class GameRulesUI : UIBase
{
    private Button btn_close;

    public override void OnAwake()
    {
        btn_close = transform.Find("Image_Glass/Button_Close").GetComponent<Button>();
    }

    protected override void OnAddListener()
    {
        btn_close.onClick.AddListener(OnClickClose);
    }

    protected override void OnRemoveListener()
    {
        btn_close.onClick.RemoveListener(OnClickClose);
    }

    void OnClickClose()
    {
        GameObject.Destroy(gameObject);
    }

    internal static void Show()
    {
        GUIManager.Instance.LoadChildUI<GameRulesUI>("GameRulesUI", (GameRulesUI ui) => { });
    }

}
