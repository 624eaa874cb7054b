/*
 * Fills one gift log row from four child text fields that Awake finds by name. The type argument
 * chooses the side shown: 2 shows the sender and a plus sign, and any other value shows the
 * recipient and a minus sign.
 */
using UnityEngine;
using Network.Message;

public class HistoryItemView : MonoBehaviour {

    Transform PlayerIDText;
    Transform TimeText;
    Transform PlayerNameText;
    Transform ValueText;

    void Awake()
    {
        PlayerIDText = transform.Find("PlayerIDText");
        TimeText = transform.Find("TimeText");
        PlayerNameText = transform.Find("PlayerNameText");
        ValueText = transform.Find("ValueText");

    }
    /// <param name="info"></param>
    /// <param name="type">1：送出，2：获得</param>
    internal void ShowTheGiftInfo(GiftToRoleLog info,int type)
    {
        if (type == 2)
        {
            // Numeric uids are turned into text by concatenating string.Empty.
            PlayerIDText.SetText(info.sendUid + string.Empty);
            PlayerNameText.SetText(info.sendRoleName);
        }
        else
        {
            PlayerIDText.SetText(info.toUid + string.Empty);
            PlayerNameText.SetText(info.toRoleName);
        }
        TimeText.SetText(DateUtil.GetTimeStr(info.time, "MM/dd HH:mm"));
        string sign = type == 2 ? "+" : "-";
        ValueText.SetText(sign + StringManager.Instance.GetMoneyShowStr(info.amount, 0));
        RefreshTheTextClor(type == 2);
    }

    void RefreshTheTextClor(bool isGet)
    {
        // Received rows color all four fields with one fixed RGB color built from 0–255
        // components; sent rows are gray.
        PlayerIDText.SetTextColor(isGet ? new Color(254/255f, 104 / 255f, 13/255f) : Color.gray);
        TimeText.SetTextColor(isGet ? new Color(254 / 255f, 104 / 255f, 13 / 255f) : Color.gray);
        PlayerNameText.SetTextColor(isGet ? new Color(254 / 255f, 104 / 255f, 13 / 255f) : Color.gray);

        ValueText.SetTextColor(isGet ? new Color(254 / 255f, 104 / 255f, 13 / 255f) : Color.gray);
    }
}
