/*
 * Shows a mahjong card-exchange direction panel: Show loads it as a child UI through GUIManager
 * and, in the load callback, calls ShowObjByEnum with the chosen way. OnAwake caches the child
 * transforms by name and hides them, so ShowObjByEnum depends on OnAwake having run first.
 * ShowObjByEnum reveals the background and title, enables only the direction object that matches
 * the way, and sets the localized rule text. CloseUI looks up the loaded panel and destroys its
 * GameObject if one exists.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using Newtonsoft.Json;
using Network.Message;

public class MJRotateCardPanel : UIBase
{
    Transform clockwiseObj;
    Transform anticlockwiseObj;
    Transform facetofaceObj;
    Transform bgImage;
    Transform TitleText;
    Transform RuleText;
    public MJRotateCardPanel()
    {

    }
    public override void OnAwake()
    {
        clockwiseObj=this.transform.Find("Clockwise");
        anticlockwiseObj=this.transform.Find("Anticlockwise");
        facetofaceObj=this.transform.Find("facetoface");
        TitleText=this.transform.Find("Text");
        RuleText=this.transform.Find("DirText");
        bgImage=this.transform.Find("BG");
        hideObj();
    }
    public void hideObj()
    {
        bgImage.gameObject.SetActive(false);
        TitleText.gameObject.SetActive(false);
        clockwiseObj.SetActive(false);
        anticlockwiseObj.SetActive(false);
        facetofaceObj.SetActive(false);
    }
    public void ShowObjByEnum(MJChangeCardsWay way)
    {
        bgImage.gameObject.SetActive(true);
        TitleText.gameObject.SetActive(true);
        clockwiseObj.SetActive(way==MJChangeCardsWay.CLOCK_WISE);
        anticlockwiseObj.SetActive(way==MJChangeCardsWay.COUNTER_CLOCK_WISE);
        // IS_ON selects the face-to-face object; a way matching none of the three cases leaves
        // every direction object hidden but still shows the background, title and rule text.
        facetofaceObj.SetActive(way==MJChangeCardsWay.IS_ON);
        ShowRuleTextByEnum(way);
        Debug.Log("换牌方式是："+StringManager.Instance.GetChangeCardsWayStr(way));
    }
    public void ShowRuleTextByEnum(MJChangeCardsWay way)
    {
        TransformExtension.SetText(RuleText,L10N.Localize(StringManager.Instance.GetChangeCardsWayStr(way)));
    }
    public void Close( )
    {
        GameObject.Destroy(gameObject);
    }

    internal static void CloseUI()
    {
        MJRotateCardPanel ui = GUIManager.Instance.GetChildUI<MJRotateCardPanel>();

        if (ui != null)
        {
            ui.Close();
        }
    }

    internal static void Show(MJChangeCardsWay way)
    {
        GUIManager.Instance.LoadChildUI<MJRotateCardPanel>("MJRotateCardPanel", (ui) =>
        {
             ui.ShowObjByEnum(way);
        });
    }
}
