/*
 * Picker shown when several cards qualify for an AnGang action. Show loads the panel and passes
 * the candidate cards and activity index to SetMahjongItem, which shows one slot per card and
 * stores the card and index on each slot's Mahjong component. Clicking a slot sends an AnGang
 * activity request for that card with the local player's id, clears the room state's canDoAction
 * flag and destroys the panel.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.EventSystems;
using Network.Message;

public class MJCanGangCardUI : UIBase
{
    private List<Transform> gangCardObjectList;
    private MJRoomState roomState;
    public override void OnAwake()
    {
        roomState =(MJRoomState)GameManager.Instance.currentState ;
        gangCardObjectList = new List<Transform>();
        // Three slots, gangCard/CardItem0 to CardItem2, are looked up. Because cardItem is
        // declared inside the loop body, each click closure captures its own slot and reports that
        // slot, not the last one.
        for (int i = 0; i < 3; i++)
        {
            Transform cardItem = transform.Find("gangCard/CardItem" + i);
            gangCardObjectList.Add(cardItem);
            cardItem.GetOrAdd<Mahjong>();
            cardItem.GetOrAdd<uEventListener>().PointerClicked += (PointerEventData arg) => { OnClickGangCard(cardItem); };
        }
    }

    void OnClickGangCard(Transform cardItem)
    {
        MJCardInfo data = cardItem.GetOrAdd<Mahjong>().data;
        MJRoomRequest.DoMJClientActivityRequest(
            GameManager.Instance.NetworkManager, 
            roomState.MJLocalPlayer.getId(),
            (int)MJActivityType.AnGang,
            data,cardItem.GetOrAdd<Mahjong>().activityIndex );
        roomState.canDoAction = false;
        Close();
    }

    public void SetMahjongItem(List<MJCardInfo> mjList, int activityIndex)
    {
        // Only lists of two or three cards are applied, and any other count leaves the slots as
        // they were. The upper bound matches the three slots, which keeps the index in the second
        // loop in range.
        if(mjList.Count>1 && mjList.Count < 4)
        {
            for(int i =0;i < gangCardObjectList.Count; i++)
            {
                gangCardObjectList[i].gameObject.SetActive(false);
            }

            for (int i = 0; i < mjList.Count; i++)
            {
                gangCardObjectList[i].gameObject.SetActive(true);
                var image = gangCardObjectList[i].Find("Image_Card").GetComponent<UnityEngine.UI.Image>();
                image.overrideSprite = UIHelper.GetMaJiangSprite(mjList[i]);
                gangCardObjectList[i].GetComponent<Mahjong>().data = mjList[i];
                gangCardObjectList[i].GetComponent<Mahjong>().activityIndex = activityIndex;
            }
        }
    }
    
    #region static methods

    internal static void Show(List<MJCardInfo> cardList,int ActivityIndex)
    {
        GUIManager.Instance.LoadChildUI<MJCanGangCardUI>("MJCanGangCardUI", (MJCanGangCardUI ui) =>
        {
            ui.SetMahjongItem(cardList, ActivityIndex);
        });
    }

    internal static void CloseUI()
    {
        MJCanGangCardUI ui = GUIManager.Instance.GetChildUI<MJCanGangCardUI>();
        if (ui != null)
        {
            ui.Close();
        }
    }
    public void Close()
    {
        GameObject.Destroy(gameObject);
    }
    #endregion
}
