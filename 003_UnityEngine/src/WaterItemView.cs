/*
 * Row view for one battle-log entry. Awake finds four text children, and ShowTheBattleInfo fills
 * them with the group name, the time formatted as MM/dd HH:mm, the game name and the score. All
 * four texts are then coloured by the score's sign.
 */
using UnityEngine;
using UnityEngine.UI;

public class WaterItemView : MonoBehaviour
{
    private Transform GroupNameText;
    private Transform TimeText;
    private Transform GameNameText;
    private Transform ValueText;

    void Awake()
    {
        GroupNameText = transform.Find("GroupNameText");
        TimeText = transform.Find("TimeText");
        GameNameText = transform.Find("GameNameText");
        ValueText = transform.Find("ValueText");
    }

    

    internal void ShowTheBattleInfo(Network.Message.PlayGameLog info)
    {
        GroupNameText.SetText(info.gname);
        TimeText.SetText(DateUtil.GetTimeStr(info.time, "MM/dd HH:mm"));

        // An unknown subtype leaves the game name text unchanged.
        if (PlatformGameConfig.subTypeDic.ContainsKey(info.gameSubType))
        {
            GameNameText.SetText(PlatformGameConfig.subTypeDic[info.gameSubType]);
        }
        // Only positive scores get a '+' prefix; a score of 0 is shown with no sign.
        string symbol = info.score > 0 ? "+" : string.Empty;
        ValueText.SetText(symbol + StringManager.Instance.GetMoneyShowStr(info.score,0));
        RefreshTheTextClor(info.score);
    }

    private void RefreshTheTextClor(int score)
    {
        // Zero and positive scores use the fixed custom colour; only negative scores turn gray.
        GroupNameText.SetTextColor(score >= 0 ? new Color (0.996078431372549f,0.407843137254902f,0.0509803921568627f):Color.gray);
        TimeText.SetTextColor(score >= 0 ? new Color (0.996078431372549f,0.407843137254902f,0.0509803921568627f):Color.gray);
        GameNameText.SetTextColor(score >= 0 ? new Color (0.996078431372549f,0.407843137254902f,0.0509803921568627f):Color.gray);
        ValueText.SetTextColor(score >= 0 ? new Color (0.996078431372549f,0.407843137254902f,0.0509803921568627f):Color.gray);

    }
}
