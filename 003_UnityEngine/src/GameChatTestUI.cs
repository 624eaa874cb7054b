/*
 * Runs a chat screen for one friend or one team. The static Show overloads load the screen, set
 * either friend or groupData, request history and clear the unread count. History and live
 * messages from the chat SDK service events are filtered to the open conversation and added as
 * prefab rows under the scroll content. A one-frame coroutine then scrolls to the bottom. Outgoing
 * text, voice and room-invite messages are built by createIMMessage, which picks receiver and
 * session type by whether friend is null; each is sent through TalkAPI and shown locally at once.
 * Update and the panel buttons resize the message area and move the input bar around the keyboard,
 * emoji panel and paged game list, and every listener added in OnAddListener is removed in
 * OnRemoveListener.
 */
using NIM;
using NIM.Messagelog;
using NIM.User;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using Network.Message;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

/// <summary>
/// Game聊天UI
/// </summary>
public class GameChatTestUI :UIBase
{
    /// <summary>
    /// 顶部资源条界面
    /// </summary>
    TopBarUI topBarUI;
    /// <summary>
    /// 语音聊天按钮,赠送按钮
    /// </summary>
    Button VoiceChatButton, EmojiButton, GiveButton,CreateRoomButton;
    InputField TextInputField;//输入文本
    RectTransform ChatMsgPanel;//聊天信息显示区
    RectTransform InputPlanel;
    ScrollRect ChatScroll;
    Transform ContentRect;//聊天显示列表根节点
    Transform GameEmojiPanel;//游戏表情面板
    Transform GameItemListPanel;//游戏item面板
    Transform GameItemListContent;//游戏item列表
    Transform PagePanel;//翻页点的面板
    Button KeyboardButton,VoiceButton;//键盘,语音按钮
    Button SendButton;//发送按钮   
    /// <summary>
    /// Vertical reference height; Update multiplies keyboard pixel heights by this over
    /// Screen.height to turn them into canvas units.
    /// </summary>
    const float RESOULUTION_HEIGHT = 1280f;//竖向基准分辨率
    /// <summary>
    /// Resting position of the input bar, captured in OnAwake; every path that closes the keyboard
    /// or a panel puts the bar back here.
    /// </summary>
    Vector2 _adaptPanelOriginPos;

    /// <summary>
    /// Filled from PlatformGameConfig in InitGameItemList, where the games of all types are
    /// flattened into pages of four.
    /// </summary>
    public List<TypeGameInfo> TypeGameList;//游戏类名列表
    /// <summary>
    /// One page view per page dot, indexed by page number; game item i is parented to entry i / 4.
    /// </summary>
    public List<GameObject> GameItemViewList;//采用复用游戏之称objpo   

    int yvid;//聊天内容数量标识

    /// <summary>
    /// Local path of the last finished recording, set by ViceComplete; createAudioAttachment reads
    /// this field, not the createIMMessage parameter of the same name.
    /// </summary>
    string filePath = string.Empty;//音频路径
    /// <summary>
    /// When non-null the screen is a P2P chat; the send paths and createIMMessage test it to choose
    /// receiver, session type and row builder.
    /// </summary>
    UserNameCard friend;//玩的伴
    /// <summary>
    /// Team used when friend is null; ShowTheGroupChatMsg and createIMMessage read its TeamId, so
    /// group paths need it set.
    /// </summary>
    NIM.Team.NIMTeamInfo groupData;//当前显示的群
    /// <summary>
    /// Recording indicator, shown between the voice button's down and up events.
    /// </summary>
    Transform tempVoiceObj;

    ViceData curViceData;//语音文件

    //-----声音处理-----

    static GameObject Bg_audio = null;//获取该资源，控制音量
    /// <summary>
    /// Metadata from the last upload callback, copied field by field into each new audio
    /// attachment.
    /// </summary>
    NIMAudioAttachment _audioAttachment;//语音附件
    

    public override void OnAwake()
    {
        Bg_audio = GameObject.Find("bg_audio");//找到播放背景音乐的物体
        tempVoiceObj = LayerFront.Find("InputPlanel/tempVoiceObj");
        //----ChatMsgPanel------
        SendButton = LayerFront.Find("InputPlanel/SendButton").GetComponent<Button>();
        VoiceChatButton = LayerFront.Find("InputPlanel/VoiceChatButton").GetComponent<Button>();
        EmojiButton = LayerFront.Find("InputPlanel/EmojiButton").GetComponent<Button>();
        GiveButton = LayerFront.Find("InputPlanel/GiveButton").GetComponent<Button>();
        CreateRoomButton = LayerFront.Find("InputPlanel/CreateRoomButton").GetComponent<Button>();
        TextInputField = LayerFront.Find("InputPlanel/TextInputField").GetComponent<InputField>();
        ChatMsgPanel = LayerFront.Find("ChatMsgPanel").GetComponent<RectTransform>();
        InputPlanel = LayerFront.Find("InputPlanel").GetComponent<RectTransform>();
        ChatScroll = LayerFront.Find("ChatMsgPanel").GetComponent<ScrollRect>();
        ContentRect = LayerFront.Find("ChatMsgPanel/Viewport/Content");
        GameEmojiPanel = LayerFront.Find("GameEmojiPanel");
        GameItemListPanel = LayerFront.Find("GameItemListPanel");
        GameItemListContent = LayerFront.Find("GameItemListPanel/HorizontalScrollSnap/Content");
        PagePanel = LayerFront.Find("GameItemListPanel/PagePanel");
        //------------------
        KeyboardButton = LayerFront.Find("InputPlanel/KeyboardButton").GetComponent<Button>();
        VoiceButton = LayerFront.Find("InputPlanel/VoiceButton").GetComponent<Button>();
        // Wires the 14 objects EmojiObj0 to EmojiObj13; a click appends that object's EmojiText
        // string to the input field through OnPointClickedHandler.
        for (int i = 0; i < 14; i++)
        {
            Transform trans = LayerFront.Find("GameEmojiPanel/EnomjiList/EmojiObj" + i);//生成游戏表情
            uEventListener listener = trans.gameObject.GetOrAdd<uEventListener>();
            listener.PointerClicked += OnPointClickedHandler;
        }
        tempVoiceObj.GetOrAdd<TempVoiceShow>();
        tempVoiceObj.SetActive(false);
        // Taken before any panel or keyboard logic moves the bar, so it is the position that
        // OnEndEdit, sending and game-item clicks restore.
        _adaptPanelOriginPos = InputPlanel.anchoredPosition;
        InitGameItemList();//生成游戏类之item
    }

    //初始化界面
    protected override void InitUI()
    {
        // The send button stays hidden until OnValueChanged sees non-empty text.
        SendButton.transform.SetActive(false);
        // Starts in keyboard mode: input field and voice toggle visible, keyboard toggle and
        // hold-to-talk button hidden.
        ShowVoice(false);//--按钮作用反向
        ShowInput(true);//--按钮作用反向
    }

    //添加监听回调
    protected override void OnAddListener()
    {
        // topBarUI is assigned in the Show callbacks; this subscription dereferences it.
        topBarUI.OnClickBtnBack += OnClickExitButn;//退回上一级
        TextInputField.onEndEdit.AddListener(OnEndEdit);//在输入框中输入内容
        TextInputField.onValueChanged.AddListener(OnValueChanged);
        EmojiButton.onClick.AddListener(OnClickEmojiButton);//表情按钮
        CreateRoomButton.onClick.AddListener(OnClickCreateRoomButton);//创建游戏，show游戏item列表
        SendButton.onClick.AddListener(OnClicSendButton);
        VoiceChatButton.onClick.AddListener(OnClickVoiceChatButton);
        KeyboardButton.onClick.AddListener(OnClickKeyboardButton);
        GiveButton.onClick.AddListener(OnClickGiveButton);
        // Static events outlive this screen, so each one is paired with a removal in
        // OnRemoveListener.
        ChatVoiceMsgInfo.Event_OFF_VOICE += OffBgVoice;//关闭游戏背景音乐
        OnButtonPressed.Event_VOICEBUTTON_DOWN += OnClickStartVoice;
        OnButtonPressed.Event_VOICEBUTTON_UP += OnStopVoice;
        PlayerHandler.EVENT_CREATE_ROOM_COMPLETE += CreateGameRoomChat;
        WYYIMChatSDKService.Event_RECEIVED_MSG += OnMessageReceived;
        WYYIMChatSDKService.Event_VICE_COMPLETE += ViceComplete;
        WYYIMChatSDKService.Event_CLOUD_MSGLIMIT_NOTIFY += ShowFriendMsgList;//查询好友聊天内容
        WYYIMChatSDKService.Event_GROUP_HISTORY_MSG += ShowGroupMsgList;//查询群聊内容
        WYYIMChatSDKService.Event_TEAM_MESSAGE += GroupMessagefunction;//获取群消息
        WYYIMChatSDKService.Event_FRIEND_PROFILE_CHANGED += FriendProfileChanged;//查询好友信息
    }

    //删除监听回调
    protected override void OnRemoveListener()
    {
        topBarUI.OnClickBtnBack -= OnClickExitButn;//退回上一级
        TextInputField.onEndEdit.RemoveListener(OnEndEdit);//在输入框中输入内容
        TextInputField.onValueChanged.RemoveListener(OnValueChanged);
        EmojiButton.onClick.RemoveListener(OnClickEmojiButton);//表情按钮
        CreateRoomButton.onClick.RemoveListener(OnClickCreateRoomButton);//创建游戏，show游戏item列表
        SendButton.onClick.RemoveListener(OnClicSendButton);//发送消息
        VoiceChatButton.onClick.RemoveListener(OnClickVoiceChatButton);
        KeyboardButton.onClick.RemoveListener(OnClickKeyboardButton);
        GiveButton.onClick.RemoveListener(OnClickGiveButton);
        ChatVoiceMsgInfo.Event_OFF_VOICE -= OffBgVoice;
        OnButtonPressed.Event_VOICEBUTTON_DOWN -= OnClickStartVoice;
        OnButtonPressed.Event_VOICEBUTTON_UP -= OnStopVoice;
        PlayerHandler.EVENT_CREATE_ROOM_COMPLETE -= CreateGameRoomChat;
        WYYIMChatSDKService.Event_CLOUD_MSGLIMIT_NOTIFY -= ShowFriendMsgList;//查询好友聊天
        WYYIMChatSDKService.Event_RECEIVED_MSG -= OnMessageReceived;
        WYYIMChatSDKService.Event_VICE_COMPLETE -= ViceComplete;
        WYYIMChatSDKService.Event_GROUP_HISTORY_MSG -= ShowGroupMsgList;
        WYYIMChatSDKService.Event_TEAM_MESSAGE -= GroupMessagefunction;
        WYYIMChatSDKService.Event_FRIEND_PROFILE_CHANGED -= FriendProfileChanged;
    }

    
    /// <summary>
    /// 收到对方发送的消息
    /// </summary>
    void OnMessageReceived(NIMIMMessage msg)
    {
        // Only messages of the open conversation are shown: P2P messages to or from the open
        // friend, and team messages addressed to the open team.
        bool shown = false;
        if (friend != null && msg.SessionType == NIM.Session.NIMSessionType.kNIMSessionTypeP2P
            && (msg.SenderID == friend.AccountId || msg.ReceiverID == friend.AccountId))
        {
            ShowTheP2PChatMsg(msg);
            shown = true;
        }
        if (groupData != null && msg.SessionType == NIM.Session.NIMSessionType.kNIMSessionTypeTeam
            && msg.ReceiverID == groupData.TeamId)
        {
            ShowTheGroupChatMsg(msg, true);
            shown = true;
        }

        //发送已读回执
        if (shown)
            sendMsgRecipt(msg);
    }

    /// <summary>
    /// 群通知处理
    /// </summary>
    /// <param name="data"></param>
    void GroupMessagefunction(NIM.Team.NIMTeamEventData data)
    {
        // Every member hears of a leave or kick; only the one who went from the open team leaves
        // the chat.
        if (groupData == null || data.TeamEvent == null || data.TeamEvent.TeamId != groupData.TeamId
            || Array.IndexOf(data.TeamEvent.IdCollection ?? new string[0], GameManager.Instance.DataPool.GetPlayerNimAccid()) < 0)
        {
            return;
        }
        // Reached only when the current player's account is in the event's id list for the open
        // team; notification ids other than leave and kick do nothing.
        switch (data.NotificationId)
        {
            case NIM.Team.NIMNotificationType.kNIMNotificationIdTeamLeave: // 用户主动退群（自己）
                {
                    // Leaving or being kicked from the open team returns to the group page. The
                    // team id is compared with the open group above.
                    MainPageGroupUI.Show(() => { TipsUI.Show(false, L10N.Localize("你退出了群")); });
                }
                break;

            case NIM.Team.NIMNotificationType.kNIMNotificationIdTeamKick: // 被管理员踢掉（对方）
                {
                    MainPageGroupUI.Show(() => { TipsUI.Show(false, L10N.Localize("你被踢出了群")); });
                }
                break;
        }       
    }

    #region 发送消息
    /// <summary>
    /// 发送已读回执，更新消息状态
    /// </summary>
    private void sendMsgRecipt(NIMIMMessage msg)
    {
        if (msg != null)
        {
            // The result callback is empty, so the outcome of the receipt is not acted on.
            MessagelogAPI.SendReceipt(msg, OnMsglogStatusChangedResult, null);
        }
    }

    private void OnMsglogStatusChangedResult(ResponseCode res, string result)
    {
    }

    private void FriendProfileChanged(NIM.Friend.NIMFriendProfileChangedArgs obj)
    {
        // Only deletions are handled, and the cast below takes deletion change info as
        // FriendDeletedInfo; the screen closes only when the removed account is the open friend.
        if (friend != null && obj.ChangedInfo.ChangedType == NIM.Friend.NIMFriendChangeType.kNIMFriendChangeTypeDel)
        {
            NIM.Friend.FriendDeletedInfo friendInfo = (NIM.Friend.FriendDeletedInfo)obj.ChangedInfo;
            if (friendInfo.AccountId == friend.AccountId)
            {
                MainPageGroupUI.Show(null, true);
            }
        }
    }

    /// <summary>
    /// 创建Game房间，房间标识发送
    /// </summary>
    private void CreateGameRoomChat(RemoteRoomInfo roomInfo)
    {
        Debug.Log("CreateGameRoomChat start:");
        MJCreateRoomUI.Close();//退出创建房间界面
        Debug.Log("CreateGameRoomChat RoomInfo:");
        // The room fields become JSON that travels as the message's ServerExtension, the second
        // argument of createIMMessage; the text body is still read from the input field.
        string shareToken = JsonUtility.ToJson(new RoomInfo
        {
            roomId = roomInfo.roomId,
            gameType = roomInfo.gameType,
            gameSubType = roomInfo.gameSubType,
            playType = roomInfo.playType,
            basescore = roomInfo.basescore,
            maxplayer = roomInfo.maxplayer
        });
        string memInfoToken = MemberInfo.Create(GameManager.Instance.DataPool.localPlayerInfo, 3);
        Debug.Log("创建房间展示：" + shareToken);
        NIMIMMessage msg = createIMMessage(NIMMessageType.kNIMMessageTypeText, shareToken);
        if (msg == null)
        {
            return;
        }

        // Shown as a group row right after the send call, without waiting for the send result.
        TalkAPI.SendMessage(msg, OnReportUploadProgress);
        ShowTheGroupChatMsg(msg);
        Debug.Log("CreateGameRoomChat end:");
    }

    private void OpenBgVoice()
    {
        // Restores the volume from AudioManager.BGaudioVolume rather than a value saved before
        // muting.
        Bg_audio.GetComponent<AudioSource>().volume = AudioManager.BGaudioVolume;
    }

    private void OffBgVoice()
    {
        Bg_audio.GetComponent<AudioSource>().volume = 0f;
    }

    private void ViceUpLoadComplete(string path)
    {
    }

    //录音上传完毕
    void ViceComplete(string path, NIMAudioAttachment attachment)
    {
        // Stored before createIMMessage because createAudioAttachment reads these two fields, not
        // its arguments.
        filePath = path; //音频的本地路径
        _audioAttachment = attachment;
        NIMIMMessage msg = createIMMessage(NIMMessageType.kNIMMessageTypeAudio,string.Empty, path);
        if (msg == null)
        {
            return;
        }

        TalkAPI.SendMessage(msg, OnReportUploadProgress);
        // Shown locally in whichever conversation is open, the same rule as OnClicSendButton.
        if (friend == null) ShowTheGroupChatMsg(msg); else ShowTheP2PChatMsg(msg);
    }

    /// <summary>
    /// Hides the indicator and stops its timer, asks the SDK to stop recording, then restores
    /// background volume; the finished file reaches ViceComplete through Event_VICE_COMPLETE.
    /// </summary>
    void OnStopVoice()
    {
        tempVoiceObj.SetActive(false);
        tempVoiceObj.GetOrAdd<TempVoiceShow>().StopToTime();
        PlatformManager.Current.IMChatSDK.RecordStopRequest();
        OpenBgVoice();//恢复声音的基础音量
    }

    /// <summary>
    /// Counterpart of OnStopVoice; background music is muted for the whole recording.
    /// </summary>
    void OnClickStartVoice()
    {
        tempVoiceObj.SetActive(true);
        tempVoiceObj.GetOrAdd<TempVoiceShow>().StartToTime();
        PlatformManager.Current.IMChatSDK.RecordStartRequest(string.Empty);
        OffBgVoice();//关闭声音的基础音量
    }

    /// <summary>
    /// 展示聊天内容(接受信息通知)
    /// </summary>
    /// <param name="msgList"></param>
    private void ShowFriendMsgList(List<NIMIMMessage> msgList)
    {
        // Sorted newest first, then the loop scroll rect is refilled starting at cell 0.
        msgList.Sort(CompareByCondition);

        ChatMsgPanel.GetComponent<LoopScrollRect>().RefillCells(0);
    }

    /// <summary>
    /// 展示聊天内容(接受信息通知)
    /// </summary>
    /// <param name="msgList"></param>
    private void ShowGroupMsgList(List<NIMIMMessage> msgList)
    {
        msgList.Sort(CompareByCondition);

        // After the newest-first sort, walking from the end appends the oldest message first, so
        // rows read in time order from top to bottom.
        for (int i = msgList.Count - 1; i >= 0; i--)
        {
            ShowTheGroupChatMsg(msgList[i], false);
        }
    }

    /// <summary>
    /// Orders newest first with nulls last. Example: a.TimeStamp 100 and b.TimeStamp 200 give
    /// 200.CompareTo(100) = 1, so a sorts after b; a null a against a non-null b also returns 1.
    /// </summary>
    public static int CompareByCondition(NIMIMMessage a, NIMIMMessage b)
    {
        if (a == null)
        {
            if (b == null)
            {
                return 0;
            }
            else
            {
                return 1;
            }
        }
        else
        {
            if (b == null)
            {
                return -1;
            }
        }

        return b.TimeStamp.CompareTo(a.TimeStamp);
    }

    /// <summary>
    /// 展示聊天内容(接受信息通知)
    /// </summary>
    /// <param name="msg"></param>
    private void ShowFriendMsg(NIMIMMessage msg)
    {
        ShowTheP2PChatMsg(msg);
    }

    /// <summary>
    /// Passes false explicitly, overriding the group builder's default of true; ShowFriendMsg
    /// relies on the P2P default of false.
    /// </summary>
    private void ShowGroupMsg(NIMIMMessage msg)
    {
        ShowTheGroupChatMsg(msg, false);
    }


    void OnClickGiveButton()
    {
        // Passes the open friend; Show(groupData) hides this button, so it is used only in friend
        // chats.
        GiveAwayUI.Show(friend);
    }

    #endregion

    #region 按钮事件
    /// <summary>
    /// Keyboard mode: input field and voice toggle shown, keyboard toggle and hold-to-talk button
    /// hidden; OnClickVoiceChatButton is the exact reverse.
    /// </summary>
    void OnClickKeyboardButton()//键盘
    {
        ShowInput(true);
        ShowVoice(false);
    }

    void OnClickVoiceChatButton()//语音聊天
    {
        ShowInput(false);
        ShowVoice(true);
    }

    void SetCreateRoomButtonShow(bool v)
    {
        CreateRoomButton.transform.SetActive(v);
    }

    void SetGiveButtonShow(bool v)
    {
        GiveButton.transform.SetActive(v);
    }

    /// <summary>
    /// ShowVoice and ShowInput are always called with opposite values, so exactly one input mode is
    /// visible.
    /// </summary>
    void ShowVoice(bool v)//--不进行键盘的输入
    {
        KeyboardButton.transform.SetActive(v);
        VoiceButton.transform.SetActive(v);
    }

    void ShowInput(bool v)
    {
        TextInputField.transform.SetActive(v);
        VoiceChatButton.transform.SetActive(v);
    }

    /// <summary>
    /// 初始化GameItem列表
    /// </summary>
    void InitGameItemList()
    {
        //拼接游戏类列表
        TypeGameList = ConfigManager.Get<PlatformGameConfig>().TypeGameList;
        // Every game of every type goes into one flat list, so paging ignores type boundaries.
        List<GameInfo> allGameInfo = new List<GameInfo>();
        foreach (var item in TypeGameList)
        {
            allGameInfo.AddRange(item.GameList);
        }

        //获取需要的页数
        int dotCount = allGameInfo.Count / 4 + (allGameInfo.Count % 4 != 0 ? 1 : 0);

        GameItemViewList = new List<GameObject>();
        // Page count is the ceiling of games / 4: 9 games give 9 / 4 = 2 plus 1 for the remainder,
        // so 3 dots and 3 page views, while 8 games give exactly 2.
        for (int i = 0; i < dotCount; i++)
        {
            //----生成游戏类列表view，生成页的个数对应像素点

            GameObject dotObj = GameObject.Instantiate(ResourceMgr.Load<GameObject>("Common/dot"));
            dotObj.transform.SetParent(PagePanel);
            dotObj.transform.localScale = Vector3.one;
            RectTransform dotRec = dotObj.transform.GetComponent<RectTransform>();
            // Keeps x and y but sets z to 0 after reparenting so the element lies on the canvas
            // plane; every row instantiated later uses the same step.
            dotRec.anchoredPosition3D = new Vector3(dotRec.localPosition.x, dotRec.localPosition.y, 0);
            //----
            GameObject obj = GameObject.Instantiate(ResourceMgr.Load<GameObject>("HHMJ/GameItemView"));
            obj.transform.SetParent(GameItemListContent);
            obj.transform.localScale = Vector3.one;
            RectTransform recObj = obj.transform.GetComponent<RectTransform>();
            recObj.anchoredPosition3D = new Vector3(recObj.localPosition.x, recObj.localPosition.y, 0);
            GameItemViewList.Add(obj);
        }

        //生成游戏房间type列表
        for (int i = 0; i < allGameInfo.Count; i++)
        {
            GameObject obj = GameObject.Instantiate(ResourceMgr.Load<GameObject>("HHMJ/RoomInfoObj"));
            // Each item keeps its GameInfo on RoomInfoViewUI for OnClickGameItem to read back.
            // With 9 games, item 8 lands on page 8 / 4 = 2.
            obj.transform.GetOrAdd<RoomInfoViewUI>().SetGameName(allGameInfo[i]);
            obj.transform.GetOrAdd<uEventListener>().PointerClicked += OnClickGameItem;
            // Each page holds four game items. With no games at all, dotCount is 0 and the loop
            // body never runs.
            obj.transform.SetParent(GameItemViewList[i / 4].transform);
            obj.transform.localScale = Vector3.one;
            RectTransform recObj = obj.transform.GetComponent<RectTransform>();
            recObj.anchoredPosition3D = new Vector3(recObj.localPosition.x, recObj.localPosition.y, 0);
        }
    }

    void OnClickGameItem(PointerEventData eventData)
    {
        // pointerPress is the object that carries the listener, so its RoomInfoViewUI holds the
        // clicked game.
        GameInfo info = eventData.pointerPress.GetComponent<RoomInfoViewUI>().Info;
        // Friend chats ignore the click; in a group, the panels close, the chat height returns to
        // 1050, the bar goes back to rest, and room creation opens with the team.
        if (groupData != null)
        {//创建游戏房间

            EventSystem.current.SetSelectedGameObject(null);
            RefreshGameItemListPanel(false);
            RefreshGameEmojiPanel(false);
            ShowTheChatMsgPanel(1050f);
            InputPlanel.anchoredPosition = _adaptPanelOriginPos;
            MJCreateRoomUI.Show(info, L10N.Localize("创建房间"), groupData);
        }
    }

    /// <summary>
    /// 输入框发送游戏表情符号
    /// </summary>
    /// <param name="pointerEventData"></param>
    void OnPointClickedHandler(PointerEventData pointerEventData)
    {
        // Setting text also runs OnValueChanged, which decides whether the send button shows.
        TextInputField.text += pointerEventData.pointerPress.GetComponent<EmojiText>().text;
    }

    /// <summary>
    /// 退回上层界面
    /// </summary>
    void OnClickExitButn()
    {
        // Tells the group page whether the screen being left was a friend chat.
        MainPageGroupUI.Show(null, friend != null);
    }

    /// <summary>
    /// 输入框发送文本
    /// </summary>
    void OnClicSendButton()
    {
        // Body comes from the input field; a null result sends nothing and leaves the text in
        // place.
        NIMIMMessage msg = createIMMessage(NIMMessageType.kNIMMessageTypeText);
        if (msg == null)
        {
            return;
        }

        TalkAPI.SendMessage(msg, OnReportUploadProgress);
        if (friend == null) ShowTheGroupChatMsg(msg); else ShowTheP2PChatMsg(msg);
        // Cleared after sending, then panels closed and layout reset just as OnEndEdit does.
        TextInputField.text = string.Empty;
        RefreshGameItemListPanel(false);
        RefreshGameEmojiPanel(false);
        ShowTheChatMsgPanel(1050);
        InputPlanel.anchoredPosition = _adaptPanelOriginPos;
    }

    /// <summary>
    /// 发送消息上传进度
    /// </summary>
    /// <param name="uploadedSize"></param>
    /// <param name="totalSize"></param>
    /// <param name="progressData"></param>
    [AOT.MonoPInvokeCallback(typeof(ReportUploadProgressDelegate))]
    private void OnReportUploadProgress(long uploadedSize, long totalSize, object progressData)
    {
    }
    #endregion

    #region 生成要发送的msg
    //创建消息对象
    private NIMIMMessage createIMMessage(NIMMessageType type,string ServerExtensionStr = "",string filePath = "")
    {
        // createTheIMMessage returns null for unknown types, which ends the build here.
        NIMIMMessage msg = createTheIMMessage(type);//获取消息的ClassType

        //公共条件
        if (msg == null)
        {
            return null;
        }
        setMessageSetting(msg);//设置配置消息
        msg.SenderID = GameManager.Instance.DataPool.GetPlayerNimAccid();//我的NIM账号
        // A null friend means a team message to groupData.TeamId, which must then be set.
        msg.ReceiverID = friend == null ? groupData.TeamId : friend.AccountId;//userId“”
        msg.SessionType = friend == null ? NIM.Session.NIMSessionType.kNIMSessionTypeTeam : NIM.Session.NIMSessionType.kNIMSessionTypeP2P;//当前会话的类型
        msg.TimeStamp = NimUtility.DateTimeConvert.ToTimetag(DateTime.Now);//DateTimeConvert.ToTimetag 时间戳
        msg.ClientMsgID = DateUtil.createUniqueID().ToString(); //消息id，与当前用户和时间戳无关，请全局保证唯一。
        msg.LocalFilePath = filePath;//本地语音路径
        msg.ServerExtension = ServerExtensionStr;//服务端扩展，最大支持2048长度的string

        //根据类型分别处理
        switch (type)
        {
            // Only text and audio pass this switch; any other type createTheIMMessage can build
            // becomes null in the default branch.
            case NIMMessageType.kNIMMessageTypeText://文字
                ((NIMTextMessage)msg).TextContent = TextInputField.text;
                break;

            case NIMMessageType.kNIMMessageTypeAudio://语音
                ((NIMAudioMessage)msg).AudioAttachment = createAudioAttachment();//语音附件
                // Without a recording path there is no attachment and the whole message is
                // dropped.
                if (((NIMAudioMessage)msg).AudioAttachment == null)
                {
                    return null;
                }

                break;

            default:
                msg = null;//发送失败
                break;
        }
        return msg;
    }

    /// <summary>
    /// Applied to every outgoing message before the sender, receiver and per-type fields are set.
    /// </summary>
    private void setMessageSetting(NIMIMMessage msg)
    {
        msg.Routable = true;//用于标识此消息是否需要跨端推送，route to offline
        msg.SavedOffline = true;//离线消息
        msg.NeedCounting = true;//计入未读
        msg.NeedPush = true;//是否需要APNS推送
        msg.NeedPushNick = true;
        msg.ServerSaveHistory = true;//是否需要云端存储存储
        msg.Roaming = true;//漫游
        msg.MultiSync = true;//需要同步到客户端的多端
        msg.AntiSpamEnabled = false;//不进行云端ANTISPAM检测
    }

    private NIMAudioAttachment createAudioAttachment()
    {
        // Reads the field set by ViceComplete; an empty path before any recording yields no
        // attachment.
        if (string.IsNullOrEmpty(filePath))
        {
            return null;
        }

        NIMAudioAttachment attachment = new NIMAudioAttachment();
        // With no earlier upload result the attachment keeps its default duration, name, extension
        // and size.
        if (_audioAttachment != null)
        {
            attachment.Duration = _audioAttachment.Duration;
            attachment.DisplayName = _audioAttachment.DisplayName;
            attachment.FileExtension = _audioAttachment.FileExtension;
            attachment.Size = _audioAttachment.Size;
        }

        return attachment;
    }
    #endregion

    #region 生成聊天对象
    //创建相应的类对象
    private NIMIMMessage createTheIMMessage(NIMMessageType type)
    {
        // Unknown and unlisted types fall through and leave this null.
        NIMIMMessage msg = null;
        switch (type)
        {
            //文字消息，继承NIMIMMessage，将NIMIMMessageType.MessageType设置为kNIMMessageTypeText，目前没有特有字段
            case NIMMessageType.kNIMMessageTypeText:
                msg = new NIMTextMessage();
                break;

            //图像消息，继承NIMIMMessage，将NIMIMMessageType.MessageType设置为kNIMMessageTypeImage，附件为NIMImageAttachment
            case NIMMessageType.kNIMMessageTypeImage:
                msg = new NIMImageMessage();
                break;

            //语音消息，继承NIMIMMessage，将NIMIMMessageType.MessageType设置为为kNIMMessageTypeAudio，附件为NIMAudioAttachment
            case NIMMessageType.kNIMMessageTypeAudio:
                msg = new NIMAudioMessage();
                break;

            //视频消息，继承NIMIMMessage，将NIMIMMessageType.MessageType设置为为kNIMMessageTypeVideo，附件为NIMVideoAttachment
            case NIMMessageType.kNIMMessageTypeVideo:
                msg = new NIMVideoMessage();
                break;

            //地理位置消息，继承NIMIMMessage，将NIMIMMessageType.MessageType设置为为kNIMMessageTypeLocation，附件为NIMNIMLocationAttachment
            case NIMMessageType.kNIMMessageTypeLocation:
                msg = new NIMLocationMessage();
                break;

            //通知消息，继承NIMIMMessage，将NIMIMMessageType.MessageType设置为kNIMMessageTypeNotification，附件为NIMNotificationAttachment
            case NIMMessageType.kNIMMessageTypeNotification:
                msg = new NIMTeamNotificationMessage();
                break;

            //文件消息，继承NIMIMMessage，将NIMIMMessageType.MessageType设置为kNIMMessageTypeFile，附件为NIMFileAttachment
            case NIMMessageType.kNIMMessageTypeFile:
                msg = new NIMFileMessage();
                break;

            //提示消息，继承NIMIMMessage，将NIMIMMessageType.MessageType设置为kNIMMessageTypeTips，附件为NIMTipAttachment
            case NIMMessageType.kNIMMessageTypeTips:
                msg = new NIMTipMessage();
                break;

            //自定义消息，继承NIMCustomMessage
            case NIMMessageType.kNIMMessageTypeCustom:
                msg = new NIMCustomMessage<string>();
                break;

            //未知类型，该类消息即使收到，也只会存本地，并不会向UI层上抛
            case NIMMessageType.kNIMMessageTypeUnknown:
                break;

            default:
                break;
        }

        return msg;
    }

    //个人聊天内容显示
    private void ShowTheP2PChatMsg(NIMIMMessage msg, bool isbendi = false)
    {
        GameObject msgObj = null; // 待显示的聊天对象
        // The row prefab depends on sender (own account or another) and on whether the message is
        // audio, giving four choices.
        if (msg.SenderID != GameManager.Instance.DataPool.GetPlayerNimAccid())
        {//--别人信息
            string prefabName = (msg.MessageType == NIMMessageType.kNIMMessageTypeAudio) ? "HHMJ/OthePlayerVoiceObj" : "HHMJ/OthePlayerChatMsg";
            msgObj = GameObject.Instantiate(ResourceMgr.Load<GameObject>(prefabName));
        }
        else
        {//-----自己信息
            string prefabName = (msg.MessageType == NIMMessageType.kNIMMessageTypeAudio) ? "HHMJ/MYVoiceObj" : "HHMJ/MyChatMsg";
            msgObj = GameObject.Instantiate(ResourceMgr.Load<GameObject>(prefabName));
        }

        //-----数据处理-------
      
        if (msg.MessageType == NIMMessageType.kNIMMessageTypeAudio)
        {
            // Audio rows get the isbendi flag; text rows get an empty string instead.
            msgObj.GetOrAdd<ChatVoiceMsgInfo>().SetFriendInfo(msg, isbendi);
        }
        else
        {
            msgObj.GetOrAdd<ChatMsgInfo>().SetFriendInfo(msg, string.Empty);
        }

        //-----设置父物体-----
        msgObj.transform.SetParent(ContentRect);
        msgObj.transform.localScale = Vector3.one;
        RectTransform msgRect = msgObj.transform.GetComponent<RectTransform>();
        msgRect.anchoredPosition3D = new Vector3(msgRect.localPosition.x, msgRect.localPosition.y, 0);
        //------------
        StartCoroutine("ScrollToBottom");
    }

    /// <summary>
    /// Waits one frame so layout includes the new row before scrolling; started by name so
    /// StopCoroutine with that name can end it.
    /// </summary>
    IEnumerator ScrollToBottom()
    {
        yield return null;
        ChatScroll.ScrollToBottom();
        StopCoroutine("ScrollToBottom");
    }

    //群聊内容显示
    private void ShowTheGroupChatMsg(NIMIMMessage msg , bool isbendi = true)
    {
        GameObject msgObj = null; // 待显示的聊天对象
        // Notification messages use one system prefab whatever the sender, and, not being audio,
        // go through ChatMsgInfo.
        if (msg.MessageType == NIMMessageType.kNIMMessageTypeNotification)
        {//通知消息
            msgObj = GameObject.Instantiate(ResourceMgr.Load<GameObject>("HHMJ/SYSMSGObj"));
        }
        else
        {     
            Debug.Log("msg.SenderID:" + msg.SenderID + "-----------GameManager.Instance.DataPool.GetPlayerAccid():" + GameManager.Instance.DataPool.GetPlayerNimAccid());
            if (msg.SenderID != GameManager.Instance.DataPool.GetPlayerNimAccid())
            {//--别人信息
                string prefabName = (msg.MessageType == NIMMessageType.kNIMMessageTypeAudio) ? "HHMJ/OthePlayerVoiceObj" : "HHMJ/OthePlayerChatMsg";
                msgObj = GameObject.Instantiate(ResourceMgr.Load<GameObject>(prefabName));
            }
            else
            {//-----自己信息
                string prefabName = (msg.MessageType == NIMMessageType.kNIMMessageTypeAudio) ? "HHMJ/MYVoiceObj" : "HHMJ/MyChatMsg";
                msgObj = GameObject.Instantiate(ResourceMgr.Load<GameObject>(prefabName));
            } 
        }

        //-----数据处理-------
        if (msg.MessageType == NIMMessageType.kNIMMessageTypeAudio)
        {
            // Needs groupData; isbendi defaults to true here, unlike the P2P builder.
            msgObj.GetOrAdd<ChatVoiceMsgInfo>().SetGroupInfo(msg, groupData.TeamId,string.Empty, isbendi);
        }
        else
        {
            msgObj.GetOrAdd<ChatMsgInfo>().SetGroupInfo(msg, groupData.TeamId,string.Empty);
        }

        //-----设置父物体-----
        msgObj.transform.SetParent(ContentRect);
        msgObj.transform.localScale = Vector3.one;
        RectTransform msgRect = msgObj.transform.GetComponent<RectTransform>();
        msgRect.anchoredPosition3D = new Vector3(msgRect.localPosition.x, msgRect.localPosition.y, 0);
        //------------
        StartCoroutine("ScrollToBottom");
    }

    #endregion

    //-----表情，游戏创建面板处理---
    void OnClickCreateRoomButton()
    {
        EventSystem.current.SetSelectedGameObject(null);
        // Lifts the bar to 433.5 above the game list, which sits at 386; the chat area height is
        // left as it is.
        InputPlanel.anchoredPosition = new Vector2(0f, 433.5f);
        RefreshGameItemListPanel(true);
        RefreshGameEmojiPanel(false);
    }

    void OnClickEmojiButton()
    {
        EventSystem.current.SetSelectedGameObject(null);
        // Chat area shrinks to 665 to make room for the emoji panel.
        ShowTheChatMsgPanel(665);
        InputPlanel.anchoredPosition = new Vector2(0f, 433.5f);
        RefreshGameEmojiPanel(true);
        RefreshGameItemListPanel(false);
    }

    void RefreshGameEmojiPanel(bool isShow)
    {
        GameEmojiPanel.SetActive(isShow);
        // A shown panel sits at y 386; a hidden one is reset to 0.
        GameEmojiPanel.GetComponent<RectTransform>().anchoredPosition = new Vector2(0f, isShow ? 386f : 0f);
    }

    void RefreshGameItemListPanel(bool isShow)
    {
        GameItemListPanel.SetActive(isShow);
        GameItemListPanel.GetComponent<RectTransform>().anchoredPosition = new Vector2(0f, isShow ? 386f : 0f);
    }

    //输入框内容变化:处理输入特殊字符(表情)
    void OnValueChanged(string text)
    {
        // \p{Cs} matches UTF-16 surrogate code units, so characters outside the Basic Multilingual
        // Plane, most emoji among them, are removed; "hi😀" becomes "hi".
        string cleanedText = Regex.Replace(text, @"\p{Cs}", string.Empty);
        // The send button is visible only while the cleaned text is non-empty.
        SendButton.transform.SetActive(cleanedText != string.Empty);
        TextInputField.text = cleanedText;
    }

    //给InputField添加一个onEndEdit事件(编辑结束事件)，下面方法为对应响应函数
    void OnEndEdit(string currentInputString)
    {
        // Editing finished: full 1050 chat height and the bar's resting position come back.
        ShowTheChatMsgPanel(1050);
        InputPlanel.anchoredPosition = _adaptPanelOriginPos;
    }

    //展示出聊天界面(检测手机是否弹出虚拟键盘，来显示聊天面板)
    void ShowTheChatMsgPanel(float height)
    {
        // Width stays 700; height is 1050 normally, 665 with a panel, or derived from the keyboard
        // in Update.
        ChatMsgPanel.sizeDelta = new Vector2(700, height);
        StartCoroutine("ScrollToBottom");
    }

    /// <summary>
    /// 监测键盘的位移
    /// </summary>
    public override void Update()
    {
        base.Update();
        // Runs every frame while the field has focus, keeping the caret at the end and both panels
        // hidden.
        if (TextInputField.isFocused)//使用判断控制聊天显示区域
        {
            TextInputField.MoveTextEnd(false);
            RefreshGameEmojiPanel(false);
            RefreshGameItemListPanel(false);
            if (Application.platform == RuntimePlatform.Android)
            {
                // Example: Screen.height 1920 and a 720-pixel keyboard give 720 * 1280 / 1920 =
                // 480, plus 166 = 646; the bar goes to y 646 and the chat area to 596.
                float height = AndroidGetKeyboardHeight() * RESOULUTION_HEIGHT / Screen.height + 166;
                InputPlanel.anchoredPosition = Vector3.up * height;
                ShowTheChatMsgPanel(height - 50f);
            }
            else if (Application.platform == RuntimePlatform.IPhonePlayer)
            {
                // Hides the keyboard's own input line; the iOS height has no 166 offset.
                TouchScreenKeyboard.hideInput = true;
                float height = IOSGetKeyboardHeight() * RESOULUTION_HEIGHT / Screen.height;
                InputPlanel.anchoredPosition = Vector3.up * height;
                ShowTheChatMsgPanel(height - 50f);
            }
            else
            {
                // Other platforms use a fixed bar height of 300 and chat height of 665.
                InputPlanel.anchoredPosition = Vector3.up * 300f;
                ShowTheChatMsgPanel(665f);
            }
        }
    }

    //监听是否弹出虚拟键盘
    public int AndroidGetKeyboardHeight()
    {
        // Keyboard height is the screen height minus the height of the visible display frame of
        // the Unity player's view.
        using (AndroidJavaClass unityClass = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
        {
            AndroidJavaObject view = unityClass.GetStatic<AndroidJavaObject>("currentActivity").Get<AndroidJavaObject>("mUnityPlayer").Call<AndroidJavaObject>("getView");
            using (AndroidJavaObject rect = new AndroidJavaObject("android.graphics.Rect"))
            {
                view.Call("getWindowVisibleDisplayFrame", rect);
                return Screen.height - rect.Call<int>("height");
            }
        }
    }

    //---检测虚拟键盘的是否点击返回
    public float IOSGetKeyboardHeight()
    {
        // Returns a constant 0, so the iOS branch in Update places the bar at height 0.
        return 0;
    }

    /// <summary>
    /// 跳转到群聊页面
    /// </summary>
    /// <param name="groupData"></param>
    internal static void Show(NIM.Team.NIMTeamInfo groupData)
    {
        // The fields are set inside the TopBarUI callback, after both UIs have loaded; group
        // history is then requested from index 0 and the team's unread count cleared.
        GUIManager.Instance.LoadUI<GameChatTestUI>("GameChatTestUI", (ui) =>
        {
            GUIManager.Instance.ShowChildUI<TopBarUI>("TopBarUI", (topui) =>
            {
                ui.groupData = groupData;
                ui.topBarUI = topui;
                ui.SetCreateRoomButtonShow(true);
                ui.SetGiveButtonShow(false);
                topui.SetGroupData(groupData);
                // State 1 for the team owner and 2 for other members; friend chats pass 0.
                topui.ShowTheStateButton(groupData.OwnerId == GameManager.Instance.DataPool.GetPlayerNimAccid()? 1 : 2);//房主or成员
                PlatformManager.Current.IMChatSDK.GetGroupHistoryMsg(ui.groupData.TeamId, 0);
                //启动进入群聊的时候，改变其未读数量
                PlatformManager.Current.IMChatSDK.SetSessionZero(ui.groupData.TeamId, (int)NIM.Session.NIMSessionType.kNIMSessionTypeTeam);
            });
        });
    }

    /// <summary>
    /// 跳转到好友聊天页面
    /// </summary>
    /// <param name="data"></param>
    internal static void Show(UserNameCard data)
    {
        // Friend version: the give button shows and the create-room button hides, and friend
        // history is requested from index 0.
        GUIManager.Instance.LoadUI<GameChatTestUI>("GameChatTestUI", (ui) =>
        {
            GUIManager.Instance.ShowChildUI<TopBarUI>("TopBarUI", (topui) =>
            {
                ui.friend = data;
                ui.topBarUI = topui;
                ui.SetCreateRoomButtonShow(false);
                ui.SetGiveButtonShow(true);
                topui.SetFriendData(data);
                topui.ShowTheStateButton(0);//--设置房间的状态
                PlatformManager.Current.IMChatSDK.GetMyFriendHistoryMsg(data.AccountId, 0);
                //启动进入好友聊天界面的时候，改变其未读数量
                PlatformManager.Current.IMChatSDK.SetSessionZero(data.AccountId, (int)NIM.Session.NIMSessionType.kNIMSessionTypeP2P);
            });
        });
    }
}
