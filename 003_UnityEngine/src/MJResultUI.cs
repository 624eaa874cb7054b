/*
 * Shows the round result screen. Show loads it and calls OpenResultUI, which picks the win or lose
 * banner and the visible buttons. ShowResult then fills up to four result rows and builds each
 * player's 3D tile layout. ShowResult sorts the room state's settlement list in place by money,
 * highest first, so row i, tile point i and sort rank line up. Tiles are created under ResultPoint
 * objects found in the scene, and the shared num field tracks the next tile position while
 * ShowCards and ShouCardsByGang lay out one hand. UIResultCamera shows the model after layout and
 * hides it when the screen closes.
 */
using System;
using DG.Tweening;
using Network.Message;
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;

public class MJResultUI : UIBase
{
    private Transform finnalBattlePanel;
    private Transform img_win;
    private Transform img_lose;
    private Button btn_next;
    private Button btn_detail;

    private Button Button_BackToHall;

    private Button btn_viewResult;
    private Button btn_gotoHall;
    private Button btn_close;
    /// <summary>
    /// Result rows Item0 to Item3, indexed by sort rank.
    /// </summary>
    private List<Transform> items;
    /// <summary>
    /// Found with GameObject.Find across the whole scene, not under this UI, so the ResultPoint
    /// objects must exist when OnAwake runs.
    /// </summary>
    private List<GameObject> playerCardPointList;
    private MJRoomState roomState;
    private List<BattleDetailVo> BattleDetailDataList;
    /// <summary>
    /// Layout cursor in tile widths for the hand being built; ShowCards resets it to 0, and every
    /// placed tile, group or gap moves it forward.
    /// </summary>
    private float num = 0;//当前生成麻将牌的数量
    public override void OnAwake()
    {
        roomState = GameManager.Instance.currentState as MJRoomState;
        btn_close = transform.Find("Button_Back").GetComponent<Button>();
        btn_next = transform.Find("Image/Button_NextGame").GetComponent<Button>();
        btn_detail = transform.Find("Image/Button_Detail").GetComponent<Button>();

        Button_BackToHall = transform.Find("Image/Button_BackToHall").GetComponent<Button>();

        btn_viewResult = transform.Find("Image/FinnalBattlePanel/Button_ViewResult").GetComponent<Button>();
        btn_gotoHall = transform.Find("Image/FinnalBattlePanel/Button_GotoHall").GetComponent<Button>();
        finnalBattlePanel = transform.Find("Image/FinnalBattlePanel");
        img_win = transform.Find("Image/Image_win");
        img_lose = transform.Find("Image/image_lost");
        playerCardPointList = new List<GameObject>();
        for (int i = 0; i < 4; i++)
        {
            playerCardPointList.Add(GameObject.Find("ResultPoint"+i));
        }
        items = new List<Transform>();
        for (int i = 0; i < 4; i++)
        {
            items.Add(transform.Find("Image/Group/Item"+i));
        }
    }
    protected override void OnAddListener()
    {
        btn_next.onClick.AddListener(OnClickNextGame);
        btn_detail.onClick.AddListener(OnClickDetail);
        btn_viewResult.onClick.AddListener(OnClickViewResult);
        btn_gotoHall.onClick.AddListener(OnClickGotoHall);
        btn_close.onClick.AddListener(OnClickClose);

        Button_BackToHall.onClick.AddListener(OnClickGotoHall);
    }
    protected override void OnRemoveListener()
    {
        btn_next.onClick.RemoveListener(OnClickNextGame);
        btn_detail.onClick.RemoveListener(OnClickDetail);
        btn_viewResult.onClick.RemoveListener(OnClickViewResult);
        btn_gotoHall.onClick.RemoveListener(OnClickGotoHall);
        btn_close.onClick.RemoveListener(OnClickClose);

        Button_BackToHall.onClick.RemoveListener(OnClickGotoHall);
    }

    private void ShowResult()
    {
        // Removes tiles from a previous showing before new ones are built on the same points.
        ClearMahjong();
        BattleDetailDataList = roomState.MJSettlementInfo.battleDetailList;
        // Sorts the shared settlement list in place, so its new order is also what any later
        // reader, such as MJResultDetailUI, sees.
        BattleDetailDataList.Sort(CompareByCondition);
        // items and playerCardPointList each hold four entries, so at most four results can be
        // shown.
        for (int i = 0; i < BattleDetailDataList.Count; i++)
        {
            ShowCards(BattleDetailDataList[i], i);
            BattleDetailVo battleDetailData = BattleDetailDataList[i];
            RawImage headImg = items[i].transform.Find("img_head").GetComponent<RawImage>();
            Text nameText = items[i].transform.Find("Text_Content").GetComponent<Text>();
            Text moneyNum = items[i].transform.Find("Image/Text_ImgNum").GetComponent<Text>();
            nameText.text = battleDetailData.name;
            moneyNum.text = StringManager.Instance.GetMoneyShowStr(BattleDetailDataList[i].money);
            UIHelper.GetHttpImg(battleDetailData.headUrl, battleDetailData.uid, ref headImg);
        }
        UIResultCamera.Instance.ShowModel();
    }


    #region 小局结算的模型生成，动画播放等
    /// <summary>
    /// 清除麻将
    /// </summary>
    private void ClearMahjong()
    {
        for (int i = 0; i < 4; i++)
        {
            foreach (Transform child in playerCardPointList[i].transform)
            {
                // Destroy takes effect at the end of the frame, so removing children while
                // iterating the transform does not skip any.
                Destroy(child.gameObject);
            }
        }
    }
    /// <summary>
    /// 设置模型显示隐藏
    /// </summary>
    /// <param name="visible"></param>
    private void SetAllMajiangVisible(bool visible)
    {
        // Toggles the scene points, and with them every tile built under them.
        for (int i = 0; i < playerCardPointList.Count; i++)
        {
            playerCardPointList[i].SetActive(visible);
        }
    }

    /// <summary>
    /// 显示胡牌状态的结算界面上的手牌
    /// </summary>
    /// <param name="battleDetailData"></param>
    /// <param name="index"></param>
    private void ShowCards(BattleDetailVo battleDetailData, int index)
    {
        // The point stays unrotated while tiles are placed and is only tilted to (-60, 0, 180)
        // once the hand is complete.
        playerCardPointList[index].transform.localRotation = Quaternion.Euler(0f, 0f, 0f);
        GameObject mahjongPrefab = ResourceMgr.Load(UIEffectPath.MahjongPath + "11") as GameObject;
        // Width of one fixed tile prefab's renderer bounds; every tile in the hand is spaced by
        // this single value.
        float length = mahjongPrefab.GetComponent<MeshRenderer>().bounds.size.x;
        CardDetailsInfo battleHandCards = battleDetailData.cardDetailsInfo;
        num = 0;

        #region 生成麻将
        battleHandCards.holdsCardList.Sort(CompareByTypeAndCount);
        for (int i = 0; i < battleHandCards.holdsCardList.Count; i++)
        {
            // The prefab name is MahjongPath plus the colour number and count joined together, so
            // colour 2 with count 5 loads MahjongPath + "25".
            mahjongPrefab = ResourceMgr.Load(UIEffectPath.MahjongPath + (int)battleHandCards.holdsCardList[i].cardColor + string.Empty + battleHandCards.holdsCardList[i].count) as GameObject;
            GameObject mahjongObj = GameObject.Instantiate(mahjongPrefab);
            mahjongObj.transform.parent = playerCardPointList[index].transform;
            // Held tiles run leftward from the point: tile i sits at x = -i * length.
            mahjongObj.transform.localPosition = new Vector3(-i * length, 0, 0);
            mahjongObj.layer = playerCardPointList[index].layer;
            mahjongObj.transform.localRotation = Quaternion.Euler(0f, 0f, 0f);
            num++;
        }
        // Adds length / 4 to the cursor to leave a gap after the held tiles; the same step follows
        // each later group.
        num += length / 4;
        for (int i = 0; i < battleHandCards.pengCardList.Count; i++)
        {
            for (int j = 0; j < 3; j++)
            {
                mahjongPrefab = ResourceMgr.Load(UIEffectPath.MahjongPath + (int)battleHandCards.pengCardList[i].cardColor + string.Empty + battleHandCards.pengCardList[i].count) as GameObject;
                GameObject mahjongObj = GameObject.Instantiate(mahjongPrefab);
                mahjongObj.transform.parent = playerCardPointList[index].transform;
                mahjongObj.layer = playerCardPointList[index].layer;
                // num already holds the gaps after earlier peng groups but not their tiles, so i *
                // 3 supplies those, and the tiles are added to num after the loop. With 2 held
                // tiles and length 1, num is 2.25, group 0 covers slots 2.25 to 4.25 and group 1
                // covers 5.5 to 7.5.
                mahjongObj.transform.localPosition = new Vector3(-(num + i * 3 + j) * length, 0, 0);
                mahjongObj.transform.localRotation = Quaternion.Euler(0f, 0f, 0f);
            }
            num += length / 4;
        }
        num += battleHandCards.pengCardList.Count * 3;
        for (int i = 0; i < battleHandCards.mingGangCardList.Count; i++)
        {
            // ShouCardsByGang moves num past each gang's three slots itself; the loop only adds
            // the gap.
            ShouCardsByGang(battleHandCards.mingGangCardList[i], i, index, false);
            num += length / 4;
        }
        for (int i = 0; i < battleHandCards.anGangCardList.Count; i++)
        {
            // true makes the three row tiles of a concealed gang face down.
            ShouCardsByGang(battleHandCards.anGangCardList[i], i, index, true);
            num += length / 4;
        }
        for (int i = 0; i < battleHandCards.baGangCardList.Count; i++)
        {
            ShouCardsByGang(battleHandCards.baGangCardList[i], i, index, false);
            num += length / 4;
        }
        for (int i = 0; i < battleHandCards.huCardList.Count; i++)
        {
            mahjongPrefab = ResourceMgr.Load(UIEffectPath.MahjongPath + (int)battleHandCards.huCardList[i].cardColor + string.Empty + battleHandCards.huCardList[i].count) as GameObject;
            GameObject mahjongObj = GameObject.Instantiate(mahjongPrefab);
            mahjongObj.transform.parent = playerCardPointList[index].transform;
            mahjongObj.layer = playerCardPointList[index].layer;
            // Winning tiles follow all the groups at the current cursor, one tile width apart.
            mahjongObj.transform.localPosition = new Vector3(-num * length, 0, 0);
            mahjongObj.transform.localRotation = Quaternion.Euler(0f, 0f, 0f);
            num++;
        }
        #endregion
        playerCardPointList[index].transform.localRotation = Quaternion.Euler(-60f, 0, 180f);
    }
    /// <summary>
    /// 显示杠牌
    /// </summary>
    /// <param name="mahjongData"></param>
    /// <param name="n"></param>
    /// <param name="index"></param>
    /// <param name="isAngang"></param>
    private void ShouCardsByGang(MJCardInfo mahjongData, float n, int index, bool isAngang)
    {
        // Each gang is drawn as three tiles in a row plus a fourth copy at the middle slot, offset
        // by -height on local y, so four tiles take three slots.
        for (int i = 0; i < 3; i++)
        {
            GameObject mahjongPrefab = ResourceMgr.Load(UIEffectPath.MahjongPath + (int)mahjongData.cardColor + string.Empty + mahjongData.count) as GameObject;
            // Width and height come from this gang's own prefab, unlike ShowCards, which spaces
            // everything by one fixed prefab's width.
            float length = mahjongPrefab.GetComponent<MeshRenderer>().bounds.size.x;
            float height = mahjongPrefab.GetComponent<MeshRenderer>().bounds.size.y;
            GameObject mahjongObj = GameObject.Instantiate(mahjongPrefab);
            mahjongObj.transform.parent = playerCardPointList[index].transform;
            mahjongObj.layer = playerCardPointList[index].layer;
            if (i == 1)
            {
                GameObject mahjongBeiObj = GameObject.Instantiate(mahjongPrefab);
                mahjongBeiObj.transform.parent = playerCardPointList[index].transform;
                mahjongBeiObj.layer = playerCardPointList[index].layer;
                mahjongBeiObj.transform.localPosition = new Vector3(-(num + i) * length, -height, 0);
                mahjongBeiObj.transform.localRotation = Quaternion.Euler(0f, 0f, 0f);
            }
            mahjongObj.transform.localPosition = new Vector3(-(num + i) * length, 0, 0);
            mahjongObj.transform.localRotation = Quaternion.Euler(0f, 0f, 0f);
            if (isAngang)
            {
                // For a concealed gang only the three row tiles are flipped 180° on x; the extra
                // middle copy keeps zero rotation.
                mahjongObj.transform.localRotation = Quaternion.Euler(180f, 0f, 0f);
            }

        }
        // Moves the cursor past the three slots the gang used.
        num += 3;
    }
    #endregion

    //根据胜负排序
    public static int CompareByCondition(BattleDetailVo a, BattleDetailVo b)
    {
        
        if (a == null)
        {
            if (b == null)
                return 0;
            else
                return 1;
        }
        else
        {
            if (b == null)
                return -1;
        }
        // Non-null entries sort by money, highest first: with a.money 30 and b.money -10 this
        // returns -1, so a comes first; nulls go to the end.
        return b.money.CompareTo(a.money);
    }
    //同色牌从小到大排序
    public static int CompareByTypeAndCount(MJCardInfo a, MJCardInfo b)
    {
        if (a == null)
        {
            if (b == null)
                return 0;
            else
                return 1;
        }
        else
        {
            if (b == null)
                return -1;
        }
        // Sorts by colour, then by count within a colour, both ascending; nulls go to the end, as
        // in CompareByCondition.
        int r = a.cardColor.CompareTo(b.cardColor);
        if (r == 0)
            r = a.count.CompareTo(b.count);
        return r;
    }
    private void OnClickNextGame()
    {
        // Sends the ready request for the next round, then closes the screen and hides the tile
        // model.
        MJRoomRequest.DoMJReadyRequest(GameManager.Network, roomState.MJLocalPlayer.getId(), roomState.GetRoomInfo().roomId);
        OnCloseUI();
    }
    private void OnCloseUI()
    {
        // Hides the model shown by ShowResult before the UI object is destroyed.
        UIResultCamera.Instance.HideModel();
        UnityEngine.Object.Destroy(this.gameObject);
    }
    private void OnClickDetail()
    {
        // Requests the billing detail for the local player and closes this screen; the detail
        // panel's own close reopens it through Show.
        MJRoomRequest.DoMJBattleBillingDetailRequest(GameManager.Instance.NetworkManager, roomState.MJLocalPlayer.getId());
        OnCloseUI();
    }
    private void OnClickViewResult()
    {
        //查看总的战绩
    }
    private void OnClickGotoHall()
    {
        PlayerRequest.PlayerExitRoomRequest(GameManager.Instance.NetworkManager);
    }
    private void OnClickClose()
    {
        // A player with LOSE status leaves the room here instead of just closing the screen. This
        // matches OpenResultUI, which shows only the back-to-hall button in that state.
        if (roomState.MJLocalPlayer.gameStatus == MJPlayerStatus.LOSE)
        {
            OnClickGotoHall();
        } else
        {
            OnCloseUI();
        }
    }

    internal static void Show()
    {
        GUIManager.Instance.LoadChildUI<MJResultUI>("MJResultUI",
        (ui) =>
        {
            // OpenResultUI uses the references OnAwake cached, so it is called from the load
            // callback with the loaded instance.
            ui.OpenResultUI();
        });
    }

    void OpenResultUI()
    {
        // Stays false if the local player has no entry; a money of 0 counts as a win.
        bool isWin = false;
        bool isLastJu = roomState.MJSettlementInfo.isLastJu;
        List<BattleDetailVo> battleDetailList = new List<BattleDetailVo>();
        foreach (BattleDetailVo item in roomState.MJSettlementInfo.battleDetailList)
        {
            if (item.uid == roomState.MJLocalPlayer.getId())
            {
                isWin = item.money >= 0;
            }
        }
        img_win.SetActive(isWin);
        img_lose.SetActive(!isWin);
        // LOSE status overrides the round state by hiding the final panel and next button and
        // showing back-to-hall. Otherwise the final panel shows on the last round and the next
        // button on any earlier one.
        if (roomState.MJLocalPlayer.gameStatus == MJPlayerStatus.LOSE)
        {
            finnalBattlePanel.SetActive(false);
            btn_next.gameObject.SetActive(false);
            Button_BackToHall.gameObject.SetActive(true);
        }
        else
        {
            finnalBattlePanel.SetActive(isLastJu);
            btn_next.gameObject.SetActive(!isLastJu);
            Button_BackToHall.gameObject.SetActive(false);
        }
        ShowResult();
    }

    internal static void CloseUI()
    {
        // Does nothing when no instance is loaded; otherwise it closes through OnCloseUI, so the
        // tile model is hidden as well.
        MJResultUI ui = GUIManager.Instance.GetChildUI<MJResultUI>();
        if(ui != null)
        {
            ui.OnCloseUI();
        }

    }
}
