/*
 * Drives one seat's head panel in the mahjong room: avatar, name, money figure, status text,
 * offline marker, defeat image, chat bubble and a short-lived gold change label. OnAwake caches
 * the room state, the room info and the money type, finds the child objects and hides the
 * transient ones. The listeners registered in OnAddListener then react to room messages, and most
 * act only when the message's uid matches the player bound to this seat. A seat is filled when
 * UpdatePlayer sees a normal entry whose seat index equals Dir, and it is emptied and hidden when
 * that player truly leaves.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System;
using UnityEngine.UI;
using Network.Message;
using DG.Tweening;

/// <summary>
/// 场景 上层市场的玩家头像信息 显示
/// </summary>
[GUI]
public class MahjongScenePlayerInfoUI : UIBase
{

    #region [变量]
    private RawImage Img_head;                                        //头像                                      
    private Transform Text_ImgNum;                                    //图标上的文字
    private Transform Text_Name;                                      //名称文字
    private Transform queImage;                                       //定缺
    private Transform Text_Ready;                                     //玩家准备状态
    private Transform PopMsg;                                         //玩家的弹出文字
    private Transform Text_Content;                                   //话框文字内容
    private Transform Image_Point;                                    //庄 

    private Transform OutLineImage;                                   //离线
    private Transform TakeDefeatImage;                                //被甩锅的图片的显示

    private PlayerInfo thisPlayerInfo;                                //这个位置的玩家
    private Transform deltaGoldText;                                  //血战到底减少的 牌币

    #endregion


    #region [属性]
    /// <summary>
    /// 这个位置的玩家的信息
    /// </summary>
    public PlayerInfo ThisPlayerInfo
    {
        // The field is assigned before ShwoPlayerInfo runs because that method reads
        // thisPlayerInfo for both the money text and the offline marker. ClearPlayerInfo empties
        // the seat by writing the field directly, not through this setter.
        set
        {
            thisPlayerInfo = value;
            ShwoPlayerInfo();
            Text_Name.SetText(thisPlayerInfo.getName());
        }
        get { return thisPlayerInfo; }
    }

    /// <summary>
    /// All three are cached once in OnAwake, so the panel treats the current game state as an
    /// MJRoomState for its whole life, and moneyType stays fixed for the room.
    /// </summary>
    MJRoomState state;
    Network.Message.RemoteRoomInfo roomInfo;
    int moneyType;

    /// <summary>
    /// 这个人处于什么位置
    /// </summary>
    public int Dir { get; internal set; }
    #endregion


    public override void OnAwake()
    {
        state = GameManager.Instance.currentState as MJRoomState;
        // roomInfo must be cached before getMoneyType runs, because that lookup matches against
        // roomInfo.gameType and roomInfo.gameSubType.
        roomInfo = state.GetRoomInfo();
        moneyType = getMoneyType();
        TakeDefeatImage = transform.Find("TakeDefeatImage");
        OutLineImage = transform.Find("OutLineImage");
        Img_head = transform.Find("Img_head").GetComponent<RawImage>();
        Text_ImgNum = transform.Find("Img_bg/Text_ImgNum");
        Text_Name = transform.Find("Img_bg/Text_Name");
        queImage = transform.Find("playerQue_0/Image");
        Text_Ready = transform.Find("Text_Ready");
        Image_Point = transform.Find("Image_Point");
        PopMsg = transform.Find("PopMsg");
        Text_Content = transform.Find("PopMsg/Text_Content");
        deltaGoldText = transform.Find("deltaGoldText");

        // The offline marker, gold change label, status text, que image and chat bubble all start
        // hidden, and only their matching events show them later.
        RefreshOutlineShow(false);
        deltaGoldText.SetActive(false);
        Text_Ready.SetActive(false);
        queImage.SetActive(false);
        PopMsg.SetActive(false);
    }

    void RefreshOutlineShow(bool v)
    {
        OutLineImage.SetActive(v);
    }

    protected override void InitUI()
    {
    }

    /// <summary>
    /// Each of the seven subscriptions here has a matching removal in OnRemoveListener. The events
    /// are reached through their types, so a handler left subscribed would keep this panel
    /// referenced and keep running.
    /// </summary>
    protected override void OnAddListener()
    {
        MJPlayerStatusAction.Event += ShowPlayerGameStatue;
        MJPlayerReadyAllAction.Event += UpdateAllPlayerState;
        MJClientHurtInfoAction.Event += ShowTheMJClientHurtInfoAction;
        PlayerHandler.Event_QUICK_MESSAGE_NOTITY += PlayQuickMessage;
        MJPlayerExitRoomAction.Event += UpdateDirInfo;
        PlayerHandler.Event_UPDATE_PLAYER_DATA += RefreshPlayerMoneyShow;
        MJSettlementAction.Event += GameOver;
    }

    protected override void OnRemoveListener()
    {
        MJPlayerStatusAction.Event -= ShowPlayerGameStatue;
        MJPlayerReadyAllAction.Event -= UpdateAllPlayerState;
        MJClientHurtInfoAction.Event -= ShowTheMJClientHurtInfoAction;
        PlayerHandler.Event_QUICK_MESSAGE_NOTITY -= PlayQuickMessage;
        MJPlayerExitRoomAction.Event -= UpdateDirInfo;
        PlayerHandler.Event_UPDATE_PLAYER_DATA -= RefreshPlayerMoneyShow;
        MJSettlementAction.Event -= GameOver;
    }

    private void GameOver(MJSettlementAction action)
    {
    }

    void RefreshPlayerMoneyShow()
    {
        // An empty seat stays subscribed here, so it is skipped when ThisPlayerInfo is null.
        if (ThisPlayerInfo != null && ThisPlayerInfo.getId() == GameManager.Instance.DataPool.localPlayerInfo.uid)
        {
            ShowThisPlayerInfo();
        }
    }



    private void ShowThisPlayerInfo()
    {
        // The figure depends on moneyType: 1 shows gold, 2 shows money and 3 shows jifen, each
        // with the second argument given. Any other value, including the 0 that getMoneyType
        // returns when no config matches, leaves Text_ImgNum unchanged.
        switch (moneyType)
        {
            case 1:
                Text_ImgNum.SetText(StringManager.Instance.GetMoneyShowStr(thisPlayerInfo.getGold(), 0));
                break;
            case 2:
                Text_ImgNum.SetText(StringManager.Instance.GetMoneyShowStr(thisPlayerInfo.getMoney(), 1));
                break;
            case 3:
                Text_ImgNum.SetText(StringManager.Instance.GetMoneyShowStr(thisPlayerInfo.getJifen(), 0));
                break;
        }
    }

    /// <summary>
    /// 玩家发动了快捷语
    /// </summary>
    void PlayQuickMessage(QuickMessageNotify answer)
    {
        //显示我的语音
        if (thisPlayerInfo == null || answer.uid != thisPlayerInfo.getId())
            return;

        // The msgId is turned into display text through SoundPath before it is shown in this
        // seat's bubble.
        string quickMessage = SoundPath.GetQuickChatWord(answer.msgId);
        //快捷语文字聊天框
        ShowPopWords(answer.uid, quickMessage);
    }

    public void ShowPopWords(int uid, string words)
    {
        // The text is set first, then a coroutine shows PopMsg, waits three seconds and hides it
        // again.
        Text_Content.SetText(words);
        StartCoroutine(PlaySayWordsAnim(PopMsg.gameObject));
    }

    IEnumerator PlaySayWordsAnim(GameObject go)
    {
        go.SetActive(true);
        yield return new WaitForSeconds(3);
        go.SetActive(false);
    }
    /// <summary>
    /// 显示这一局胡牌结束信息  
    /// </summary>
    /// <param name="action"></param>
    private void ShowTheMJClientHurtInfoAction(MJClientHurtInfoAction action)
    {
        // Settlement figures come from the message, not from the player info. For the entry whose
        // uid matches this seat, the head image is reloaded and the money text is set to
        // result.gold formatted with 0, whatever moneyType is. A nonzero deltaGold is shown for
        // one second. For example, a deltaGold of 300 shows "+" followed by the formatted 300, and
        // a negative value gets no prefix here.
        List<MJCalculationResults> resultList = action.Message.hurtsInfo;
        foreach (var result in resultList)
        {
            if (result.uid == ThisPlayerInfo.getId())
            {
                string headUrl = ThisPlayerInfo.headUrl();
                UIHelper.GetHttpImg(headUrl, ThisPlayerInfo.getId(), ref Img_head);
                Text_ImgNum.SetText(StringManager.Instance.GetMoneyShowStr(result.gold, 0));
                if (result.deltaGold != 0)
                {
                    deltaGoldText.SetActive(true);
                    string sign = result.deltaGold > 0 ? "+" : string.Empty;
                    deltaGoldText.SetText(sign + StringManager.Instance.GetMoneyShowStr(result.deltaGold, 0));
                    // The coroutine is started by name, so this string must stay equal to the
                    // method name ShowTheDeltaGold, or nothing starts.
                    StartCoroutine("ShowTheDeltaGold");
                }
            }
        }
    }

    IEnumerator ShowTheDeltaGold()
    {
        yield return new WaitForSeconds(1);
        deltaGoldText.SetActive(false);
    }

    /// <summary>
    /// 有玩家进来
    /// </summary>
    public void UpdatePlayer(MJPlayerEnterRoomAction action)
    {
        // Only normal entries are handled. The seat is matched by turning the entering uid into a
        // seat index with getTruePoint and comparing it with Dir.
        if (action.Message.type == 0)           //0正常进入   1重连
            if (state.getTruePoint(action.Message.player.uid) == Dir)
            {
                if (gameObject.activeSelf)
                {
                    //如果头像被显示了  那么说明是重连了 显示上线了
                    RefreshOutlineShow(false);
                }
                else
                {
                    //第一次进入
                    transform.SetActive(true);
                    // Assigning through the setter fills the money, the offline marker and the
                    // name. Only then is the new player's status read from the room state by id.
                    ThisPlayerInfo = new MJRemotePlayerInfo(action.Message.player);
                    MJPlayerStatus s = state.GetPlayerStatus(ThisPlayerInfo.getId());
                    RefreshPlayerGameStatusShow(s);

                }
            }
    }


    void UpdateDirInfo(MJPlayerExitRoomAction action)
    {
        // Only type 0 exits are acted on. If the player has not truly left, they are marked
        // offline and keep the seat. A true leave clears the bound player, resets the head texture
        // and hides the whole panel, so the next matching entry takes the first-entry path in
        // UpdatePlayer.
        if (thisPlayerInfo != null && action.Message.uid == thisPlayerInfo.getId())
        {
            if (!action.Message.isTrueLeave && action.Message.type == 0)
            {
                RefreshOutlineShow(true);
            }

            if (action.Message.isTrueLeave && action.Message.type == 0)
            {
                ClearPlayerInfo();
                transform.SetActive(false);
            }
        }
    }

    void ClearPlayerInfo()
    {
        thisPlayerInfo = null;
        RefreshOutlineShow(false);
        // The seat falls back to the default head texture from Mahjong/headicon. The name and
        // money texts stay as they were until a new player is assigned.
        Img_head.texture = ResourceMgr.Load<Texture>("Mahjong/headicon");
    }

    /// <summary>
    /// 服务器发过来的 某个人的状态
    /// </summary>
    void ShowPlayerGameStatue(MJPlayerStatusAction action)
    {
        if (ThisPlayerInfo != null && action.Message.uid == ThisPlayerInfo.getId())
        {
            RefreshPlayerGameStatusShow(action.Message.status);
        }
    }

    /// <summary>
    /// 更新显示加入这个房间的人的状态
    /// </summary>
    private void UpdateAllPlayerState(MJPlayerReadyAllAction obj)
    {
        if (ThisPlayerInfo != null)
        {
            // Nothing in the ready-all message is read here; the seat's status is read again from
            // the room state for the bound player.
            MJPlayerStatus s = state.GetPlayerStatus(ThisPlayerInfo.getId());
            RefreshPlayerGameStatusShow(s);
        }
    }

    /// <summary>
    /// Every status shows the ready text, even when it is empty. The defeat image is shown only for
    /// the LOSE status.
    /// </summary>
    private void RefreshPlayerGameStatusShow(MJPlayerStatus status)
    {
        // Because the text is cleared first, PLAYING, LOSE and any status not listed end with an
        // empty but active text.
        Text_Ready.SetText(string.Empty);
        Text_Ready.SetActive(true);
        switch (status)
        {
            case MJPlayerStatus.MJ_NONE:
                Text_Ready.SetText(L10N.Localize(string.Empty));
                break;
            case MJPlayerStatus.READY_ING:
                Text_Ready.SetText(L10N.Localize("准备中..."));
                break;
            case MJPlayerStatus.READY_OK:
                Text_Ready.SetText(L10N.Localize("已准备"));
                break;
            case MJPlayerStatus.CHANGE_CARD_ING:
                Text_Ready.SetText(L10N.Localize(string.Empty));
                break;
            case MJPlayerStatus.CHANGE_CARD_OK:
                Text_Ready.SetText(L10N.Localize("已换三张"));
                break;
            case MJPlayerStatus.SURE_QUE_ING:
                Text_Ready.SetText(L10N.Localize(string.Empty));
                break;
            case MJPlayerStatus.SURE_QUE_OK:
                Text_Ready.SetText(L10N.Localize("已定缺"));
                break;
            case MJPlayerStatus.PLAYING:
                break;
            case MJPlayerStatus.LOSE:
                break;
         }
        // The defeat image follows the status on every call, so any status other than LOSE hides
        // it again.
        TakeDefeatImage.SetActive(status == MJPlayerStatus.LOSE);
    }

    /// <summary>
    /// 设置玩家头像的信息
    /// </summary>
    public void ShwoPlayerInfo()
    {
        // GetOutLine is called on thisPlayerInfo without a null check, so a player must be bound
        // before this public method is used. Only the money part checks for null.
        ShowCurRoomTypeValue();
        RefreshOutlineShow(thisPlayerInfo.GetOutLine());
    }

    void ShowCurRoomTypeValue()
    {
        if (thisPlayerInfo != null)
        {
            ShowThisPlayerInfo();
        }
    }


    private int getMoneyType()
    {
        // This is a two-level search in PlatformGameConfig. It first looks at type entries whose
        // Type equals roomInfo.gameType, then at their games whose Type equals
        // roomInfo.gameSubType, and returns the first match's setting.moneyType. If a type entry
        // matches but none of its games do, the search moves on to later type entries.
        List<TypeGameInfo> TypeGameList = ConfigManager.Get<PlatformGameConfig>().TypeGameList;
        foreach (var typeInfo in TypeGameList)
        {
            if (typeInfo.Type == roomInfo.gameType)
            {
                List<GameInfo> gameList = typeInfo.GameList;
                foreach (var game in gameList)
                {
                    if (game.Type == roomInfo.gameSubType)
                    {
                        return game.setting.moneyType;
                    }
                }
            }
        }
        // 0 means no config matched, and ShowThisPlayerInfo has no case for it, so the money text
        // is never set from player info.
        return 0;
    }
}
