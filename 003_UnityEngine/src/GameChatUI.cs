/*
 * Runs the chat screen for one open conversation: a P2P chat with a friend or a team chat. One of
 * the two static Show overloads loads it, attaches the top bar, sets friend or groupData and
 * requests history. Most methods pick the session by whether friend is null. Text, voice and
 * room-invite messages are built by createIMMessage, sent with TalkAPI.SendMessage and drawn
 * locally at once, while incoming SDK events are filtered to the open conversation. Update and the
 * button handlers move the input panel and resize the message panel around the keyboard and the
 * emoji and game-list panels.
 */
using NIM;
using NIM.Friend;
using NIM.Session;
using NIM.Team;
using NIM.User;
using Network.Message;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public class GameChatUI : UIBase
{
    /// <summary>
    /// Reference layout height. Update converts keyboard heights from screen pixels into this unit
    /// before adding its 166 offset.
    /// </summary>
    float RESOULUTION_HEIGHT = 1280;
    private TopBarUI topBarUI;
    private Button VoiceChatButton;
    private Button EmojiButton;
    private Button GiveButton;
    private Button CreateRoomButton;
    private InputField TextInputField;
    private RectTransform ChatMsgPanel;
    private RectTransform InputPlanel;
    private ScrollRect ChatScroll;
    private Transform ContentRect;
    private Transform GameEmojiPanel;
    private Transform GameItemListPanel;
    private Transform GameItemListContent;
    private Transform PagePanel;
    private Button KeyboardButton;
    private Button VoiceButton;
    private Button SendButton;
    /// <summary>
    /// Input panel position captured in OnAwake. Handlers put the panel back here when the keyboard
    /// or a side panel closes.
    /// </summary>
    private Vector2 _adaptPanelOriginPos;
    public List<TypeGameInfo> TypeGameList;
    public List<GameObject> GameItemViewList;
    int yvid = 0;
    /// <summary>
    /// Set by Show(UserNameCard). While it is non-null the screen is a P2P chat, and outgoing
    /// messages go to this account.
    /// </summary>
    UserNameCard friend;//好友
    /// <summary>
    /// Set by Show(NIMTeamInfo). createIMMessage and ShowTheGroupChatMsg read its TeamId whenever
    /// friend is null, so one of the two must be set before anything is sent or drawn.
    /// </summary>
    NIMTeamInfo groupData;//群数据
    Transform tempVoiceObj;
    ViceData curViceData;
    /// <summary>
    /// Found by name in OnAwake. OffBgVoice mutes its AudioSource and OpenBgVoice restores the
    /// volume around voice recording.
    /// </summary>
    static GameObject Bg_audio;
    /// <summary>
    /// Path of the last finished recording, stored by ViceComplete. createAudioAttachment returns
    /// null while it is empty.
    /// </summary>
    string filePath = string.Empty;
    /// <summary>
    /// SDK attachment of the last recording. createAudioAttachment copies its duration, name,
    /// extension and size.
    /// </summary>
    NIM.NIMAudioAttachment _audioAttachment;

    /// <summary>
    /// Caches children by fixed hierarchy paths, so renaming a child in the prefab makes Find
    /// return null and the chained GetComponent throw. It then hooks click handlers on the fourteen
    /// objects EmojiObj0 to EmojiObj13, records the input panel's start position and builds the
    /// game pages.
    /// </summary>
    public override void OnAwake()
    {
        Bg_audio = GameObject.Find("bg_audio");
        tempVoiceObj = LayerFront.Find("InputPlanel/tempVoiceObj");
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
        KeyboardButton = LayerFront.Find("InputPlanel/KeyboardButton").GetComponent<Button>();
        VoiceButton = LayerFront.Find("InputPlanel/VoiceButton").GetComponent<Button>();
        for (int i = 0; i < 14; i++)
        {
            Transform emojiObj = LayerFront.Find("GameEmojiPanel/EnomjiList/EmojiObj" + i);
            uEventListener uiEventListener = emojiObj.gameObject.GetOrAdd<uEventListener>();
            uiEventListener.PointerClicked += OnPointClickedHandler;
        }
        tempVoiceObj.GetOrAdd<TempVoiceShow>();
        tempVoiceObj.SetActive(false);
        _adaptPanelOriginPos = InputPlanel.anchoredPosition;

        InitGameItemList();
    }

    /// <summary>
    /// Starts in text mode with the voice controls hidden. The send button stays hidden until
    /// OnValueChanged sees non-empty text.
    /// </summary>
    protected override void InitUI()
    {
        this.SendButton.transform.SetActive(false);
        this.ShowVoice(false);
        this.ShowInput(true);
    }
    /// <summary>
    /// Every subscription here has a matching removal in OnRemoveListener. topBarUI is dereferenced
    /// here, and it is assigned inside the Show callbacks.
    /// </summary>
    protected override void OnAddListener()
    {
        topBarUI.OnClickBtnBack += OnClickExitButn;
        TextInputField.onEndEdit.AddListener(OnEndEdit);
        TextInputField.onValueChanged.AddListener(OnValueChanged);
        EmojiButton.onClick.AddListener(OnClickEmojiButton);
        CreateRoomButton.onClick.AddListener(OnClickCreateRoomButton);
        SendButton.onClick.AddListener(OnClicSendButton);
        VoiceChatButton.onClick.AddListener(OnClickVoiceChatButton);
        KeyboardButton.onClick.AddListener(OnClickKeyboardButton);
        GiveButton.onClick.AddListener(OnClickGiveButton);
        ChatVoiceMsgInfo.Event_OFF_VOICE += OffBgVoice;
        OnButtonPressed.Event_VOICEBUTTON_DOWN += OnClickStartVoice;
        OnButtonPressed.Event_VOICEBUTTON_UP += OnStopVoice;
        PlayerHandler.EVENT_CREATE_ROOM_COMPLETE += CreateGameRoomChat;
        WYYIMChatSDKService.Event_CLOUD_MSGLIMIT_NOTIFY += ShowFriendMsgList;
        WYYIMChatSDKService.Event_RECEIVED_MSG += OnMessageReceived;
        WYYIMChatSDKService.Event_VICE_COMPLETE += ViceComplete;
        WYYIMChatSDKService.Event_GROUP_HISTORY_MSG += ShowGroupMsgList;
        WYYIMChatSDKService.Event_TEAM_MESSAGE += GroupMessagefunction;
        WYYIMChatSDKService.Event_FRIEND_PROFILE_CHANGED += FriendProfileChanged;
        NimHandler.Event_DEL_FREINED_ANSWER += OnDeleteFriendAnswer;
    }
    protected override void OnRemoveListener()
    {
        topBarUI.OnClickBtnBack -= OnClickExitButn;
        TextInputField.onEndEdit.RemoveListener(OnEndEdit);
        TextInputField.onValueChanged.RemoveListener(OnValueChanged);
        EmojiButton.onClick.RemoveListener(OnClickEmojiButton);
        CreateRoomButton.onClick.RemoveListener(OnClickCreateRoomButton);
        SendButton.onClick.RemoveListener(OnClicSendButton);
        VoiceChatButton.onClick.RemoveListener(OnClickVoiceChatButton);
        KeyboardButton.onClick.RemoveListener(OnClickKeyboardButton);
        GiveButton.onClick.RemoveListener(OnClickGiveButton);
        ChatVoiceMsgInfo.Event_OFF_VOICE -= OffBgVoice;
        OnButtonPressed.Event_VOICEBUTTON_DOWN -= OnClickStartVoice;
        OnButtonPressed.Event_VOICEBUTTON_UP -= OnStopVoice;
        PlayerHandler.EVENT_CREATE_ROOM_COMPLETE -= CreateGameRoomChat;
        WYYIMChatSDKService.Event_CLOUD_MSGLIMIT_NOTIFY -= ShowFriendMsgList;
        WYYIMChatSDKService.Event_RECEIVED_MSG -= OnMessageReceived;
        WYYIMChatSDKService.Event_VICE_COMPLETE -= ViceComplete;
        WYYIMChatSDKService.Event_GROUP_HISTORY_MSG -= ShowGroupMsgList;
        WYYIMChatSDKService.Event_TEAM_MESSAGE -= GroupMessagefunction;
        WYYIMChatSDKService.Event_FRIEND_PROFILE_CHANGED -= FriendProfileChanged;
        NimHandler.Event_DEL_FREINED_ANSWER -= OnDeleteFriendAnswer;
    }

    private void OnDeleteFriendAnswer(NimDelFriendAnswer answer)
    {
        // A result of 0 means the friend was deleted, and the screen returns to the group main
        // page with a tip. Any other value is passed on as nim_result to NimResultInfo.ShowTips.
        if(answer.result==0)
        {
            //删除好友成功
            MainPageGroupUI.Show(null, true);
            TipsUI.Show(false, "删除好友成功！");
        }
        else
        {
            NimResultInfo.ShowTips(answer.nim_result);
        }
    }

    void OnMessageReceived(NIMIMMessage msg)
    {
        // Only messages of the open conversation are rendered: P2P messages to or from the open
        // friend, and team messages addressed to the open team.
        bool shown = false;
        // The P2P and team checks are independent. A message is drawn by the branch whose session
        // type and id match, and ignored when neither matches.
        if (this.friend != null && msg.SessionType == NIMSessionType.kNIMSessionTypeP2P
            && (msg.SenderID == this.friend.AccountId || msg.ReceiverID == this.friend.AccountId))
        {
            this.ShowTheP2PChatMsg(msg);
            shown = true;
        }

        if (this.groupData != null && msg.SessionType == NIMSessionType.kNIMSessionTypeTeam
            && msg.ReceiverID == this.groupData.TeamId)
        {
            this.ShowTheGroupChatMsg(msg);
            shown = true;
        }
        // A read receipt is sent only for messages shown in the open conversation.
        if (shown)
            sendMsgRecipt(msg);
    } 
    private void sendMsgRecipt(NIM.NIMIMMessage msg)
    {
        if (msg != null) {
            // The result callback has an empty body, so nothing is shown for a failed receipt.
            NIM.Messagelog.MessagelogAPI.SendReceipt(msg, OnMsglogStatusChangedResult, null);
        }
    }

    private void OnMsglogStatusChangedResult(ResponseCode res, string result)
    {
    }
    void FriendProfileChanged(NIMFriendProfileChangedArgs obj)
    {
        Debug.Log("gamechatui FriendProfileChanged--->" + ObjectOutput.Dump(obj));

        // Leaves the chat only when the change is a deletion and the deleted account is the open
        // friend. The cast to FriendDeletedInfo is evaluated only after the deletion type check
        // passes.
        if (friend != null && obj.ChangedInfo.ChangedType == NIMFriendChangeType.kNIMFriendChangeTypeDel
            && ((NIM.Friend.FriendDeletedInfo)obj.ChangedInfo).AccountId == friend.AccountId)
        {
            MainPageGroupUI.Show(null, true);
        }
    }
    void GroupMessagefunction(NIM.Team.NIMTeamEventData data)
    {
        // Every member hears of a leave or kick; only the one who went from the open team closes
        // the chat.
        if (groupData == null || data.TeamEvent == null || data.TeamEvent.TeamId != groupData.TeamId || Array.IndexOf(data.TeamEvent.IdCollection ?? new string[0], GameManager.Instance.DataPool.GetPlayerNimAccid()) < 0) return;
        // A null IdCollection above counts as empty, so such an event returns early. Leave and
        // kick each show their own tip on the group page and then forward the event to
        // MainPageGroupUI.GroupMessagefunction; any other notification id does nothing.
        switch (data.NotificationId)
        {
            case NIMNotificationType.kNIMNotificationIdTeamLeave:
                MainPageGroupUI.Show(() =>
                {
                    TipsUI.Show(false, L10N.Localize("你退出了群"));
                }, false);
                MainPageGroupUI.GroupMessagefunction(data);
                break;
            case NIMNotificationType.kNIMNotificationIdTeamKick:
                MainPageGroupUI.Show(() =>
                {
                    TipsUI.Show(false, L10N.Localize("你被踢出了群"));
                }, false);
                MainPageGroupUI.GroupMessagefunction(data);
                break;
        }
    }

    /// <summary>
    /// Handles a finished room creation. It closes the create dialog, serializes a RoomInfo with
    /// JsonUtility and sends it as the message's ServerExtension. The text content is whatever is
    /// in TextInputField, because createIMMessage fills text from there.
    /// </summary>
    void CreateGameRoomChat(RemoteRoomInfo roomInfo)
    {
        Debug.Log("CreateGameRoomChat start:");
        MJCreateRoomUI.Close();
        Debug.Log("CreateGameRoomChat RoomInfo:");
        RoomInfo info = new RoomInfo
        {
            roomId = roomInfo.roomId,
            gameType = roomInfo.gameType,
            gameSubType = roomInfo.gameSubType,
            playType = roomInfo.playType,
            basescore = roomInfo.basescore,
            maxplayer = roomInfo.maxplayer
        };
        string RoomInfoStr = JsonUtility.ToJson(info);
        string PlayerInfoStr = MemberInfo.Create(GameManager.Instance.DataPool.localPlayerInfo, 3);
        Debug.Log("创建房间展示：" + RoomInfoStr);
        NIMIMMessage msg = createIMMessage(NIMMessageType.kNIMMessageTypeText, RoomInfoStr);
        if (msg == null) { return; }
        TalkAPI.SendMessage(msg, OnReportUploadProgress);
        // Always drawn through the group path, which reads groupData.TeamId.
        ShowTheGroupChatMsg(msg);

        Debug.Log("CreateGameRoomChat end:");
    }

    void OpenBgVoice()
    {
        // Restores the configured background volume from AudioManager, not a value saved before
        // muting.
        Bg_audio.GetComponent<AudioSource>().volume = AudioManager.BGaudioVolume;
    }

    void OffBgVoice()
    {
        Bg_audio.GetComponent<AudioSource>().volume = 0;
    }
    void ViceUpLoadComplete(string path)
    {
    }
    /// <summary>
    /// Stores the path and attachment before building the message, because the audio branch of
    /// createIMMessage reads them through createAudioAttachment. If no attachment can be built,
    /// createIMMessage returns null and nothing is sent or shown.
    /// </summary>
    void ViceComplete(string path, NIMAudioAttachment attachment)
    {
        filePath = path;
        _audioAttachment = attachment;
        NIMIMMessage msg = createIMMessage(NIMMessageType.kNIMMessageTypeAudio, string.Empty, path);
        if (msg == null) { return; }
        TalkAPI.SendMessage(msg, OnReportUploadProgress);
        if (this.friend == null) this.ShowTheGroupChatMsg(msg); else this.ShowTheP2PChatMsg(msg);
    }
    /// <summary>
    /// Fires when the voice button is released. It hides the recording indicator, stops its timer,
    /// asks the SDK to stop recording and restores the music. A finished recording reaches
    /// ViceComplete through the Event_VICE_COMPLETE subscription.
    /// </summary>
    void OnStopVoice()
    {
        tempVoiceObj.SetActive(false);
        tempVoiceObj.GetOrAdd<TempVoiceShow>().StopToTime();

        PlatformManager.Current.IMChatSDK.RecordStopRequest();
        OpenBgVoice();
    }
    /// <summary>
    /// Fires when the voice button is pressed. It shows the indicator with a running timer, starts
    /// recording with an empty argument and mutes the music for the duration.
    /// </summary>
    void OnClickStartVoice()
    {
        tempVoiceObj.SetActive(true);
        tempVoiceObj.GetOrAdd<TempVoiceShow>().StartToTime();

        PlatformManager.Current.IMChatSDK.RecordStartRequest(string.Empty);
        OffBgVoice();
    }
    /// <summary>
    /// Sorts the passed list in place, newest first, then walks it from the end so the oldest item
    /// is added first and the newest ends at the bottom. For example, timestamps 30, 10, 20 sort to
    /// 30, 20, 10 and are added as 10, 20, 30.
    /// </summary>
    void ShowFriendMsgList(List<NIMIMMessage> msgList)
    {
        msgList.Sort(CompareByCondition);
        for (int i = msgList.Count - 1; i >= 0; i--)
        {
            ShowTheP2PChatMsg(msgList[i], false);
        }
    }
    /// <summary>
    /// Uses the same order as ShowFriendMsgList. It passes isbendi false explicitly, overriding the
    /// group default of true.
    /// </summary>
    void ShowGroupMsgList(List<NIMIMMessage> msgList)
    {
        msgList.Sort(CompareByCondition);
        for (int i = msgList.Count - 1; i >= 0; i--)
        {
            ShowTheGroupChatMsg(msgList[i], false);
        }
    }
    /// <summary>
    /// Orders by TimeStamp descending with nulls last. A null a returns 1 so it follows a non-null
    /// b, a null b returns -1, and two nulls compare equal.
    /// </summary>
    public static int CompareByCondition(NIMIMMessage a, NIMIMMessage b)
    {
        if (a == null)
        {
            return b == null ? 0 : 1;
        }

        if (b == null)
        {
            return -1;
        }
        return b.TimeStamp.CompareTo(a.TimeStamp);
    }
    void ShowFriendMsg(NIMIMMessage msg)
    {
        this.ShowTheP2PChatMsg(msg);
    }
    void ShowGroupMsg(NIMIMMessage msg)
    {
        // Passes isbendi false, unlike ShowTheGroupChatMsg's default.
        this.ShowTheGroupChatMsg(msg, false);
    }


    void OnClickGiveButton()
    {
        // In a team chat friend is null, but Show(NIMTeamInfo) hides this button there.
        GiveAwayUI.Show(friend);
    }
    void OnClickKeyboardButton()
    {
        ShowInput(true);
        ShowVoice(false);
    }
    void OnClickVoiceChatButton()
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
    /// The keyboard button and the hold-to-talk button appear together. InitUI and both mode
    /// handlers call ShowInput with the opposite value, so text mode and voice mode never show at
    /// the same time.
    /// </summary>
    void ShowVoice(bool v)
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
    /// Flattens the games of every type in PlatformGameConfig into one list. It creates one page
    /// view and one indicator dot for each group of four games, then fills the pages in order.
    /// </summary>
    private void InitGameItemList()
    {
        TypeGameList = ConfigManager.Get<PlatformGameConfig>().TypeGameList;
        List<GameInfo> allGameInfo = new List<GameInfo>();
        foreach (var item in TypeGameList)
        {
            allGameInfo.AddRange(item.GameList);
        }
        // Ceiling of count divided by 4. Nine games give 2 + 1 = 3 pages, eight give exactly 2,
        // and zero give none.
        int gameItemPanelNum = allGameInfo.Count / 4 + ((allGameInfo.Count % 4 != 0) ? 1 : 0);
        GameItemViewList = new List<GameObject>();
        for (int i = 0; i < gameItemPanelNum; i++)
        {
            GameObject dotObj = GameObject.Instantiate(ResourceMgr.Load<GameObject>("Common/dot"));
            dotObj.transform.SetParent(PagePanel);
            dotObj.transform.localScale = Vector3.one;
            RectTransform dotRect = dotObj.transform.GetComponent<RectTransform>();
            // After reparenting, the local x and y are re-applied as the anchored position with z
            // forced to 0, so items do not keep a depth offset from the new parent.
            dotRect.anchoredPosition3D = new Vector3(dotRect.localPosition.x, dotRect.localPosition.y, 0);
            GameObject pageObj = GameObject.Instantiate(ResourceMgr.Load<GameObject>("HHMJ/GameItemView"));
            pageObj.transform.SetParent(GameItemListContent);
            pageObj.transform.localScale = Vector3.one;
            RectTransform pageRect = pageObj.transform.GetComponent<RectTransform>();
            pageRect.anchoredPosition3D = new Vector3(pageRect.localPosition.x, pageRect.localPosition.y, 0);
            GameItemViewList.Add(pageObj);
        }
        for (int i = 0; i < allGameInfo.Count; i++)
        {
            GameObject roomInfoObj = GameObject.Instantiate(ResourceMgr.Load<GameObject>("HHMJ/RoomInfoObj"));
            roomInfoObj.transform.GetOrAdd<RoomInfoViewUI>().SetGameName(allGameInfo[i]);
            // The shared click handler reads the game back from this object's RoomInfoViewUI.
            roomInfoObj.transform.GetOrAdd<uEventListener>().PointerClicked += OnClickGameItem;
            // Each game entry is parented under its page view, four entries per page.
            roomInfoObj.transform.SetParent(GameItemViewList[i / 4].transform);
            roomInfoObj.transform.localScale = Vector3.one;
            RectTransform roomInfoRect = roomInfoObj.transform.GetComponent<RectTransform>();
            roomInfoRect.anchoredPosition3D = new Vector3(roomInfoRect.localPosition.x, roomInfoRect.localPosition.y, 0);
        }
    }

    void OnClickGameItem(PointerEventData eventData)
    {
        // Only in a team chat does the click close both panels, restore the layout and open the
        // create-room dialog for the open team. In a P2P chat it does nothing.
        GameInfo info = eventData.pointerPress.GetComponent<RoomInfoViewUI>().Info;
        if (groupData != null)
        {
            // Clearing the selection takes focus from the input field, so Update stops moving the
            // panels for the keyboard.
            EventSystem.current.SetSelectedGameObject(null);
            RefreshGameItemListPanel(false);
            RefreshGameEmojiPanel(false);
            ShowTheChatMsgPanel(1050);
            InputPlanel.anchoredPosition = _adaptPanelOriginPos;
            MJCreateRoomUI.Show(info, L10N.Localize("创建房间"), groupData);
        }
    }

    void OnPointClickedHandler(PointerEventData eventData)
    {
        // Appends the clicked emoji's text at the end of the field. Setting text raises
        // onValueChanged, which strips surrogates and shows the send button.
        TextInputField.text += eventData.pointerPress.GetComponent<EmojiText>().text;
    }
    void OnClickExitButn()
    {
        // The second argument is true for a P2P chat and false for a team chat.
        MainPageGroupUI.Show(null, friend != null);
    }

    /// <summary>
    /// Sends the field's text to the open conversation and draws it at once without waiting for the
    /// send result. It then clears the field, closes both side panels and restores the full 1050
    /// height and the original input position.
    /// </summary>
    void OnClicSendButton()
    {
        NIMIMMessage msg = createIMMessage(NIMMessageType.kNIMMessageTypeText);
        if (msg == null) { return; }
        TalkAPI.SendMessage(msg, OnReportUploadProgress);
        if (this.friend == null) this.ShowTheGroupChatMsg(msg); else this.ShowTheP2PChatMsg(msg);
        // Clearing the text raises OnValueChanged with an empty string, which hides the send
        // button again.
        TextInputField.text = string.Empty;
        RefreshGameItemListPanel(false);
        RefreshGameEmojiPanel(false);
        ShowTheChatMsgPanel(1050);
        InputPlanel.anchoredPosition = _adaptPanelOriginPos;
    }
    /// <summary>
    /// Marked as an AOT callback for the SDK's progress delegate. The body is empty, so upload
    /// progress is not shown.
    /// </summary>
    [AOT.MonoPInvokeCallback(typeof(ReportUploadProgressDelegate))]
    void OnReportUploadProgress(long uploadedSize, long totalSize, object progressData)
    {
    }

    /// <summary>
    /// Builds a message from the local account to the open friend, or to the open team when friend
    /// is null. Only text and audio get content; the default branch returns null for every other
    /// type createTheIMMessage can build, so each caller checks for null.
    /// </summary>
    NIMIMMessage createIMMessage(NIMMessageType type, string ServerExtensionStr = "", string filePath = "")
    {
        NIMIMMessage msgBase = createTheIMMessage(type);
        if (msgBase == null) return null;
        this.setMessageSetting(msgBase);
        msgBase.SenderID = GameManager.Instance.DataPool.GetPlayerNimAccid();
        msgBase.ReceiverID = (this.friend == null) ? this.groupData.TeamId : this.friend.AccountId;
        msgBase.SessionType = (this.friend == null) ? NIMSessionType.kNIMSessionTypeTeam : NIMSessionType.kNIMSessionTypeP2P;
        // The timestamp is the local clock converted by NimUtility. The local preview shows this
        // value and sorts by it next to server history.
        msgBase.TimeStamp = NimUtility.DateTimeConvert.ToTimetag(DateTime.Now);
        // A fresh unique client id is made for every message built.
        msgBase.ClientMsgID = DateUtil.createUniqueID().ToString();
        msgBase.LocalFilePath = filePath;
        msgBase.ServerExtension = ServerExtensionStr;
        switch (type)
        {
            case NIMMessageType.kNIMMessageTypeText:
                ((NIMTextMessage)msgBase).TextContent = TextInputField.text;
                break;
            case NIMMessageType.kNIMMessageTypeAudio:
                ((NIMAudioMessage)msgBase).AudioAttachment = createAudioAttachment();
                // With no stored recording path there is no attachment, and the whole message is
                // dropped.
                if (((NIMAudioMessage)msgBase).AudioAttachment == null) { return null; }
                break;
            default:
                msgBase = null;
                break;
        }
        return msgBase;
    }
    /// <summary>
    /// The same flags go on every outgoing message: not routed, saved offline, counted, pushed with
    /// nickname, kept in server history, roaming, multi-synced and anti-spam off.
    /// </summary>
    void setMessageSetting(NIMIMMessage msg)
    {
        msg.Routable = false;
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
    /// Returns null only when no recording path is stored. Otherwise it returns a new attachment,
    /// copying the SDK attachment's fields if one exists and keeping the defaults if not.
    /// </summary>
    NIMAudioAttachment createAudioAttachment()
    {
        if (string.IsNullOrEmpty(filePath))
        {
            return null;
        }
        NIMAudioAttachment _attachment = new NIMAudioAttachment();
        if (_audioAttachment != null)
        {
            _attachment.Duration = _audioAttachment.Duration;
            _attachment.DisplayName = _audioAttachment.DisplayName;
            _attachment.FileExtension = _audioAttachment.FileExtension;
            _attachment.Size = _audioAttachment.Size;
        }
        return _attachment;
    }

    /// <summary>
    /// Maps a message type to a new, empty SDK message object. Unknown and any unlisted type give
    /// null.
    /// </summary>
    NIMIMMessage createTheIMMessage(NIMMessageType type)
    {
        NIMIMMessage IMMsg = null;
        switch (type)
        {
            case NIMMessageType.kNIMMessageTypeText:
                IMMsg = new NIMTextMessage();
                break;
            case NIMMessageType.kNIMMessageTypeImage:
                IMMsg = new NIMImageMessage();
                break;
            case NIMMessageType.kNIMMessageTypeAudio:
                IMMsg = new NIMAudioMessage();
                break;
            case NIMMessageType.kNIMMessageTypeVideo:
                IMMsg = new NIMVideoMessage();
                break;
            case NIMMessageType.kNIMMessageTypeLocation:
                IMMsg = new NIMLocationMessage();
                break;
            case NIMMessageType.kNIMMessageTypeNotification:
                IMMsg = new NIMTeamNotificationMessage();
                break;
            case NIMMessageType.kNIMMessageTypeFile:
                IMMsg = new NIMFileMessage();
                break;
            case NIMMessageType.kNIMMessageTypeTips:
                IMMsg = new NIMTipMessage();
                break;
            case NIMMessageType.kNIMMessageTypeCustom:
                IMMsg = new NIMCustomMessage<string>();
                break;
            case NIMMessageType.kNIMMessageTypeUnknown:
                break;
            default:
                break;
        }
        return IMMsg;
    }
    /// <summary>
    /// Picks one of four prefabs by whether the sender is the local account and whether the message
    /// is audio. It binds the message, parents it under the scroll content and schedules a scroll.
    /// isbendi reaches only voice items.
    /// </summary>
    void ShowTheP2PChatMsg(NIMIMMessage msg, bool isbendi = false)
    {
        GameObject ChatMsg = null;
        if (msg.SenderID != GameManager.Instance.DataPool.GetPlayerNimAccid())
        {
            string Path = (msg.MessageType == NIMMessageType.kNIMMessageTypeAudio) ? "HHMJ/OthePlayerVoiceObj" : "HHMJ/OthePlayerChatMsg";
            ChatMsg = GameObject.Instantiate(ResourceMgr.Load<GameObject>(Path));
        }
        else
        {
            string Path = (msg.MessageType == NIMMessageType.kNIMMessageTypeAudio) ? "HHMJ/MYVoiceObj" : "HHMJ/MyChatMsg";
            ChatMsg = GameObject.Instantiate(ResourceMgr.Load<GameObject>(Path));
        }
        if (msg.MessageType == NIMMessageType.kNIMMessageTypeAudio)
        {
            ChatMsg.GetOrAdd<ChatVoiceMsgInfo>().SetFriendInfo(msg, isbendi);
        }
        else
        {
            ChatMsg.GetOrAdd<ChatMsgInfo>().SetFriendInfo(msg, string.Empty);
        }
        ChatMsg.transform.SetParent(ContentRect);
        ChatMsg.transform.localScale = Vector3.one;
        RectTransform rect = ChatMsg.transform.GetComponent<RectTransform>();
        rect.anchoredPosition3D = new Vector3(rect.localPosition.x, rect.localPosition.y, 0);
        // Started by name so ScrollToBottom can stop itself by name. The scroll runs one frame
        // later, after the new item has been added.
        StartCoroutine("ScrollToBottom");
    }
    IEnumerator ScrollToBottom()
    {
        yield return null;
        ChatScroll.ScrollToBottom();
        this.StopCoroutine("ScrollToBottom");
    }
    /// <summary>
    /// Notification messages use the system prefab and are skipped when SenderNickname is empty.
    /// Other messages choose prefabs as in the P2P path. Both bindings read groupData.TeamId, and
    /// isbendi defaults to true here, not false.
    /// </summary>
    void ShowTheGroupChatMsg(NIMIMMessage msg, bool isbendi = true)
    {
        GameObject ChatMsg = null;
        if (msg.MessageType == NIMMessageType.kNIMMessageTypeNotification)
        {
            if (string.IsNullOrEmpty(msg.SenderNickname)) return;
            ChatMsg = GameObject.Instantiate(ResourceMgr.Load<GameObject>("HHMJ/SYSMSGObj"));
        }
        else
        {
            Debug.Log("msg.SenderID:" + msg.SenderID + "-----------GameManager.Instance.DataPool.GetPlayerAccid():" + GameManager.Instance.DataPool.GetPlayerNimAccid());
            if (msg.SenderID != GameManager.Instance.DataPool.GetPlayerNimAccid())

            {
                string Path = (msg.MessageType == NIMMessageType.kNIMMessageTypeAudio) ? "HHMJ/OthePlayerVoiceObj" : "HHMJ/OthePlayerChatMsg";
                ChatMsg = GameObject.Instantiate(ResourceMgr.Load<GameObject>(Path));
            }
            else
            {
                string Path = (msg.MessageType == NIMMessageType.kNIMMessageTypeAudio) ? "HHMJ/MYVoiceObj" : "HHMJ/MyChatMsg";
                ChatMsg = GameObject.Instantiate(ResourceMgr.Load<GameObject>(Path));
            }
        }
        if (msg.MessageType == NIMMessageType.kNIMMessageTypeAudio)
        {
            ChatMsg.GetOrAdd<ChatVoiceMsgInfo>().SetGroupInfo(msg, groupData.TeamId, string.Empty, isbendi);
        }
        else
        {
            ChatMsg.GetOrAdd<ChatMsgInfo>().SetGroupInfo(msg, groupData.TeamId, string.Empty);
        }
        ChatMsg.transform.SetParent(ContentRect);
        ChatMsg.transform.localScale = Vector3.one;
        RectTransform rect = ChatMsg.transform.GetComponent<RectTransform>();
        rect.anchoredPosition3D = new Vector3(rect.localPosition.x, rect.localPosition.y, 0);
        StartCoroutine("ScrollToBottom");
    }
    /// <summary>
    /// Lifts the input panel to 433.5 and shows the game list in place of the emoji panel. The
    /// message panel height is left unchanged.
    /// </summary>
    void OnClickCreateRoomButton()
    {

        EventSystem.current.SetSelectedGameObject(null);
        InputPlanel.anchoredPosition = new Vector2(0, 433.5f);
        RefreshGameItemListPanel(true);

        RefreshGameEmojiPanel(false);
    }

    /// <summary>
    /// Shrinks the message panel to 665, lifts the input panel to 433.5 and shows the emoji panel
    /// while hiding the game list.
    /// </summary>
    void OnClickEmojiButton()
    {
        EventSystem.current.SetSelectedGameObject(null);
        ShowTheChatMsgPanel(665);
        InputPlanel.anchoredPosition = new Vector2(0, 433.5f);
        RefreshGameEmojiPanel(true);
        RefreshGameItemListPanel(false);
    }
    /// <summary>
    /// A shown panel sits at y 386, and a hidden panel is reset to 0.
    /// </summary>
    void RefreshGameEmojiPanel(bool isShow)
    {
        GameEmojiPanel.SetActive(isShow);
        GameEmojiPanel.GetComponent<RectTransform>().anchoredPosition = new Vector2(0, isShow ? 386 : 0);
    }

    void RefreshGameItemListPanel(bool isShow)
    {
        GameItemListPanel.SetActive(isShow);
        GameItemListPanel.GetComponent<RectTransform>().anchoredPosition = new Vector2(0, isShow ? 386 : 0);
    }
    void OnValueChanged(string text)
    {
        // \p{Cs} matches surrogate code units, so characters outside the Basic Multilingual Plane,
        // such as many emoji, are removed. For example, "hi" followed by a surrogate-pair emoji
        // becomes "hi". Send is shown only when text remains, and the cleaned text is written
        // back.
        string verifiedStr = Regex.Replace(text, @"\p{Cs}", string.Empty);
        this.SendButton.transform.SetActive(verifiedStr != string.Empty);
        TextInputField.text = verifiedStr;
    }
    void OnEndEdit(string currentInputString)
    {
        // When editing ends, the full 1050 message height and the original input position come
        // back.
        ShowTheChatMsgPanel(1050);
        InputPlanel.anchoredPosition = _adaptPanelOriginPos;
    }

    void ShowTheChatMsgPanel(float height)
    {
        // Width stays fixed at 700 and only the height changes. Each resize is followed by a
        // scroll to the bottom.
        ChatMsgPanel.sizeDelta = new Vector2(700, height);
        StartCoroutine("ScrollToBottom");
    }
    public override void Update()
    {
        base.Update();
        // Runs each frame while the field has focus. It keeps the caret at the end, closes both
        // side panels and lifts the input panel above the keyboard.
        if (TextInputField.isFocused)
        {
            TextInputField.MoveTextEnd(false);
            RefreshGameEmojiPanel(false);
            RefreshGameItemListPanel(false);
            if (Application.platform == RuntimePlatform.Android)
            {
                // Keyboard pixels are scaled to layout units and 166 is added; the message panel
                // gets 50 less. For example, 800 pixels on a 2560-pixel screen gives 800 * 1280 /
                // 2560 = 400, plus 166 is 566, so the panel is 516.
                float height = AndroidGetKeyboardHeight() * RESOULUTION_HEIGHT / Screen.height + 166;
                InputPlanel.anchoredPosition = Vector3.up * height;
                ShowTheChatMsgPanel(height - 50);
            }
            else if (Application.platform == RuntimePlatform.IPhonePlayer)
            {
                // Hides the text box Unity shows above the iOS keyboard, so only this screen's
                // field shows the text.
                TouchScreenKeyboard.hideInput = true;
                float height = IOSGetKeyboardHeight() * RESOULUTION_HEIGHT / Screen.height + 166;
                InputPlanel.anchoredPosition = Vector3.up * height;
                ShowTheChatMsgPanel(height - 50);
            }
            else
            {
                // Other platforms use a fixed lift of 300 and a panel height of 665.
                InputPlanel.anchoredPosition = Vector3.up * 300;
                ShowTheChatMsgPanel(665);
            }
        }
    }
    /// <summary>
    /// 获取Android键盘高度
    /// </summary>
    /// <returns></returns>
    public int AndroidGetKeyboardHeight()
    {
        // Screen height minus the visible window frame height gives the pixels the keyboard
        // covers. For example, a 1920-pixel screen with a 1200-pixel visible frame gives 720. The
        // AndroidJavaClass and the Rect are disposed by their using blocks.
        using (AndroidJavaClass unityPlayer = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
        {
            var unityPlayerView = unityPlayer.GetStatic<AndroidJavaObject>("currentActivity")
                                            .Get<AndroidJavaObject>("mUnityPlayer")
                                            .Call<AndroidJavaObject>("getView");
            using (AndroidJavaObject rect = new AndroidJavaObject("android.graphics.Rect"))
            {
                unityPlayerView.Call("getWindowVisibleDisplayFrame", rect);
                return Screen.height - rect.Call<int>("height");
            }
        }
    }
    /// <summary>
    /// 获取IOS键盘高度
    /// </summary>
    /// <returns></returns>
    public float IOSGetKeyboardHeight()
    {
        // Returns 0, so the iOS branch of Update lifts the input panel by the 166 offset alone.
        return 0;
    }


    /// <summary>
    /// Opens a team chat. Once the screen and top bar load, it stores groupData and topBarUI and
    /// shows create-room instead of give. The top bar state is 1 for the team owner and 2
    /// otherwise. It then requests team history from 0 and calls SetSessionZero for the team
    /// session.
    /// </summary>
    internal static void Show(NIMTeamInfo groupData)
    {
        GUIManager.Instance.LoadUI<GameChatUI>("GameChatUI", (ui) =>
        {
            GUIManager.Instance.ShowChildUI<TopBarUI>("TopBarUI", (topui) =>
             {
                 ui.groupData = groupData;
                 ui.topBarUI = topui;
                 ui.SetCreateRoomButtonShow(true);
                 ui.SetGiveButtonShow(false);
                 topui.SetGroupData(groupData);
                 topui.ShowTheStateButton(groupData.OwnerId == GameManager.Instance.DataPool.GetPlayerNimAccid() ? 1 : 2);
                 PlatformManager.Current.IMChatSDK.GetGroupHistoryMsg(ui.groupData.TeamId, 0L);
                 PlatformManager.Current.IMChatSDK.SetSessionZero(ui.groupData.TeamId, (int)NIMSessionType.kNIMSessionTypeTeam);
             });
        }, false);
    }

    /// <summary>
    /// Opens a P2P chat. It stores the friend and the top bar, shows give instead of create-room
    /// and sets top bar state 0. It then requests the friend's history from 0 and calls
    /// SetSessionZero for the P2P session.
    /// </summary>
    internal static void Show(UserNameCard data)
    {
        GUIManager.Instance.LoadUI<GameChatUI>("GameChatUI", (ui) =>
        {
            GUIManager.Instance.ShowChildUI<TopBarUI>("TopBarUI", (topui) =>
             {
                 ui.friend = data;
                 ui.topBarUI = topui;
                 ui.SetCreateRoomButtonShow(false);
                 ui.SetGiveButtonShow(true);
                 topui.SetFriendData(data);
                 topui.ShowTheStateButton(0);
                 PlatformManager.Current.IMChatSDK.GetMyFriendHistoryMsg(data.AccountId, 0L);
                 PlatformManager.Current.IMChatSDK.SetSessionZero(data.AccountId, (int)NIMSessionType.kNIMSessionTypeP2P);
             });
        }, false);
    }
}
