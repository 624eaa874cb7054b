/*
 * Shows the per-round settlement detail panel: Show loads it and calls ShowDetail, which reads the
 * settlement and billing data held on the current MJRoomState. ShowDetail picks the final-round or
 * the next-round button panel from isLastJu and then fills the player slots. The local player's
 * entry goes to Player0, together with a pooled list of its hurt entries; every other entry goes
 * to the slot given by getTruePoint. Closing destroys this UI and reopens MJResultUI. The
 * next-battle button sends a ready request and destroys the panel without reopening anything.
 */
using UnityEngine;
using UnityEngine.UI;
using Network.Message;
using System.Collections.Generic;
using System;
using DG.Tweening;

public class MJResultDetailUI : UIBase
{
    private Transform finalBattlePanel;
    private Transform nonFinalBattlePanel;
    private Button btn_gotoResult;
    private Button btn_nextBattle;
    private Button btn_viewResult;
    private Button btn_gotoHall;
    private Button btn_close;
    private Button btn_shared;
    /// <summary>
    /// Slots Player0 to Player3 in that order; Player0 also holds the my_ fields and the scroll
    /// list used for the local player.
    /// </summary>
    private List<Transform> players;
    private RawImage my_head;
    private Transform my_name;
    private Transform my_num;
    private MJRoomState roomState;
    public RectTransform content;
    public GameObject item;
    private GameObjectPool m_pool = new GameObjectPool();
    public GameObject DiamondObj;
    /// <summary>
    /// Only assigned here, so the diamond icons on rows and player slots stay hidden in this class.
    /// </summary>
    bool showDiamondImage = false;

    public override void OnAwake()
    {
        roomState = GameManager.Instance.currentState as MJRoomState;
        // The row template sits inside the scroll content and is given to the pool before anything
        // calls Get.
        item = transform.Find("Player0/Scroll View/Viewport/Content/Item").gameObject;
        m_pool.SetTemplete(item);
        finalBattlePanel = transform.Find("FinalBattlePanel");
        nonFinalBattlePanel = transform.Find("NonFinalBattlePanel");
        btn_gotoResult = transform.Find("NonFinalBattlePanel/Button_GotoResult").GetComponent<Button>();
        btn_nextBattle = transform.Find("NonFinalBattlePanel/Button_NextBattle").GetComponent<Button>();
        btn_viewResult = transform.Find("FinalBattlePanel/Button_ViewResult").GetComponent<Button>();
        btn_gotoHall = transform.Find("FinalBattlePanel/Button_GotoHall").GetComponent<Button>();
        btn_close = transform.Find("Button_Back").GetComponent<Button>();
        btn_shared = transform.Find("Button_Share").GetComponent<Button>();
        content = transform.Find("Player0/Scroll View/Viewport/Content").GetComponent<RectTransform>();
        my_name = transform.Find("Player0/Text_Content");
        my_num = transform.Find("Player0/Text_ImgNum");
        my_head = transform.Find("Player0/Image_Head").GetComponent<RawImage>();
        players = new List<Transform>();
        for (int i = 0; i < 4; i++)
        {
            players.Add(transform.Find("Player" + i));
        }
    }
    protected override void OnAddListener()
    {
        btn_gotoResult.onClick.AddListener(GotoResult);
        btn_nextBattle.onClick.AddListener(NextBattle);
        btn_viewResult.onClick.AddListener(ViewFinalResult);
        btn_gotoHall.onClick.AddListener(GotoHall);
        btn_close.onClick.AddListener(OnClose);
        btn_shared.onClick.AddListener(SharedBattlePng);
    }
    protected override void OnRemoveListener()
    {
        btn_gotoResult.onClick.RemoveListener(GotoResult);
        btn_nextBattle.onClick.RemoveListener(NextBattle);
        btn_viewResult.onClick.RemoveListener(ViewFinalResult);
        btn_gotoHall.onClick.RemoveListener(GotoHall);
        btn_close.onClick.RemoveListener(OnClose);
        btn_shared.onClick.RemoveListener(SharedBattlePng);
    }

    private void SharedBattlePng()
    {
        PlatformManager.Current.ShareCaptrueShot();
    }

    private void ShowDetail()
    {
        // Exactly one of the two button panels is active: the final one on the last round, the
        // next-battle one otherwise.
        if (roomState.MJSettlementInfo.isLastJu)
        {
            finalBattlePanel.SetActive(true);
            nonFinalBattlePanel.SetActive(false);
        }
        else
        {
            finalBattlePanel.SetActive(false);
            nonFinalBattlePanel.SetActive(true);
        }


        List<BattleDetailVo> voList = roomState.MJSettlementInfo.battleDetailList;

        // Returns rows from an earlier ShowDetail call to the pool so the hurt list is not
        // duplicated on refresh.
        for (int i = 0; i < content.childCount; i++)
        {
            m_pool.Recycle(content.GetChild(i).gameObject);
        }


        for (int i = 0; i < voList.Count; i++)
        {
            BattleDetailVo vo = voList[i];
            // Seat index that picks the player slot; it is only read for other players, since the
            // local player's data always goes to Player0.
            int pos = roomState.getTruePoint(vo.uid);
            if (vo.uid == roomState.MJLocalPlayer.getId())
            {
                //玩家自己
                my_name.SetText(roomState.MJLocalPlayer.getName());
                my_num.SetText(StringManager.Instance.GetMoneyShowStr(vo.money));
                UIHelper.GetHttpImg(roomState.MJLocalPlayer.headUrl(), vo.uid, ref my_head);
                // The rows come from MJBattleBillingDetailInfo, not from vo, so they are built
                // once, when the loop reaches the local player's entry.
                for (int j = 0; j < roomState.MJBattleBillingDetailInfo.hurtVoList.Count; j++)
                {
                    GameObject itemClone = m_pool.Get();
                    itemClone.SetActive(true);
                    itemClone.transform.SetParent(content);
                    itemClone.transform.localScale = Vector3.one;
                    itemClone.transform.localPosition = Vector3.zero;
                    Text type = itemClone.transform.Find("Text_type").GetComponent<Text>();
                    Text fan = itemClone.transform.Find("Text_fan").GetComponent<Text>();
                    Text num = itemClone.transform.Find("Text_ImgNum").GetComponent<Text>();
                    Text target = itemClone.transform.Find("Text_target").GetComponent<Text>();
                    GameObject DiamonImage = itemClone.transform.Find("DiamonImage").gameObject;
                    DiamonImage.SetActive(showDiamondImage);
                    MJHurtVo daoju = roomState.MJBattleBillingDetailInfo.hurtVoList[j];
                    type.text = StringManager.Instance.GetResultTypeStr((MJActivityType)daoju.action);
                    // The fan count gets the 番 suffix, so 3 becomes "3番".
                    fan.text = daoju.fan.ToString() + "番";
                    num.text = StringManager.Instance.GetMoneyShowStr(daoju.money);
                    string targetText = string.Empty;
                    // Joins target position names with full-width commas and trims the last one,
                    // so uids [a, b] give "A，B" and no uids give an empty string.
                    for (int k = 0; k < daoju.uids.Count; k++)
                    {
                        targetText += StringManager.Instance.GetPositionName(daoju.uids[k]) + "，";
                    }
                    target.text = targetText.TrimEnd('，');
                }
            }
            else
            {
                Transform tran = players[pos];
                tran.Find("Text_Content").SetText(vo.name);
                tran.Find("Image (1)/Image_zuanshi").SetActive(showDiamondImage);
                tran.Find("Image (1)/Text_ImgNum").SetText(StringManager.Instance.GetMoneyShowStr(vo.money));
                RawImage headImg = tran.Find("Image_Head").GetComponent<RawImage>();
                UIHelper.GetHttpImg(vo.headUrl, vo.uid, ref headImg);
            }

        }
    }

    private void GotoResult()
    {
        //显示小结算UI
        OnClose();
    }
    private void NextBattle()
    {
        // Sends the ready request for the local player and room, then destroys the panel without
        // returning to MJResultUI.
        MJRoomRequest.DoMJReadyRequest(GameManager.Network, roomState.MJLocalPlayer.getId(), roomState.GetRoomInfo().roomId);
        UnityEngine.Object.Destroy(this.gameObject);
    }
    private void ViewFinalResult()
    {
    }
    private void GotoHall()
    {
        // Only sends the exit request; the panel stays open.
        PlayerRequest.PlayerExitRoomRequest(GameManager.Instance.NetworkManager);
    }
    private void OnClose()
    {
        // Destroying this panel and reopening MJResultUI takes the player back to the summary;
        // GotoResult and CloseUI also go through here.
        UnityEngine.Object.Destroy(gameObject);
        MJResultUI.Show();
    }

    internal static void CloseUI()
    {
        // Does nothing when no instance is loaded; otherwise it closes through OnClose, which also
        // reopens MJResultUI.
        MJResultDetailUI ui = GUIManager.Instance.GetChildUI<MJResultDetailUI>();
        if (ui != null)
        {
            ui.OnClose();
        }
    }

    internal static void Show()
    {
        GUIManager.Instance.LoadChildUI<MJResultDetailUI>("MJResultDetailUI",
            (ui) =>
            {
                // ShowDetail relies on the references cached in OnAwake and on roomState already
                // holding the settlement and billing data.
                ui.ShowDetail();
            }
        );
    }
}
