/*
 * Drives one mahjong action button: setting Type loads an icon for the action, and a click either
 * sends the action to the server or opens a gang-card chooser. OnAwake caches the room state and
 * the RawImage that SetActionIcon paints, so a Type set before OnAwake leaves the icon unchanged.
 * A click on an AnGang button with more than one candidate card hands GangCardList and
 * ActivityIndex to MJCanGangCardUI; any other click sends a request with the local player's id and
 * clears roomState.canDoAction. Every click then raises EVENT_MJ_CLEAR_ACTIVITY.
 */
using System;
using System.Collections.Generic;
using Network.Message;
using UnityEngine;
using UnityEngine.UI;

public class MahjongActionButton : UIBase
{
    /// <summary>
    /// Static hook raised after every click on any button, so all buttons share its subscribers;
    /// when it is null, the raise is skipped.
    /// </summary>
    public static Action EVENT_MJ_CLEAR_ACTIVITY;

    private int type;
    public int Type
    {
        get { return type; }
        set { type = value; SetActionIcon(type); }
    }

    private RawImage ActionImage;
    public Button butn;
    private MJCardInfo cardInfo;
    public MJCardInfo CardInfo
    {
        get { return cardInfo; }
        set { cardInfo = value; }
    }

    private List<MJCardInfo> gangCardList;
    public List<MJCardInfo> GangCardList
    {
        get { return gangCardList; }
        set { gangCardList = value; }
    }

    MJRoomState roomState;
    public int ActivityIndex { get; internal set; }

    public override void OnAwake()
    {
        roomState = GameManager.Instance.currentState as MJRoomState;
        ActionImage = gameObject.GetComponent<RawImage>();
    }

    protected override void OnAddListener()
    {

    }

    protected override void OnRemoveListener()
    {
        
    }

    protected override void InitUI()
    {
        butn.onClick.AddListener(OnClickButton);
    }

    void OnClickButton()
    {
        Debug.Log("点击操作的按钮" + Type);

        if (Type == (int)MJActivityType.AnGang && GangCardList != null && GangCardList.Count > 1)
        {
            MJCanGangCardUI.Show(GangCardList, ActivityIndex);
        }
        else
        {
            if (Type == (int)MJActivityType.AnGang)
            {
                // On this branch AnGang has at most one candidate, which is sent as
                // GangCardList[0].
                MJRoomRequest.DoMJClientActivityRequest(GameManager.Instance.NetworkManager, roomState.MJLocalPlayer.getId(), Type, GangCardList[0], ActivityIndex);
            }
            else
            {
                //非杠的玩法可以不传值
                MJRoomRequest.DoMJClientActivityRequest(GameManager.Instance.NetworkManager, roomState.MJLocalPlayer.getId(), Type, null, ActivityIndex);
            }

            // Only the request branch clears canDoAction; opening the chooser leaves it unchanged.
            roomState.canDoAction = false;
        }

        if (EVENT_MJ_CLEAR_ACTIVITY != null)
        {
            EVENT_MJ_CLEAR_ACTIVITY();
        }
    }

    private void SetActionIcon(int type)
    {
        if (ActionImage == null)
        {
            return;
        }

        MJActivityType mJActivityType = (MJActivityType)type;
        // Types without a case keep the previous texture; the three gang kinds share one icon and
        // all the win kinds share another.
        switch (mJActivityType)
        {
            case MJActivityType.Pass:
                ActionImage.texture = ResourceMgr.Load<Texture>("HHMJ/RES/melds_cancel");
                break;
            case MJActivityType.Peng:
                ActionImage.texture = ResourceMgr.Load<Texture>("HHMJ/RES/melds_pon");
                break;
            case MJActivityType.MingGang:
            case MJActivityType.AnGang:
            case MJActivityType.BaGang:
                ActionImage.texture = ResourceMgr.Load<Texture>("HHMJ/RES/melds_kan");
                break;
            case MJActivityType.Hu:
            case MJActivityType.ZiMo:
            case MJActivityType.GangShangHua:
            case MJActivityType.GangShangPao:
            case MJActivityType.HaiDiLao:
            case MJActivityType.HaiDiPao:
            case MJActivityType.TianHu:
            case MJActivityType.DiHu:
            case MJActivityType.QiangGangHu:
                ActionImage.texture = ResourceMgr.Load<Texture>("HHMJ/RES/melds_win");
                break;
        }
    }
}
