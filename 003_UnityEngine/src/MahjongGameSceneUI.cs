/*
 * Drives the heads-up display of one mahjong room. OnAwake looks up the widgets under LayerFront,
 * creates the Hu/Peng/Gang/Pass action buttons and hides the phase buttons. OnAddListener then
 * wires the static action events, PlayerHandler events and button clicks to handlers, and
 * OnRemoveListener undoes each of them. Almost every handler ignores most of its message and reads
 * the shared MJRoomState taken from GameManager.Instance.currentState. It then shows or hides the
 * start, change-card and que buttons from the room status or the local player's gameStatus.
 * Seat-indexed lists (PlayerList, UIeffectList) are indexed by roomState.getTruePoint(uid), and
 * panel 0 is used for the local player.
 */
using System.Collections;
using System.Collections.Generic;
using DG.Tweening;
using Network.Message;
using NIM;
using NIM.Session;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Every per-seat UI list in this class (PlayerList, UIeffectList) is addressed with the index that
/// roomState.getTruePoint returns for a uid, so that value must fall inside 0..3 for panels and
/// 0..4 for effect anchors.
/// </summary>
[GUI]
public class MahjongGameSceneUI : UIBase
{
    #region 界面组件  
    /// <summary>
    /// Discard prompt: SetOutCardTips activates it and starts a looping fade, and ClearOutCardTips
    /// stops the fade and hides it again.
    /// </summary>
    private Transform TipOutCard;//出牌显示 
    /// <summary>
    /// Five anchors, effect0 to effect4, filled in OnAwake; ShowEffectByName parents effect prefabs
    /// under the anchor at a seat index, and ClearEffect empties all five.
    /// </summary>
    private List<Transform> UIeffectList;//UI特效列表
    private Button Button_Info;//游戏信息按钮
    private Button Button_Setting;//设置按钮
    private Button FenXiangButton;//分享按钮
    /// <summary>
    /// Visibility is always the inverse of the flag passed to RefreshExtraButtonShow.
    /// </summary>
    Transform ExtraPanel;//额外菜单界面
    /// <summary>
    /// Exactly four panels, player0 to player3, each given a MahjongScenePlayerInfoUI in OnAwake;
    /// UpDatePlayerInfo, ClearFinishCardObj and the seat lookups rely on that count.
    /// </summary>
    List<Transform> PlayerList;//玩家列表
    Button Button_BattleWater;//对战水池按钮
    Button Button_Exit;//退出按钮 
    private Button Button_unfold;//展开菜单
    private Button Button_frap;//折叠菜单 
    private Button Button_QuickChat;//快速语言按钮
    /// <summary>
    /// Text is written by RefreshCardWallNum from roomState.wallCards.
    /// </summary>
    private Transform txt_cardNum;//麻将剩余数量
    private Transform txt_gameTime;//游戏时间 
    /// <summary>
    /// Shows rounds left or rounds played, as chosen in ShowTheLastJu.
    /// </summary>
    private Transform Text_GameNum;//游戏局数
    /// <summary>
    /// Its isOn state is what RealTimeVoiceSetting applies, both on a click and again when the
    /// voice room join completes.
    /// </summary>
    private Toggle Button_Voice;                    //语音按钮 
    /// <summary>
    /// The tip under it is played from InitUI while the voice toggle is off and closed on the first
    /// toggle change.
    /// </summary>
    public GameObject RealTimeVoiceTips;            //语音 
    private Button btn_startGame;//开始游戏按钮
    private Button btn_hsz;//换牌按钮
    /// <summary>
    /// The three que buttons set the local player's Que to WAN, TIAO or TONG respectively and are
    /// always shown or hidden together.
    /// </summary>
    private Button btn_dingQueWan;//定缺万
    private Button btn_dingQueTiao;//定缺条
    private Button btn_dingQueTong;//定缺筒
    /// <summary>
    /// Holds four buttons created in OnAwake in the order Hu, Peng, Gang, Pass; ShowMyAction
    /// enables only those whose Type appears in roomState.activity.
    /// </summary>
    List<GameObject> actionButtonList;                //玩家操作按钮
    Transform actionButtonListContent;
    /// <summary>
    /// Hidden at start in OnAwake.
    /// </summary>
    Transform tuoguanMask;//托管遮罩
    Button tuoguanButton;//托管图标
    Transform RoomStatusText;//房间状态 
    Transform RoomIDText;//房间ID
    Transform QuickChat;
    ListView QuickChatList;

    #endregion
       
    /// <summary>
    /// Cast from GameManager.Instance.currentState in OnAwake; if that state is not an MJRoomState
    /// the cast throws, and every handler below depends on this reference.
    /// </summary>
    private MJRoomState roomState;//房间信息
    /// <summary>
    /// Static, so the reference is shared by all instances; OnAwake passes it to AudioManager when
    /// the object exists.
    /// </summary>
    private static Transform Bg_audio;//背景音乐 
    /// <summary>
    /// Mirrors whether the QuickChat panel is active; it flips on each chat-button click and is
    /// reset to false after a phrase is sent.
    /// </summary>
    bool showChat = false;//快捷聊天控制 
    /// <summary>
    /// Non-null only while the discard prompt is looping; ClearOutCardTips treats null as nothing
    /// to stop.
    /// </summary>
    Tweener outCardTweener;
    /// <summary>
    /// Keeps at most one live quick-chat sound object per uid so a new phrase from the same player
    /// replaces the one still playing.
    /// </summary>
    private Dictionary<int, GameObject> playerSoundObjDic = new Dictionary<int, GameObject>();//玩家快捷聊天语音对象
    #region 生命周期调用

    /// <summary>
    /// Order matters: roomState is read first because RoomIDText and the refresh calls at the end
    /// use it, and every widget those refresh calls touch must be found before them.
    /// </summary>
    public override void OnAwake()
    {
        //初始化玩家信息
        roomState = (MJRoomState)GameManager.Instance.currentState;
        //分享按钮
        FenXiangButton = LayerFront.Find("FenXiangButton").GetComponent<Button>();
        //快捷聊天
        QuickChat = LayerFront.Find("QuickChat");  
        //出牌显示
        TipOutCard = LayerFront.Find("TipOutCard");
        // Stays hidden until the server asks the local player to discard.
        TipOutCard.SetActive(false);
        //背景音乐
        Bg_audio = LayerFront.Find("bg_audio");
        // The background audio object is optional; only when found is it handed to AudioManager
        // and the saved volume applied.
        if (Bg_audio != null)
        {
            AudioManager.Bg_audio = Bg_audio; 
            AudioManager.SetBGAudio(AudioManager.BGaudioVolume);
        } 
        //快捷聊天物体
        QuickChatList = LayerFront.Find("QuickChat/Comp_Scroll/Comp_grid").GetComponent<ListView>();
        QuickChat.SetActive(false); 
        UIeffectList = new List<Transform>();
        // The count of five must match the fixed loop in ClearEffect.
        for (int i = 0; i < 5; i++)
        {
            UIeffectList.Add(LayerFront.Find("UIeffect/effect" + i));
        }
        //额外的菜单界面
        Button_Setting = LayerFront.Find("ExtraPanel/Button_Setting").GetComponent<Button>();
        Button_Info = LayerFront.Find("ExtraPanel/Button_Info").GetComponent<Button>();
        ExtraPanel = LayerFront.Find("ExtraPanel"); 
        //玩家信息界面
        PlayerList = new List<Transform>();
        // Fixes PlayerList.Count at four, which is the range every seat index must fall into.
        for (int i = 0; i < 4; i++)
        {
            Transform player = LayerFront.Find($"PlayerPanel/player{i}");
            player.GetOrAdd<MahjongScenePlayerInfoUI>();
            PlayerList.Add(player);
        }
        //按钮菜单
        Button_BattleWater = LayerFront.Find("Buttons/Button_BattleWater").GetComponent<Button>();   
        Button_Exit = LayerFront.Find("Buttons/Button_Exit").GetComponent<Button>();
        Button_unfold = LayerFront.Find("Buttons/Button_unfold").GetComponent<Button>();
        Button_frap = LayerFront.Find("Buttons/Button_frap").GetComponent<Button>();
        Button_QuickChat = LayerFront.Find("Buttons/Button_QuickChat").GetComponent<Button>();
        txt_cardNum = LayerFront.Find("Buttons/Button_PaiLeft/Text_CardNum");
        txt_gameTime = LayerFront.Find("Buttons/Button_PaiLeft/Text_Time");
        Text_GameNum = LayerFront.Find("Buttons/Button_Num/Text_GameNum");
        //开始按钮
        btn_startGame = LayerFront.Find("GameStartButton").GetComponent<Button>();
        //换牌按钮
        btn_hsz = LayerFront.Find("ChangeMahjongButton").GetComponent<Button>();
        //语音按钮
        Button_Voice = LayerFront.Find("Buttons/Button_Voice").GetComponent<Toggle>();
        RealTimeVoiceTips = LayerFront.Find("RealTimeVoiceTips").gameObject;
        //定缺按钮
        btn_dingQueWan = LayerFront.Find("sureQue_0").GetComponent<Button>();
        btn_dingQueTiao = LayerFront.Find("sureQue_1").GetComponent<Button>();
        btn_dingQueTong = LayerFront.Find("sureQue_2").GetComponent<Button>();
        // Que buttons start hidden; UpdatePlayerReadyState, RefreshMJRoomStatus or
        // RefreshReadyButnShow reveal them.
        RefreshQueButtonShow(false);
        //玩家操作按钮
        actionButtonListContent = LayerFront.Find("ActionButtonList/Viewport/Content");
        // The list must exist before CreateActionButn adds to it; creation order here is the order
        // ShowMyAction iterates.
        actionButtonList = new List<GameObject>();
        CreateActionButn(MJActivityType.Hu);
        CreateActionButn(MJActivityType.Peng);
        CreateActionButn(MJActivityType.Gang);
        CreateActionButn(MJActivityType.Pass);
        //托管图标
        tuoguanMask = LayerFront.Find("tuoguanMask");
        tuoguanMask.SetActive(false);
        tuoguanButton = LayerFront.Find("tuoguanMask/tuoguanButton").GetComponent<Button>();
        
        RoomStatusText = LayerFront.Find("RoomStatusText");
        RoomIDText = LayerFront.Find("RoomIDText");
        // The room id text is written once here and not refreshed later.
        RoomIDText.SetText("ID:" + roomState.GetRoomInfo().roomId);

        // Starting layout: change-card and start buttons hidden, and RefreshExtraButtonShow(true)
        // hides ExtraPanel and Button_unfold while showing Button_frap.
        // RefreshStartGameButnShow(false) can still reveal the share button through
        // RefreshFenXiangButtonShow.
        RefreshChangeCardButtonShow(false);
        RefreshStartGameButnShow(false);
        RefreshExtraButtonShow(true);
    }

    /// <summary>
    /// Instantiates the action-button prefab, stores the activity type as an int plus the Button
    /// reference on its MahjongActionButton, parents it under the scroll content and adds it to
    /// actionButtonList hidden.
    /// </summary>
    void CreateActionButn(MJActivityType type)
    {
        GameObject obj = Instantiate(ResourceMgr.Load<GameObject>("HHMJ/butn_Action"));
        obj.GetOrAdd<MahjongActionButton>().Type = (int)type;
        obj.GetOrAdd<MahjongActionButton>().butn = obj.GetComponent<Button>();
        obj.transform.SetParent(actionButtonListContent);
        obj.transform.localScale = Vector3.one;
        // Keeps the prefab's x and y but forces z to 0 after reparenting, since SetParent keeps
        // world position by default and could leave a depth offset.
        obj.transform.localPosition = new Vector3(obj.transform.localPosition.x, obj.transform.localPosition.y, 0);
        actionButtonList.Add(obj);

        //操作按钮隐藏
        obj.SetActive(false);
    }

    /// <summary>
    /// Plays the voice tip only if the voice toggle is off when the UI initialises.
    /// </summary>
    protected override void InitUI()
    {
        if (Button_Voice.isOn == false)
        {
            RealTimeVoiceTips.GetOrAdd<Tips>().Play();
        }
    }

    /// <summary>
    /// show=true hides ExtraPanel and Button_unfold and shows Button_frap; show=false does the
    /// reverse. As wired below, clicking Button_frap opens ExtraPanel and clicking Button_unfold
    /// closes it.
    /// </summary>
    void RefreshExtraButtonShow(bool show = true)
    {
        Button_unfold.transform.SetActive(!show);
        Button_frap.transform.SetActive(show);
        ExtraPanel.SetActive(!show);
    }

    void RefreshQueButtonShow(bool show = false)
    {
        btn_dingQueWan.gameObject.SetActive(show);
        btn_dingQueTiao.gameObject.SetActive(show);
        btn_dingQueTong.gameObject.SetActive(show);
    }

    void RefreshChangeCardButtonShow(bool show = false)
    {
        btn_hsz.gameObject.SetActive(show);
    }

    /// <summary>
    /// 刷新是否显示开始游戏按钮
    /// </summary>
    /// <param name="show"></param>
    void RefreshStartGameButnShow(bool show = false)
    {
        // Once the local player's status is LOSE, start and share stay hidden whatever show
        // asks for.
        if (roomState.MJLocalPlayer.gameStatus == MJPlayerStatus.LOSE)
        {
            btn_startGame.gameObject.SetActive(false);
            FenXiangButton.gameObject.SetActive(false);
        }
        else
        {
            btn_startGame.gameObject.SetActive(show);
            // For players not in LOSE the share button follows its own rules, independent of show.
            RefreshFenXiangButtonShow();

        }
    }

    /// <summary>
    /// Share is hidden while GameConfig.IsPending is set or when three other players are present;
    /// otherwise it is shown. It is rechecked whenever a player enters or leaves.
    /// </summary>
    void RefreshFenXiangButtonShow()
    {  

        if (GameConfig.IsPending)
        { 
            FenXiangButton.gameObject.SetActive(false);
            return;
        }

        // Three remote players plus the local one fill all four panels, so there is no seat left
        // to invite anyone into.
        if (roomState.otherPlayers.Count == 3)
        {
            FenXiangButton.gameObject.SetActive(false);
            return;
        }
        FenXiangButton.gameObject.SetActive(true);
    }


    /// <summary>
    /// Each subscription added here has a matching removal in OnRemoveListener, so any new event or
    /// button listener must be added to both or handlers will outlive the UI.
    /// </summary>
    protected override void OnAddListener()
    {
        MJClientActivityAction.Event += UpdateClientActivity;
        MJRoomScenesInfoAction.Event += ShowHFAllInfo;
        MJActivityAction.Event += ShowMyAction;
        MJSyncCardNumberAction.Event += RefreshCardWallNum;
        MJSyncCrrentJuAction.Event += RefresShowJu;
        MJSureQueAction.Event += ShowAllQueInfo;
        MJSureQueInfoAction.Event += ShowMyQueInfo;
        MJPlayerReadyAllAction.Event += UpdatePlayerReadyState;
        MJPlayerEnterRoomAction.Event += OnUpdatePlayer;
        MJRoomStatusAction.Event += RefreshMJRoomStatus;
        MJPlayerStatusAction.Event += RefreshShowStartBtn;
        Button_unfold.onClick.AddListener(OnClickButtonunfold);
        Button_frap.onClick.AddListener(OnClickButtonfrap);
        Button_Setting.onClick.AddListener(OnClickButtonSettingButn);
        Button_Info.onClick.AddListener(OnClickButtonInfoButton);
        Button_QuickChat.onClick.AddListener(OnClickQuickChatButn);
        Button_Voice.onValueChanged.AddListener(OnBtnRecordVoiceChange);
        btn_startGame.onClick.AddListener(OnClickGameStartBtn);
        btn_hsz.onClick.AddListener(SureToChangeMahjong);
        btn_dingQueWan.onClick.AddListener(DetermineDiscardwanOnClick);
        btn_dingQueTiao.onClick.AddListener(DetermineDiscardtiaoOnClick);
        btn_dingQueTong.onClick.AddListener(DetermineDiscardtongOnClick);
        // ClearHandAction runs whenever MahjongActionButton raises this event, hiding every action
        // button at once.
        MahjongActionButton.EVENT_MJ_CLEAR_ACTIVITY += ClearHandAction;
        MJRoomHoldCardsAction.Event += ClearAllPlayerQueInfo;
        Button_BattleWater.onClick.AddListener(BattleWaterOnClick);
        Button_Exit.onClick.AddListener(ExitButtonOnClick);
        FenXiangButton.onClick.AddListener(OnClickFenxiangButn);
        //解散通知
        PlayerHandler.Event_PLAYER_DISMISS_ROOM_REPLY += ShowDismissRoomInfo;
        //申请踢出
        PlayerHandler.Event_PLAYER_DISMISS_ROOM += ShowPlayerDismissRoom;
        //投票通知
        PlayerHandler.Event_DISMISS_ROOM_VOTE_RESULT_NOTIFY += CloseDissmissRoomUI;
        //快捷聊天
        PlayerHandler.Event_QUICK_MESSAGE_NOTITY += PlayQuickMessage;
        MJPlayerExitRoomAction.Event += UpdateDirInfo;
        CameraRaycast.EVENT_DELETE_CURMAHJONG += ClearOutCardTips;
        // When the voice room join completes, OnJoinRoomCompleteEvent reapplies the current toggle
        // state.
        VoiceManager.Instance.JoinRoomCompleteEvent += OnJoinRoomCompleteEvent;
    }
    /// <summary>
    /// Closes the voice tip before applying the new toggle value; the tip is found with
    /// GetComponent, so it must already have been added, as InitUI does when the toggle starts off.
    /// </summary>
    void OnBtnRecordVoiceChange(bool value)
    {
        RealTimeVoiceTips.GetComponent<Tips>().Close();
        RealTimeVoiceSetting(value);

    }

    /// <summary>
    /// On: background music goes to 0 and mic and speaker open. Off: background volume is set to
    /// 1f, not to AudioManager.BGaudioVolume, and mic and speaker close. Any exception from the
    /// voice layer is logged and not rethrown, so the toggle keeps the clicked value.
    /// </summary>
    void RealTimeVoiceSetting(bool value)
    { 
        try
        {
            Debug.Log("RealTimeVoiceSetting:" + VoiceManager.Instance.GetVoice.GetIsjoinedRoom());
            if (value)
            {
                AudioManager.SetBGAudio(0);
                VoiceManager.Instance.GetVoice.OpenMic();
                VoiceManager.Instance.GetVoice.OpenSpeeker();
            }
            else
            {
                AudioManager.SetBGAudio(1f);
                VoiceManager.Instance.GetVoice.CloseMic(); 
                VoiceManager.Instance.GetVoice.CloseSpeeker();
            }
        }
        catch (System.Exception e)
        {

            Debug.LogException(e);
        } 
    }

    /// <summary>
    /// Lets a toggle choice made before the voice room join take effect once the join completes;
    /// memberId is not read.
    /// </summary>
    void OnJoinRoomCompleteEvent(int memberId)
    { 
        RealTimeVoiceSetting(Button_Voice.isOn);
    }

    /// <summary>
    /// Mirror of OnAddListener; it must stay in step with it entry for entry.
    /// </summary>
    protected override void OnRemoveListener()
    {
        MJClientActivityAction.Event -= UpdateClientActivity;
        MJRoomScenesInfoAction.Event -= ShowHFAllInfo;
        MJActivityAction.Event -= ShowMyAction;
        MJSyncCardNumberAction.Event -= RefreshCardWallNum;
        MJSyncCrrentJuAction.Event -= RefresShowJu;
        MJSureQueAction.Event -= ShowAllQueInfo;
        MJSureQueInfoAction.Event -= ShowMyQueInfo;
        MJPlayerReadyAllAction.Event -= UpdatePlayerReadyState;
        MJPlayerEnterRoomAction.Event -= OnUpdatePlayer;
        MJRoomStatusAction.Event -= RefreshMJRoomStatus;
        MJPlayerStatusAction.Event -= RefreshShowStartBtn;
        Button_unfold.onClick.RemoveListener(OnClickButtonunfold);
        Button_frap.onClick.RemoveListener(OnClickButtonfrap);
        Button_Setting.onClick.RemoveListener(OnClickButtonSettingButn);
        Button_Info.onClick.RemoveListener(OnClickButtonInfoButton);
        Button_QuickChat.onClick.RemoveListener(OnClickQuickChatButn);
        Button_Voice.onValueChanged.RemoveListener(OnBtnRecordVoiceChange);        
        btn_startGame.onClick.RemoveListener(OnClickGameStartBtn);
        btn_hsz.onClick.RemoveListener(SureToChangeMahjong);
        btn_dingQueWan.onClick.RemoveListener(DetermineDiscardwanOnClick);
        btn_dingQueTiao.onClick.RemoveListener(DetermineDiscardtiaoOnClick);
        btn_dingQueTong.onClick.RemoveListener(DetermineDiscardtongOnClick);
        MahjongActionButton.EVENT_MJ_CLEAR_ACTIVITY -= ClearHandAction;
        MJRoomHoldCardsAction.Event -= ClearAllPlayerQueInfo;
        Button_BattleWater.onClick.RemoveListener(BattleWaterOnClick);
        FenXiangButton.onClick.RemoveListener(OnClickFenxiangButn);
        Button_Exit.onClick.RemoveListener(ExitButtonOnClick);
        //解散通知
        PlayerHandler.Event_PLAYER_DISMISS_ROOM_REPLY -= ShowDismissRoomInfo;
        //申请踢出
        PlayerHandler.Event_PLAYER_DISMISS_ROOM -= ShowPlayerDismissRoom;
        //投票通知
        PlayerHandler.Event_DISMISS_ROOM_VOTE_RESULT_NOTIFY -= CloseDissmissRoomUI;
        //快捷聊天
        PlayerHandler.Event_QUICK_MESSAGE_NOTITY -= PlayQuickMessage;
        MJPlayerExitRoomAction.Event -= UpdateDirInfo;
        CameraRaycast.EVENT_DELETE_CURMAHJONG -= ClearOutCardTips;
        VoiceManager.Instance.JoinRoomCompleteEvent -= OnJoinRoomCompleteEvent;
    } 

    /// <summary>
    /// 游戏信息
    /// </summary>
    private void OnClickButtonInfoButton()
    {
        GameRulesUI.Show();
    }

    /// <summary>
    /// A player leaving can free a seat, so the share button's visibility is rechecked.
    /// </summary>
    private void UpdateDirInfo(MJPlayerExitRoomAction obj)
    {
        RefreshFenXiangButtonShow();
    }

    /// <summary>
    /// Copies six fields of the current room info into a new RoomInfo and serialises it with
    /// JsonUtility. The JSON is carried as the ServerExtension of a text message sent to the room's
    /// team session.
    /// </summary>
    private void OnClickFenxiangButn()
    {
        RoomInfo roominfo = new RoomInfo()
        {
            roomId = roomState.GetRoomInfo().roomId,
            gameType = roomState.GetRoomInfo().gameType,
            gameSubType = roomState.GetRoomInfo().gameSubType,
            playType = roomState.GetRoomInfo().playType,
            basescore = roomState.GetRoomInfo().basescore,
            maxplayer = roomState.GetRoomInfo().maxplayer,
        };
        string detailedroomjson = JsonUtility.ToJson(roominfo);
        string MemberInfoListjson = MemberInfo.Create(GameManager.Instance.DataPool.localPlayerInfo, 3); 

        Debug.Log("创建房间展示：" + detailedroomjson);

        // Only a type that createTheIMMessage does not map returns null; text is mapped, and the
        // null check guards that case.
        NIMIMMessage sendIMMessage = createIMMessage(NIM.NIMMessageType.kNIMMessageTypeText, detailedroomjson);
        if (sendIMMessage == null) return;
        // The send is given no callback, so the prompt is shown right after the call rather than
        // on any delivery result.
        TalkAPI.SendMessage(sendIMMessage, null); 
        MessageBox.Prompt("您的邀请已经发出，请继续等待",2);

    }


    /// <summary>
    /// Builds a message of the given type, applies the fixed flags and sets the sender to the local
    /// player's NIM account. The receiver is the room's extStrId as a team session, with the
    /// current time as timestamp and a fresh unique client id. It returns null when the type has no
    /// mapping.
    /// </summary>
    NIMIMMessage createIMMessage(NIM.NIMMessageType type, string ServerExtensionStr = "")
    {
        NIMIMMessage msg = createTheIMMessage(type);
        if (msg == null) return null;
        setMessageSetting(msg);
        msg.SenderID = GameManager.Instance.DataPool.GetPlayerNimAccid();
        msg.ReceiverID = roomState.GetRoomInfo().extStrId;
        msg.SessionType = NIMSessionType.kNIMSessionTypeTeam;
        msg.TimeStamp = NimUtility.DateTimeConvert.ToTimetag(System.DateTime.Now);
        msg.ClientMsgID = DateUtil.createUniqueID().ToString();
        msg.ServerExtension = ServerExtensionStr;
        return msg;
    }

    /// <summary>
    /// The same nine flags go on every message built here: routing, offline save, counting, push,
    /// push nick, server history, roaming and multi-sync on, anti-spam off.
    /// </summary>
    void setMessageSetting(NIMIMMessage msg)
    {
        msg.Routable = true;
        msg.SavedOffline = true;
        msg.NeedCounting = true;
        msg.NeedPush = true;
        msg.NeedPushNick = true;
        msg.ServerSaveHistory = true;
        msg.Roaming = true;
        msg.MultiSync = true;
        msg.AntiSpamEnabled = false;
    }

    /// <summary>
    /// Maps each supported NIMMessageType to its concrete message class; Unknown and any unlisted
    /// value leave msg null, which the caller must check.
    /// </summary>
    NIMIMMessage createTheIMMessage(NIM.NIMMessageType type)
    {
        //本地消息对象的定义，缺省的诸如SessionID, ClientMsgID, SenderID, ReceiverID等等,以及setMessageConfig相关的消息本地配置项，
        //需要在发送消息(sendmsg)前进行设置。消息对象的创建参考如下
        NIMIMMessage msg = null;

        switch (type)
        {
            case NIMMessageType.kNIMMessageTypeText:
                msg = new NIMTextMessage();
                break;
            case NIMMessageType.kNIMMessageTypeImage:
                msg = new NIMImageMessage();
                break;
            case NIMMessageType.kNIMMessageTypeAudio:
                msg = new NIMAudioMessage();
                break;
            case NIMMessageType.kNIMMessageTypeVideo:
                msg = new NIMVideoMessage();
                break;
            case NIMMessageType.kNIMMessageTypeLocation:
                msg = new NIMLocationMessage();
                break;
            case NIMMessageType.kNIMMessageTypeNotification:
                msg = new NIMTeamNotificationMessage();
                break;
            case NIMMessageType.kNIMMessageTypeFile:
                msg = new NIMFileMessage();
                break;
            case NIMMessageType.kNIMMessageTypeTips:
                msg = new NIMTipMessage();
                break;
            case NIMMessageType.kNIMMessageTypeCustom:
                // Custom messages are created with a string payload type.
                msg = new NIMCustomMessage<string>();
                break;
            case NIMMessageType.kNIMMessageTypeUnknown:
                break;
            default:
                break;
        }
        return msg;
    }

    /// <summary>
    /// 设置按钮
    /// </summary>
    private void OnClickButtonSettingButn()
    {
        GameSettingUI.Show();
    }

    /// <summary>
    /// 折叠按钮
    /// </summary>
    private void OnClickButtonfrap()
    {
        RefreshExtraButtonShow(false);
    }

    /// <summary>
    /// 展开按钮
    /// </summary>
    private void OnClickButtonunfold()
    {
        RefreshExtraButtonShow(true);
    }
    /// <summary>
    /// 快捷语言按钮
    /// </summary>
    private void OnClickQuickChatButn()
    {
        // Each click flips the panel between shown and hidden.
        showChat = !showChat;
        QuickChat.SetActive(showChat);
        if (showChat)
            UpdateGroupListView();
    }

    //关闭解散界面 
    void CloseDissmissRoomUI(DismissRoomVoteResultNotity obj)
    {
        // A vote result closes the dismissal dialog.
        MJExitRoomResultUI.Close();
    }

    //显示申请解散信息
    void ShowPlayerDismissRoom(PlayerDismissRoomNotity obj)
    {
        // A dismissal request and a dismissal reply both open the same result dialog.
        MJExitRoomResultUI.Show();
    }

    //弹出解散大厅
    void ShowDismissRoomInfo(PlayerDismissRoomReplyNotity notity)
    {
        MJExitRoomResultUI.Show();
    }

    /// <summary>
    /// 刷新快捷聊天界面
    /// </summary>
    void UpdateGroupListView()
    {
        // Binds the quick-chat phrase array to the list; OnInitQuickChatView is called for each
        // item view.
        QuickChatList.InitListView(SoundPath.QuickChatWords, OnInitQuickChatView);
    }
    /// <summary>
    /// Gives each view its phrase and a 1-based index equal to its position in
    /// SoundPath.QuickChatWords plus one. For example, the third phrase gets 3, and a string not
    /// found in the array (IndexOf -1) gets 0.
    /// </summary>
    void OnInitQuickChatView(GameObject go, System.Object info)
    {
        QuickChatView chatView = go.GetOrAdd<QuickChatView>();
        string[] quickChatList = SoundPath.QuickChatWords;
        List<string> quickChatWords = new List<string>();
        quickChatWords.AddRange(quickChatList);

        quickChatWords.IndexOf((string)info);
        chatView.SetInfo(((string)info), quickChatWords.IndexOf((string)info) + 1);
        // Removing before adding keeps one handler per view even though the list is re-bound on
        // every open.
        chatView.onClick -= OnQuickChatClicked;
        chatView.onClick += OnQuickChatClicked;

    }
    /// <summary>
    /// Sends the phrase index to the server, closes the panel, shows the phrase bubble on the local
    /// panel (index 0) and plays the local player's voice clip right away, without waiting for the
    /// server.
    /// </summary>
    void OnQuickChatClicked(QuickChatView obj)
    {
        PlayerRequest.SendQuickMessageRequest(GameManager.Network, obj.PathIndex1);
        QuickChat.SetActive(false);
        showChat = false;
        string words = SoundPath.GetQuickChatWord(obj.PathIndex1);
        PlayerList[0].GetOrAdd<MahjongScenePlayerInfoUI>().ShowPopWords(roomState.MJLocalPlayer.sex(), words);
        string voicePath = SoundPath.GetQuickChatPath(roomState.MJLocalPlayer.sex(), obj.PathIndex1);

        PlayPlayerQuickChat(roomState.MJLocalPlayer.getId(), voicePath);
    }

    /// <summary>
    /// 播放用户的快捷聊天消息
    /// </summary>
    /// <param name="uid">玩家ID</param>
    /// <param name="path"></param>
    void PlayPlayerQuickChat(int uid, string path)
    {
        // Destroys any sound object still stored for this uid before starting the new one; the
        // indexer assignment adds the uid or replaces its entry.
        AudioClip clip = ResourceMgr.Load<AudioClip>(path);
        //如果队列里已经有了 立刻删除
        if (playerSoundObjDic.ContainsKey(uid) && playerSoundObjDic[uid] != null)
        {
            Destroy(playerSoundObjDic[uid]);
           
        }
        playerSoundObjDic[uid] = AudioManager.GetIntance().PlayObj(clip);
    }

    //播放收到的快捷聊天消息
    void PlayQuickMessage(QuickMessageNotify obj)
    {
        // Remote phrases play only audio here; the sender's sex picks the voice set together with
        // msgId.
        PlayerInfo sender = roomState.GetPlayerInfo(obj.uid); 
        string voicePath = SoundPath.GetQuickChatPath(sender.sex(), obj.msgId);
        PlayPlayerQuickChat(obj.uid, voicePath);
    }

    //退出房间
    void ExitButtonOnClick()
    {
        ///处理逻辑：需要区分是否进入游戏还是没有进入游戏，进入游戏才有权限发送投票退出请求
        if (roomState.MJLocalPlayer.gameStatus == MJPlayerStatus.LOSE)
        {
            // A local player whose status is LOSE leaves the room directly.
            PlayerRequest.PlayerExitRoomRequest(GameManager.Network);
        }
        else if (roomState.curRoomState == MJRoomStatus.READY && roomState.GetYDRRoomInfo().crrentJu == 0)
        {
            // Before the first round has started (room READY and crrentJu 0) leaving is also
            // direct.
            PlayerRequest.PlayerExitRoomRequest(GameManager.Network);
        }
        else//开始游戏后则需要投票解散
        {
            // In any other case, including READY between rounds once crrentJu is nonzero, leaving
            // goes through the vote-to-dismiss dialog.
            MJExitRoomRqUI.Show();
        }
    }

    /// <summary>
    /// 展示战绩界面
    /// </summary>
    private void BattleWaterOnClick()
    {
        // Requests the battle record for the local player's id; the reply is handled elsewhere.
        MJRoomRequest.DoMJBattleRecordRequest(GameManager.Network, roomState.MJLocalPlayer.getId());
    }

    #region 定缺

    /// <summary>
    /// When hands are dealt, que images are redrawn from roomState and the previous round's hu/zimo
    /// markers are removed.
    /// </summary>
    void ClearAllPlayerQueInfo(MJRoomHoldCardsAction obj)
    {
        ShowPLayerQueInfo();
        ClearFinishCardObj();
    }

    /// <summary>
    /// Removes every child under each panel's Image_Point, which is where ShowPlayerFinishCard
    /// places its markers.
    /// </summary>
    void ClearFinishCardObj()
    {
        for (int i = 0; i < PlayerList.Count; i++)
        {
            PlayerList[i].Find("Image_Point").DestroyChildren();
        }
    }

    /// <summary>
    /// Hides the local action buttons, then places a finish marker for the acting uid and for each
    /// uid in uidList, with cardPlayerUid telling a discard from a self-draw, and finally plays the
    /// effect.
    /// </summary>
    void UpdateClientActivity(MJClientActivityAction action)
    {
        ClearHandAction();
        ShowPlayerFinishCard((MJActivityType)action.Message.activity, action.Message.uid, action.Message.cardPlayerUid); 
        for (int i = 0; i < action.Message.uidList.Count; i++)
        { 
            ShowPlayerFinishCard((MJActivityType)action.Message.activity, action.Message.uidList[i], action.Message.cardPlayerUid);
        }
        ShowEffectByName(action);
    }

    /// <summary>
    /// Shows the discard prompt when the activity is OutCard, then enables each action button whose
    /// Type is in roomState.activity. The mask comes from roomState, not from the message.
    /// </summary>
    void ShowMyAction(MJActivityAction action)
    {
        SetOutCardTips(action.Message.activity); 
        ClearHandAction(); 
        for (int i = 0; i < actionButtonList.Count; i++)
        {
            // GameUtils.checkHasType tests the button's Type against the room's allowed-activity
            // value.
            if (GameUtils.checkHasType(roomState.activity, actionButtonList[i].GetComponent<MahjongActionButton>().Type))
            {
                actionButtonList[i].GetComponent<MahjongActionButton>().ActivityIndex = action.Message.activityIndex;
                // CardInfo was reset to null by ClearHandAction, so it stays null when the message
                // has none. GangCardList is not reset there and keeps its last assigned list when
                // the message has none.
                if (action.Message.cardInfo != null)
                {
                    actionButtonList[i].GetComponent<MahjongActionButton>().CardInfo = action.Message.cardInfo;
                }
                if (action.Message.gangCardList != null)
                {
                    actionButtonList[i].GetComponent<MahjongActionButton>().GangCardList = action.Message.gangCardList;
                }
                actionButtonList[i].SetActive(true);
            }
        }
    }

    /// <summary>
    /// Nulls each button's CardInfo and hides it.
    /// </summary>
    void ClearHandAction()
    {
        for (int i = 0; i < actionButtonList.Count; i++)
        {
            actionButtonList[i].GetComponent<MahjongActionButton>().CardInfo = null;
            actionButtonList[i].SetActive(false);
        }
    }

    void RefreshCardWallNum(MJSyncCardNumberAction action)
    {
        // Shows roomState.wallCards; the message itself is not read.
        txt_cardNum.SetText(roomState.wallCards.ToString());
    }

    void RefresShowJu(MJSyncCrrentJuAction action)
    {
        ShowTheLastJu();
    }

    /// <summary>
    /// With maxJu above 0 the text shows rounds left: maxJu 8 and crrentJu 3 give "5局". With maxJu
    /// 0 or less it shows crrentJu, so 3 gives "3局".
    /// </summary>
    void ShowTheLastJu()
    {
        if (roomState.GetYDRRoomInfo().maxJu>0)
        {
            Text_GameNum.SetText((roomState.GetYDRRoomInfo().maxJu-roomState.GetYDRRoomInfo().crrentJu).ToString()+"局");
        }
        else
        {
            Text_GameNum.SetText((roomState.GetYDRRoomInfo().crrentJu).ToString() + "局");
        }
    }

    void ShowAllQueInfo(MJSureQueAction obj)
    {
        ShowPLayerQueInfo();
    }

    /// <summary>
    /// Restores the scene after the room snapshot: it redraws que images and places a finish marker
    /// for each player whose mjHuList is non-empty, using its first entry. It reopens the dismissal
    /// dialog if any dismissal entries are pending.
    /// </summary>
    void ShowHFAllInfo(MJRoomScenesInfoAction action)
    {
        ShowPLayerQueInfo();

        for (int i = 0; i < roomState.mjPlayerScenesInfoList.Count;i++)
        {
            MJPlayerScenesInfo scenesInfo = roomState.mjPlayerScenesInfoList[i];
            if (scenesInfo != null && scenesInfo.mjHuList != null && scenesInfo.mjHuList.Count > 0)
            {
                // uid is passed as both actor and card owner, so a DiHu entry resolves to the ZiMo
                // marker.
                ShowPlayerFinishCard((MJActivityType)scenesInfo.mjHuList[0].activityType, scenesInfo.uid, scenesInfo.uid);
            }
        }
        //启动下一局游戏。此时 解散界面 应该需要关闭  
        Debug.Log("判断是否需要展示解散界面" + ObjectOutput.Dump(GameManager.Instance.DataPool.roomPlayerDismissDic));
        // A non-empty roomPlayerDismissDic means a dismissal vote is still open, so the dialog is
        // shown again.
        if (GameManager.Instance.DataPool.roomPlayerDismissDic != null && GameManager.Instance.DataPool.roomPlayerDismissDic.Values.Count > 0)
        {
            MJExitRoomResultUI.Show();
        }
    }

    /// <summary>
    /// The local player's que goes on panel 0 and each remote player's que goes on the panel at its
    /// seat index.
    /// </summary>
    void ShowPLayerQueInfo()
    {
        SetMyQueImage(roomState.MJLocalPlayer.Que);
        foreach (MJRemotePlayerInfo info in roomState.otherPlayers)
        {
            SetQueImage(info.getId(), info.Que);
        }
    }

    void ShowMyQueInfo(MJSureQueInfoAction action)
    {
        SetMyQueImage(roomState.MJLocalPlayer.Que);
    }

    /// <summary>
    /// The choice is stored and drawn locally at once; the request call also hides all three que
    /// buttons.
    /// </summary>
    void DetermineDiscardwanOnClick()
    {
        roomState.MJLocalPlayer.Que = MJCardColor.WAN;
        SendDetermineDiscardRequest();
        SetMyQueImage(roomState.MJLocalPlayer.Que);
    }

    void DetermineDiscardtiaoOnClick()
    {
        roomState.MJLocalPlayer.Que = MJCardColor.TIAO;
        SendDetermineDiscardRequest();
        SetMyQueImage(roomState.MJLocalPlayer.Que);
    }

    void DetermineDiscardtongOnClick()
    {
        roomState.MJLocalPlayer.Que = MJCardColor.TONG;
        SendDetermineDiscardRequest();
        SetMyQueImage(roomState.MJLocalPlayer.Que);
    }

    void SetQueImage(int uid, MJCardColor color)
    {
        // Maps the uid to its panel through getTruePoint before finding the que image.
        int seat = roomState.getTruePoint(uid);
        Image queImage = PlayerList[seat].Find("playerQue_0/Image").GetComponent<Image>();
        SetImage(queImage, color);
    }

    void SetMyQueImage(MJCardColor color)
    {
        Image queImage = PlayerList[0].Find("playerQue_0/Image").GetComponent<Image>();
        SetImage(queImage, color);
    }

    /// <summary>
    /// The image is activated first; WAN, TIAO and TONG load their sprite, MJ_COLOR_NONE hides it
    /// again, and any other value leaves it active with its previous sprite. A null image is
    /// skipped.
    /// </summary>
    void SetImage(Image img, MJCardColor color)
    {
        if (img != null)
        {
            img.gameObject.SetActive(true);
            if (color == MJCardColor.WAN)
            {
                img.sprite = ResourceMgr.Load<Sprite>("HHMJ/RES/que_wan");
            }
            else if (color == MJCardColor.TIAO)
            {
                img.sprite = ResourceMgr.Load<Sprite>("HHMJ/RES/que_tiao");
            }
            else if (color == MJCardColor.TONG)
            {
                img.sprite = ResourceMgr.Load<Sprite>("HHMJ/RES/que_tong");
            }
            else if (color == MJCardColor.MJ_COLOR_NONE)
            {
                img.transform.SetActive(false);
            }
        }
    }

    void SendDetermineDiscardRequest()
    {
        // Sends local id, room id and the chosen Que, then hides the que buttons so a choice is
        // sent once.
        MJRoomRequest.DoMJSureQueRequest(GameManager.Network, roomState.MJLocalPlayer.getId(),roomState.GetRoomInfo().roomId,roomState.MJLocalPlayer.Que);
        RefreshQueButtonShow(false);
    }
    #endregion

    #region Player Action

    /// <summary>
    /// Can only reveal buttons: it shows the one matching the local player's current phase and
    /// hides nothing. Then it refreshes the round text.
    /// </summary>
    void UpdatePlayerReadyState(MJPlayerReadyAllAction action)
    {
        switch (roomState.MJLocalPlayer.gameStatus)
        {
            case MJPlayerStatus.READY_ING:
                RefreshStartGameButnShow(true);
                break;
            case MJPlayerStatus.CHANGE_CARD_ING:
                RefreshChangeCardButtonShow(true);
                break;
            case MJPlayerStatus.SURE_QUE_ING:
                RefreshQueButtonShow(true);
                break;
            default:
                break;
        }
        ShowTheLastJu();
    }

    void OnUpdatePlayer(MJPlayerEnterRoomAction action)
    {

        // Only messages with type 0 update a panel and recheck the share button; other types are
        // ignored.
        if (action.Message.type == 0)
        {
            // The panel is chosen by the entering player's seat index.
            Transform player = PlayerList[roomState.getTruePoint(action.Message.player.uid)];
            if (player != null)
            {
                player.GetComponent<MahjongScenePlayerInfoUI>().UpdatePlayer(action);
            }
            RefreshFenXiangButtonShow();
        }

    }

    void OnClickGameStartBtn()
    {
        // Watchers cannot ready up; for players the ready request is sent and the start button
        // hidden at once.
        if (!roomState.CheckImWatcher())
        {
            MJRoomRequest.DoMJReadyRequest(GameManager.Network, roomState.MJLocalPlayer.getId(), roomState.GetRoomInfo().roomId);
            RefreshStartGameButnShow(false);
        }
    }

    /// <summary>
    /// RoomStatusText is cleared for every status. READY, CHANGE_CARD and SURE_QUE each show only
    /// their own phase button, and only when the local status matches. LIU_JU and OVER always ask
    /// for the start button, though the LOSE rule can still hide it. DISPATCHER_CARD and PLAY leave
    /// the buttons as they are.
    /// </summary>
    void RefreshMJRoomStatus(MJRoomStatusAction action)
    {
        RoomStatusText.SetText(string.Empty);
        switch (action.Message.roomStatus)
        {
            case MJRoomStatus.READY:
                RefreshStartGameButnShow(roomState.MJLocalPlayer.gameStatus == MJPlayerStatus.READY_ING);
                RefreshChangeCardButtonShow(false);
                RefreshQueButtonShow(false);
                RoomStatusText.SetText(string.Empty);
                break;
            case MJRoomStatus.DISPATCHER_CARD:
                RoomStatusText.SetText(string.Empty);
                break;
            case MJRoomStatus.CHANGE_CARD:
                RefreshStartGameButnShow(false);
                RefreshChangeCardButtonShow(roomState.MJLocalPlayer.gameStatus == MJPlayerStatus.CHANGE_CARD_ING);
                RefreshQueButtonShow(false);
                RoomStatusText.SetText(string.Empty);
                break;
            case MJRoomStatus.SURE_QUE:
                RefreshStartGameButnShow(false);
                RefreshChangeCardButtonShow(false);
                RefreshQueButtonShow(roomState.MJLocalPlayer.gameStatus == MJPlayerStatus.SURE_QUE_ING);
                RoomStatusText.SetText(string.Empty);
                break;
            case MJRoomStatus.PLAY:
                RoomStatusText.SetText(string.Empty);
                break;
            case MJRoomStatus.LIU_JU:
                RoomStatusText.SetText(string.Empty);
                RefreshStartGameButnShow(true);
                RefreshChangeCardButtonShow(false);
                RefreshQueButtonShow(false);
                break;
            case MJRoomStatus.OVER:
                RoomStatusText.SetText(string.Empty);
                RefreshStartGameButnShow(true);
                RefreshChangeCardButtonShow(false);
                RefreshQueButtonShow(false);
                break;
            default:
                break;
        }
    }

    /// <summary>
    /// Only OutCard starts the prompt; the fade runs from the current alpha to 0 over 0.5s linearly
    /// and loops forever with Yoyo, so it fades out and back every second until killed.
    /// </summary>
    void SetOutCardTips(int activity)
    {
        if (activity == (int)MJActivityType.OutCard)
        {
            TipOutCard.SetActive(true);
            TipOutCard.GetComponent<Image>().color = new Color(255, 255, 255, 1);
            outCardTweener = TipOutCard.GetComponent<Image>().DOFade(0, 0.5f).SetEase(Ease.Linear).SetLoops(-1, LoopType.Yoyo);
        }
    }

    /// <summary>
    /// The argument is not read, which lets OnDestroy pass null. Kill(true) completes the tween
    /// before killing it, and the prompt is hidden only when a tween was running.
    /// </summary>
    void ClearOutCardTips(Mahjong V)
    { 
        if (outCardTweener != null)
        {
            outCardTweener.Kill(true);
            TipOutCard.SetActive(false);
            outCardTweener = null;
        }
    }

    void RefreshShowStartBtn(MJPlayerStatusAction action)
    {
        // Status changes of other players are ignored; only the local player's buttons are
        // re-evaluated.
        if (action.Message.uid == roomState.MJLocalPlayer.getId())
        {
            RefreshReadyButnShow();
        }
    }

    /// <summary>
    /// 确定换牌
    /// </summary>
    public void SureToChangeMahjong()
    {
        // Watchers do nothing. Otherwise the selected cards from MJMainSceneManager are checked by
        // MahjongLogicManager; if they pass, the request is sent, the button hidden and the scene
        // updated. If not, the button stays so the player can pick again.
        if (!roomState.CheckImWatcher())
        {
            List<Mahjong> changeList = MonoSingleton<MJMainSceneManager>.Instance.GetChangeCardList();
            if (MahjongLogicManager.Instance.CanChangeMahjong(changeList))
            {
                MJRoomRequest.DoMJChangeCardRequest(GameManager.Network, roomState.MJLocalPlayer.getId(), roomState.GetRoomInfo().roomId, changeList);
                RefreshChangeCardButtonShow(false);
                //确认换牌刷新界面显示
                MonoSingleton<MJMainSceneManager>.Instance.SureToChangeMahjong();
            }
            else
            {
                Debug.Log("扣牌有问题。。。重新扣");
                return;//扣牌有问题。。。重新扣
            }
        }
    }

    /// <summary>
    /// Sets each phase button from the local status alone; unlike RefreshStartGameButnShow it
    /// neither checks LOSE nor touches the share button.
    /// </summary>
    void RefreshReadyButnShow()
    {
        btn_startGame.gameObject.SetActive(roomState.MJLocalPlayer.gameStatus == MJPlayerStatus.READY_ING);
        btn_hsz.gameObject.SetActive(roomState.MJLocalPlayer.gameStatus == MJPlayerStatus.CHANGE_CARD_ING);
        btn_dingQueWan.gameObject.SetActive(roomState.MJLocalPlayer.gameStatus == MJPlayerStatus.SURE_QUE_ING);
        btn_dingQueTiao.gameObject.SetActive(roomState.MJLocalPlayer.gameStatus == MJPlayerStatus.SURE_QUE_ING);
        btn_dingQueTong.gameObject.SetActive(roomState.MJLocalPlayer.gameStatus == MJPlayerStatus.SURE_QUE_ING);
    }
    #endregion

    void ExitRoom()
    {
    }

    #endregion


    /// <summary>
    /// 呼出按钮
    /// </summary>
    /// <param name="Callback">传入进入游戏方法</param>
    internal static void Show(System.Action Callback)
    {
        // Loads the UI by name; in the load callback the caller's callback runs first, then the
        // seats are filled and the background volume reapplied.
        GUIManager.Instance.LoadUI<MahjongGameSceneUI>("MahjongGameSceneUI", (ui)=>
        { 
            if (Callback != null)
                Callback();

            ui.UpDatePlayerInfo();
            AudioManager.SetBGAudio (AudioManager.BGaudioVolume);  
        },false);
    }


    /// <summary>
    /// A non-watcher is put on panel 0 with Dir 0 and filling starts at panel 1; a watcher starts
    /// at panel 0. Each remaining panel gets Dir equal to its index and shows the remote player
    /// whose seat index matches, or is hidden when none does. If otherPlayers is null, panels are
    /// left as they are.
    /// </summary>
    private void UpDatePlayerInfo()
    {
        int playerIndex = 0;

        if (!roomState.CheckImWatcher())
        {
            PlayerList[0].GetComponent<MahjongScenePlayerInfoUI>().ThisPlayerInfo=roomState.MJLocalPlayer;
            PlayerList[0].GetComponent<MahjongScenePlayerInfoUI>().Dir = 0;
            playerIndex = 1;
        }

        if (roomState.otherPlayers != null)
        {
            for (int i = playerIndex; i < PlayerList.Count; i++)
            {
                // The lambda captures i but Find evaluates it immediately, so each iteration uses
                // its own index.
                MJRemotePlayerInfo remotePlayerInfo = roomState.otherPlayers.Find(x => i == roomState.getTruePoint(x.getId()));
                PlayerList[i].GetComponent<MahjongScenePlayerInfoUI>().Dir = i;
                if (remotePlayerInfo != null)
                {
                    PlayerList[i].SetActive(true);
                    PlayerList[i].GetComponent<MahjongScenePlayerInfoUI>().ThisPlayerInfo = remotePlayerInfo;
                }
                else
                {
                    PlayerList[i].SetActive(false);
                }
            }
        }
    }

    /// <summary>
    /// Maps the activity to an effect prefab path: None and any unlisted activity give an empty
    /// path and nothing is shown, and GangShangPao reuses the hu effect. Previous effects are
    /// cleared, one instance is played on the actor's seat anchor, and a coroutine waits for it to
    /// finish before placing finish markers.
    /// </summary>
    public void ShowEffectByName(MJClientActivityAction action)
    {
        string effectName = string.Empty;
        switch ((MJActivityType)action.Message.activity)
        {
            case MJActivityType.None:
                break;
            case MJActivityType.TianHu:
                effectName = "HHMJ/Effect/effect_tianhu";
                break;
            case MJActivityType.DiHu:
                effectName = "HHMJ/Effect/effect_dihu";
                break;
            case MJActivityType.Hu:
            case MJActivityType.ZiMo:
            case MJActivityType.HaiDiLao:
            case MJActivityType.HaiDiPao:
            case MJActivityType.QiangGangHu:
                effectName = "HHMJ/Effect/effect_hu";
                break;
            case MJActivityType.Peng:
                effectName = "HHMJ/Effect/effect_peng";
                break;
            case MJActivityType.MingGang:
            case MJActivityType.AnGang:
            case MJActivityType.BaGang:
                effectName = "HHMJ/Effect/effect_gang";
                break;
            case MJActivityType.GangShangHua:
                effectName = "HHMJ/Effect/effect_gangshanghua";
                break;
            case MJActivityType.GangShangPao:
                effectName = "HHMJ/Effect/effect_hu";
                break;
        } 
        Debug.Log("当前特效类型是" + effectName);
        if (effectName != string.Empty)
        {
            ClearEffect();
            int seat = roomState.getTruePoint(action.Message.uid);
           
            // The prefab is loaded by path and instantiated, and the result is cast to GameObject.
            GameObject obj = (GameObject)Instantiate(ResourceMgr.Load(effectName)); 
            obj.transform.SetParent(UIeffectList[seat]);
            obj.GetComponent<RectTransform>().localPosition =Vector3.zero;
            obj.GetComponent<RectTransform>().localScale = Vector3.one;
            Animation anim = obj.GetComponent<Animation>();
            anim.Play("textSfx"); 
            // Only this first instance's clip length is awaited before markers are placed.
            StartCoroutine(WaitForAnimationPlayOver(obj, "textSfx", action.Message));
            

            //如果不是杠碰的多人动作 就需要这样子来一波
            if (effectName != "HHMJ/Effect/effect_gang" && effectName != "HHMJ/Effect/effect_peng")
            {
                for (int i = 0; i < action.Message.uidList.Count; i++)
                {
                   int uid= action.Message.uidList[i];  
                    int uidSeat = roomState.getTruePoint(uid);
                     
                    GameObject effectObj = (GameObject)Instantiate(ResourceMgr.Load(effectName)); 
                    effectObj.transform.SetParent(UIeffectList[uidSeat].transform);
                    effectObj.GetComponent<RectTransform>().localPosition = Vector3.zero;
                    effectObj.GetComponent<RectTransform>().localScale = Vector3.one;
        
                  effectObj.GetComponent<Animation>().Play("textSfx"); 
                }
            }
            else
            {
                int uid = action.Message.uid;
                int uidSeat = roomState.getTruePoint(uid);
                GameObject effectObj = (GameObject)Instantiate(ResourceMgr.Load(effectName));
                effectObj.transform.SetParent(UIeffectList[uidSeat].transform);
                effectObj.GetComponent<RectTransform>().localPosition = Vector3.zero;
                effectObj.GetComponent<RectTransform>().localScale = Vector3.one;
                
                effectObj.GetComponent<Animation>().Play("textSfx"); 
            }

        }
    }

    /// <summary>
    /// 等待实际动画播放完毕
    /// </summary>
    /// <param name="objWithAnimation"></param>
    /// <param name="animationName"></param>
    /// <param name="answer"></param>
    private IEnumerator WaitForAnimationPlayOver(GameObject objWithAnimation, string animationName, MJClientActivityNotify answer)
    {
        // Waits the length of the named clip on the first effect instance, then places finish
        // markers for the actor and every uid in uidList unless the activity is None.
        yield return new WaitForSeconds(objWithAnimation.GetComponent<Animation>()[animationName].length);
        MJActivityType activityType = (MJActivityType)answer.activity;
        if (activityType != MJActivityType.None)
        {
            ShowPlayerFinishCard(activityType, answer.uid, answer.cardPlayerUid);

            for (int i = 0; i < answer.uidList.Count; i++)
            {
                ShowPlayerFinishCard(activityType, answer.uidList[i], answer.cardPlayerUid);
            }
        }
    }

    /// <summary>
    /// Collapses the activity to a marker kind. DiHu becomes ZiMo when uid equals cardUid and Hu
    /// otherwise; Hu, GangShangPao, HaiDiPao and QiangGangHu become Hu; ZiMo, GangShangHua,
    /// HaiDiLao and TianHu become ZiMo. Anything else draws nothing, so GangShangHua for seat 2
    /// puts a zimoObj under panel 2's Image_Point.
    /// </summary>
    public void ShowPlayerFinishCard(MJActivityType activityType, int uid,int cardUid)
    {
        switch (activityType)
        {
            case MJActivityType.DiHu:
                if (cardUid == uid)
                {
                    activityType = MJActivityType.ZiMo;
                    break;
                }
                else
                {
                    activityType = MJActivityType.Hu;
                    break;
                }
            case MJActivityType.Hu:
            case MJActivityType.GangShangPao:
            case MJActivityType.HaiDiPao:
            case MJActivityType.QiangGangHu:
                activityType = MJActivityType.Hu;
                break;
            case MJActivityType.ZiMo:
            case MJActivityType.GangShangHua:
            case MJActivityType.HaiDiLao:
            case MJActivityType.TianHu:
                activityType = MJActivityType.ZiMo;
                break;
            default:
                break;
        }

        if (activityType == MJActivityType.ZiMo || activityType == MJActivityType.Hu)
        {
            string path = activityType == MJActivityType.ZiMo ? "zimoObj" : "hupaiObj";
            int seat = roomState.getTruePoint(uid);
            GameObject obj = (GameObject)Instantiate(ResourceMgr.Load("HHMJ/" + path));
            Transform playerPanel = PlayerList[seat];
            // Assigning parent keeps the world position, so scale and local position are reset
            // right after to sit on the anchor.
            obj.transform.parent = playerPanel.Find("Image_Point");
            obj.transform.localScale = Vector3.one;
            obj.transform.localPosition = Vector3.zero;
        }
    }

    void ClearEffect()
    {
        // The fixed count of five matches the anchors found in OnAwake.
        for (int i = 0; i < 5; i++)
        {
            UIeffectList[i].DestroyChildren();
        }
    }

    void OnDestroy()
    {
        // Stops a still-running discard-prompt tween when the UI is destroyed; the argument is not
        // used.
        ClearOutCardTips(null);
    }
}
