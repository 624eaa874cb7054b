/*
 * Wraps the NIM instant-messaging and NIM audio SDKs behind IIMChatSDKService for a Unity game. It
 * covers SDK start-up and teardown, login, history and system-message queries, friends, teams,
 * sessions, and voice capture and playback. Requests go straight to the SDK APIs, and their
 * results come back through SDK callbacks. Nearly every callback raises one of the class's static
 * events from inside a Loom.QueueOnMainThread action, so UI code subscribes to those events
 * instead of calling the SDK. Some state is shared across calls: the login flag, one history
 * timestamp field, the audio timers and a wait handle used during application quit.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Threading;
using UnityEngine;
using NIM;
using NIM.Friend;
using NIM.Session;
using NIM.Team;
using NIM.Messagelog;
using System.Timers;

/// <summary>
/// The required call order is InitSDK, then LoginIMChat (which does nothing unless the SDK reports
/// it is initialized), then the other requests; RegAPIEvent is only reached from a successful
/// login, and ExitSDK or OnApplicationQuit tear the SDK and audio module down again.
/// </summary>
public class WYYIMChatSDKService : IIMChatSDKService
{
    /// <summary>
    /// Passed as the first argument of ClientAPI.Login on every login attempt, so it must hold a
    /// valid app key before LoginIMChat is called.
    /// </summary>
    public static string appKey = "YOUR_NIM_APP_KEY";

    /// <summary>
    /// Holds the boolean returned by ClientAPI.Init; login itself checks ClientAPI.SdkInitialized
    /// rather than this field.
    /// </summary>
    private bool _InitSDK;
    /// <summary>
    /// Set only by HandleLoginResult; OnApplicationQuit logs out and waits only while it is true.
    /// </summary>
    private bool _loginSuccess = false;
    private NIMIMMessage _lastSendMsg;
    private NIMIMMessage _lastRecvMsg;
    /// <summary>
    /// Created unsignalled; OnApplicationQuit blocks on it until OnAppExitLogoutCompleted sets it
    /// after cleanup.
    /// </summary>
    private ManualResetEvent _resetEvnet = new ManualResetEvent(false);
    System.Timers.Timer capture_timer_;
    System.Timers.Timer play_timer_;

    /// <summary>
    /// Shared by both history queries, so it holds whichever timestamp was requested last.
    /// </summary>
    long result_timetag;

    #region 获取AppData

    public static string _appDataPath;

    /// <summary>
    /// Computed lazily on first read and cached in _appDataPath; on platforms other than iOS,
    /// Android and Windows it stays null, so it is recomputed on every read and ClientAPI.Init
    /// receives null.
    /// </summary>
    public static string AppDataPath
    {
        get
        {
            if (string.IsNullOrEmpty(_appDataPath))
            {

                if (Application.platform == RuntimePlatform.IPhonePlayer)
                {
                    _appDataPath = Application.persistentDataPath + "/NimUnity";
                }
                else if (Application.platform == RuntimePlatform.Android)
                {
                    string pkgName = "cn.peltano.mahjong"; //切换包名
                    // On Android the data folder goes under /sdcard when that directory exists,
                    // otherwise under the app's persistentDataPath, using the same folder name in
                    // both cases.
                    if(Directory.Exists("/sdcard"))
                    {
                        _appDataPath = System.IO.Path.Combine("/sdcard", pkgName);
                    }
                    else
                    {
                        _appDataPath = System.IO.Path.Combine(Application.persistentDataPath, pkgName);
                    }
                }
                else if (Application.platform == RuntimePlatform.WindowsEditor || Application.platform == RuntimePlatform.WindowsPlayer)
                {
                    // A relative path, so on Windows it resolves against the process's current
                    // working directory.
                    _appDataPath = "NimUnity";
                }
            }
            return _appDataPath;
        }
    }
    #endregion


    #region 上下文注入
	
    /// <summary>
    /// Callback for the most recent ExitSDK call; OnAppLogoutCompleted invokes it after cleanup.
    /// </summary>
    private Action ExitSDKHandler = null;
    public override void ExitSDK()
    {
        // Cleared so that a callback left over from an earlier ExitSDK(callBack) call is not
        // invoked by this logout.
        ExitSDKHandler = null;
        ClientAPI.Logout(NIMLogoutType.kNIMLogoutChangeAccout, OnAppLogoutCompleted);
    }

    public override void ExitSDK(System.Action callBack)
    {
        ExitSDKHandler = callBack;
        ClientAPI.Logout(NIMLogoutType.kNIMLogoutChangeAccout, OnAppLogoutCompleted);
    }

    /// <summary>
    /// Runs after either ExitSDK overload's logout: it cleans up the client, uninitializes the
    /// audio module, then notifies the caller, so the callback always sees a fully torn-down SDK.
    /// </summary>
    void OnAppLogoutCompleted(NIMLogoutResult result)
    {
        ClientAPI.Cleanup();
        NIMAudio.AudioAPI.UninitModule();
        if(ExitSDKHandler != null)
        {
            ExitSDKHandler();
        }
    }

    /// <summary>
    /// Logout is asynchronous, so the quit path waits up to 5 seconds for OnAppExitLogoutCompleted
    /// to signal _resetEvnet; if no signal arrives, quitting continues once the timeout passes.
    /// </summary>
    public override void OnApplicationQuit()
    {
        if (_loginSuccess)
        {
            ClientAPI.Logout(NIMLogoutType.kNIMLogoutAppExit, OnAppExitLogoutCompleted);
            //添加阻塞此时间，是为了让程序退出的时候做一些收尾工作。
            _resetEvnet.WaitOne(TimeSpan.FromSeconds(5));
        }
    }

    /// <summary>
    /// Performs the same cleanup as OnAppLogoutCompleted, then releases the thread blocked in
    /// OnApplicationQuit.
    /// </summary>
    void OnAppExitLogoutCompleted(NIMLogoutResult result)
    {
        ClientAPI.Cleanup();
        NIMAudio.AudioAPI.UninitModule();
        _resetEvnet.Set();
    }


	public static event System.Action<List<NIMIMMessage>> Event_GROUP_HISTORY_MSG;
    /// <summary>
    /// 获取端上历史消息接口 群聊
    /// </summary>
    /// <param name="uid"></param>
    /// <returns></returns>
    public override void GetGroupHistoryMsg(string groupID, long timeStamp = 0)
    {
        // timeStamp is already a long, so parsing its string form succeeds for any value and only
        // copies it into result_timetag.
        if (long.TryParse(timeStamp.ToString(), out result_timetag))
        {
            // Requests up to 50 locally stored team messages, anchored at result_timetag; the
            // default of 0 is passed through unchanged.
            MessagelogAPI.QueryMsglogLocally(groupID, NIMSessionType.kNIMSessionTypeTeam, 50, result_timetag, HandleQueryMsglogLocallyResult);
        }
    }

    /// <summary>
    /// 获取端上历史消息接口 私聊
    /// </summary>
    /// <param name="uid"></param>
    /// <returns></returns>
    public override void GetMyFriendHistoryMsg(string accid, long timeStamp = 0)
    {
        if (long.TryParse(timeStamp.ToString(), out result_timetag))
        {
            MessagelogAPI.QueryMsglogLocally(accid, NIMSessionType.kNIMSessionTypeP2P, 50, result_timetag, HandleQueryMsglogLocallyResult);
        }
    }

    public static event Action<List<NIMIMMessage>> Event_CLOUD_MSGLIMIT_NOTIFY;
    /// <summary>
    /// MonoPInvokeCallback marks the method for AOT platforms, where delegates handed to native
    /// code need this attribute; both history queries share this handler.
    /// </summary>
    [AOT.MonoPInvokeCallback(typeof(QueryMsglogResultDelegate))]
    void HandleQueryMsglogLocallyResult(ResponseCode code, string accountId, NIMSessionType sType, MsglogQueryResult result)
    {
        Loom.QueueOnMainThread(()=>
        {
            var msglogs = result.MsglogCollection;
            var messageList = new List<NIMIMMessage>();
            // Copies result.Count entries from MsglogCollection into a new list, so the list's
            // length follows Count rather than the collection's own size.
            for (int i = 0; i < result.Count; i++)
            {
                messageList.Add(msglogs[i]);
            }
            // The session type of the result decides the event: P2P history goes to
            // Event_CLOUD_MSGLIMIT_NOTIFY, team history to Event_GROUP_HISTORY_MSG, and any other
            // type raises nothing.
            if (sType == NIMSessionType.kNIMSessionTypeP2P)
            {
                if(Event_CLOUD_MSGLIMIT_NOTIFY != null)
                {
                    Event_CLOUD_MSGLIMIT_NOTIFY(messageList);
                }
            }
            else if (sType == NIMSessionType.kNIMSessionTypeTeam)
            {
                if (Event_GROUP_HISTORY_MSG != null)
                {
                    Event_GROUP_HISTORY_MSG(messageList);
                }
            }
        });
    }
	
	/// <summary>
    /// 初始化SDK
    /// </summary>
    /// <param name="appid"></param>
    /// <returns></returns>
    public override void InitSDK(uint appid)
    {
        // Init stores its data under AppDataPath; the appid argument is not used here.
        _InitSDK = ClientAPI.Init(AppDataPath, string.Empty, null);
        string message = _InitSDK ? "sdk 初始化成功" : "sdk 初始化失败";



        // The audio module is initialized whether or not ClientAPI.Init succeeded, and both logout
        // paths uninitialize it again.
        NIMAudio.AudioAPI.InitModule(Application.persistentDataPath);
    }
    #endregion

    #region APIEvent
    /// <summary>
    /// Called on every successful login; each handler is removed before being added, so repeated
    /// logins do not attach duplicates. The -= with a freshly built EventHandler works because
    /// delegate equality compares target and method.
    /// </summary>
    void RegAPIEvent()
    {
        NIM.SysMessage.SysMsgAPI.ReceiveSysMsgHandler -= OnReceiveSysMessage;

        TalkAPI.OnSendMessageCompleted -= new EventHandler<MessageArcEventArgs>(OnSendMessageResult);
        TalkAPI.OnReceiveMessageHandler -= new EventHandler<NIMReceiveMessageEventArgs>(OnMessageReceived);
        FriendAPI.FriendProfileChangedHandler -= new EventHandler<NIMFriendProfileChangedArgs>(OnFriendProfileChanged);
        TeamAPI.TeamEventNotificationHandler -= new EventHandler<NIMTeamEventArgs>(OnTeamEventNotification);
        SessionAPI.RecentSessionChangedHandler -= new EventHandler<SessionChangedEventArgs>(OnRecentSessionChanged);

        // These Reg*Cb calls and RegisterCallbacks are registrations made straight through the SDK
        // API, so they are not paired with the removals above.
        NIM.DataSync.DataSyncAPI.RegCompleteCb(OnDataSyncCompleted);

        NIM.Nos.NosAPI.RegDownloadCb(OnRegDownloadCompleted);

        ClientAPI.RegKickoutCb(OnKickedoutCallback);
        ClientAPI.RegDisconnectedCb(OnDisconnected);
        ClientAPI.RegAutoReloginCb(OnAutoRelogin, null);

        NIM.Friend.FriendAPI.RegisterCallbacks();
        NIM.Friend.FriendAPI.FriendProfileChangedHandler += OnFriendProfileChanged;
        TalkAPI.OnReceiveMessageHandler += OnMessageReceived;
        TalkAPI.OnSendMessageCompleted += OnSendMessageResult;
        TalkAPI.RegReceiveBatchMessagesCb(OnBatchMessagesReceived);
        NIM.SysMessage.SysMsgAPI.ReceiveSysMsgHandler += OnReceiveSysMessage;
        NIM.Team.TeamAPI.TeamEventNotificationHandler += OnTeamEventNotification;
        NIM.Session.SessionAPI.RecentSessionChangedHandler += OnRecentSessionChanged;
    }

	public static event Action<SessionChangedEventArgs> Event_RECENT_SESSION_CHANGED;
    /// <summary>
    /// Forwards recent-session changes unchanged; only the args are passed on, not the sender.
    /// </summary>
    private void OnRecentSessionChanged(object sender, SessionChangedEventArgs e)
    {
        Loom.QueueOnMainThread(() =>
        {
            if (Event_RECENT_SESSION_CHANGED != null)
            {
                Event_RECENT_SESSION_CHANGED(e);
            }
        });
        
    }
    void OnRegDownloadCompleted(int rescode, string filePath, string callId, string resId)
    {

    }

	public static event Action<NIMFriendProfileChangedArgs> Event_FRIEND_PROFILE_CHANGED;
    /// <summary>
    /// 好友的添加过程是这样的，如果对方同意添加你，调用NIMFriendAPI.FriendProfileChangedHandler的OnFriendProfileChanged函数
    /// 并传入参数是FriendProfileChangedArgs，FriendProfileChangedArgs参数的本意是更新用户id来刷新用户的数据缓存信息。
    /// 但是却发现没有更新数据缓存，所以在这个函数里面，我优先调用了，用户帐号查询，如果返回数据为空，
    /// 说明用户没有缓存数据，于是调用在线查询，来获取用户数据的缓存，然后再调用NIMFriendAPI.FriendProfileChangedHandler的OnFriendProfileChanged函数，这个时候，
    /// 用户数据就算在线查询我们也无法从缓存那里获取用户数据了。
    /// 但是NIMFriendAPI.FriendProfileChangedHandler的OnFriendProfileChanged函数是一个事件函数，这样你就不用担心界面收不到好友添加的消息了。
    /// 
    /// 从测试的情况来看，好友的添加只会导致添加好友的一方的FriendProfileChangedHandler会有相应的消息，被添加方的FriendProfileChangedHandler不会有消息。
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void OnFriendProfileChanged(object sender, NIMFriendProfileChangedArgs e)
    {
        // For a friend request the event is delayed until the requester's name card can be found,
        // first in the local cache and then online. If the online query also returns nothing,
        // Event_FRIEND_PROFILE_CHANGED is never raised for that request.
        if (e.ChangedInfo.ChangedType == NIMFriendChangeType.kNIMFriendChangeTypeRequest)
        {
            var requestInfo = (FriendRequestInfo)e.ChangedInfo;
			var uids = new List<string>();
	        uids.Add(requestInfo.AccountId);
            NIM.User.UserAPI.GetUserNameCard(uids, (list) =>
            {
                if (list == null || list.Length == 0)
                {
					var qList = new List<string>();
					qList.Add(requestInfo.AccountId);
                    // Runs only when the local lookup returned null or an empty array; a non-empty
                    // online result leads to the same event with the original args e.
                    NIM.User.UserAPI.QueryUserNameCardOnline(qList, (cards) =>
                    {
                        if (cards != null && cards.Length > 0)
                        {
							Loom.QueueOnMainThread(()=> 
							{
                                if(Event_FRIEND_PROFILE_CHANGED != null)
                                {
                                    Event_FRIEND_PROFILE_CHANGED(e);
                                }
							});
                        }
                    });
                }
                else
                {
					Loom.QueueOnMainThread(()=> 
					{
                       if (Event_FRIEND_PROFILE_CHANGED != null)
                       {
                           Event_FRIEND_PROFILE_CHANGED(e);
                       }
                    });
                }
            });
        }
        else
        {
            // Every change type other than a request is forwarded at once, without any name-card
            // lookup.
            Loom.QueueOnMainThread(() =>
            {
                if(Event_FRIEND_PROFILE_CHANGED != null)
                {
                    Event_FRIEND_PROFILE_CHANGED(e);
                }
            });
        }
    }

    void OnGetNameCardCompleted(NIM.User.UserNameCard[] list)
    {

    }

    /// <summary>
    /// Null args or null Data are dropped; otherwise the event goes through the same
    /// OnTeamChangedNotification path used by the team operation callbacks.
    /// </summary>
    void OnTeamEventNotification(object sender, NIMTeamEventArgs args)
    {
        if (args != null && args.Data != null)
        {
            OnTeamChangedNotification(args.Data);

        }
    }

    void OnReceiveSysMsgHandler(object sender, NIM.SysMessage.NIMSysMsgEventArgs args)
    {
    }

    void OnSendMessageResult(object sender, MessageArcEventArgs args)
    {
        if ((args != null) && (args.ArcInfo != null))
        {
        }
    }

	public static event Action<NIMIMMessage> Event_RECEIVED_MSG;
    /// <summary>
    /// Messages with null args or a null Message are ignored. Otherwise the content is forwarded on
    /// the queued action.
    /// </summary>
    void OnMessageReceived(object sender, NIMReceiveMessageEventArgs args)
    {
        if ((args != null) && (args.Message != null))
        {
            Loom.QueueOnMainThread(()=> {
                // _lastRecvMsg is written inside the queued action, so it changes on the same
                // thread that raises Event_RECEIVED_MSG.
                _lastRecvMsg = args.Message.MessageContent;

                if(Event_RECEIVED_MSG != null)
                {
                    Event_RECEIVED_MSG(_lastRecvMsg);
                }
            });
        }
    }

    [AOT.MonoPInvokeCallback(typeof(ReceiveBatchMesaagesDelegate))]
    void OnBatchMessagesReceived(List<NIMReceivedMessage> msgsList)
    {
    }

	public static event Action<NIM.SysMessage.NIMSysMsgEventArgs> Event_RECEIVED_SYS_MSG;
    void OnReceiveSysMessage(object sender, NIM.SysMessage.NIMSysMsgEventArgs e)
    {
        Loom.QueueOnMainThread(()=> {
            if(Event_RECEIVED_SYS_MSG != null)
            {
                Event_RECEIVED_SYS_MSG(e);
            }
        });
    }

    void OnAutoRelogin(NIMLoginResult result)
    {
    }

    void OnDisconnected()
    {
    }

    void OnKickedoutCallback(NIMKickoutResult result)
    {
    }

    void OnDataSyncCompleted(NIM.DataSync.NIMDataSyncType syncType, NIM.DataSync.NIMDataSyncStatus status, string jsonAttachment)
    {
    }
    #endregion

    #region 单聊

    /// <summary>
    /// 私聊接口
    /// </summary>
    /// <param name="account"></param>
    /// <param name="pwd"></param>
    /// <returns></returns>
    public override void LoginIMChat(string account, string pwd)
    {
        // When the SDK is not initialized the call returns silently: no indicator is shown and no
        // callback follows.
        if (ClientAPI.SdkInitialized)
        {
            LoadingIndicator.Show();
            ClientAPI.Login(appKey, account, pwd, HandleLoginResult);
        }
        else
        {
        }
    }

    /// <summary>
    /// May be called several times per login, once for each login step. The outcome is applied to
    /// game state inside the queued action: on success it fetches friends, registers handlers and
    /// either re-enters the saved room or switches to WorldState.
    /// </summary>
    [AOT.MonoPInvokeCallback(typeof(ClientAPI.LoginResultDelegate))]
    void HandleLoginResult(NIMLoginResult result)
    {
        string desciption = String.Format("HandleLoginResult====>result.LoginStep:{0}, result.Code:{1}", result.LoginStep, result.Code);
        Loom.QueueOnMainThread(() =>
        {
		// kNIMResSuccess counts as logged in only at the kNIMLoginStepLogin step; earlier steps
		// keep the loading indicator visible.
		if (result.Code == ResponseCode.kNIMResSuccess)
            {
                if (result.LoginStep == NIMLoginStep.kNIMLoginStepLogin)
                {
                    _loginSuccess = true;
				
					//获取好友列表
					NIM.Friend.FriendAPI.GetFriendsList(PlayerHandler.FriendsListResultDelegate);
					
					LoadingIndicator.Hide();
					RegAPIEvent();
                    //处理断线重连
                    if (GameManager.Instance.DataPool.localPlayerInfo.roomId > 0)
                    {
                        PlayerRequest.EnterRoomRequest(GameManager.Network, GameManager.Instance.DataPool.localPlayerInfo.roomId);
                    }
                    else
                    {
                        GameManager.Instance.ChangeTo<WorldState>();
                    }
                }
                else
                {
                    // Keeps the indicator showing for intermediate steps, because a later call for
                    // the login step will hide it.
                    LoadingIndicator.Show();
                }
            }
            else if (result.Code == ResponseCode.kNIMResOK)
            {
                _loginSuccess = true;

				//获取好友列表
				NIM.Friend.FriendAPI.GetFriendsList(PlayerHandler.FriendsListResultDelegate);
				
                if (result.LoginStep == NIMLoginStep.kNIMLoginStepLinking)
                {
                    RegAPIEvent();
                    LoadingIndicator.Hide();
                    //处理断线重连
                    if (GameManager.Instance.DataPool.localPlayerInfo.roomId > 0)
                    {
                        PlayerRequest.EnterRoomRequest(GameManager.Network, GameManager.Instance.DataPool.localPlayerInfo.roomId);
                    }
                    else
                    {
                        GameManager.Instance.ChangeTo<WorldState>();
                    }
                }
            }
            else
            {
                // Any other code clears the login flag, hides the indicator and shows a localized
                // prompt. Timeout, bad credentials, local network failure and server busy each get
                // their own text; everything else gets a generic one.
                _loginSuccess = false;
                LoadingIndicator.Hide();
                if (result.Code == ResponseCode.kNIMResTimeoutError)
                {
                    MessageBox.Prompt(L10N.Localize("IM登录请求超时！"),2);
                }
                else if (result.Code == ResponseCode.kNIMResUidPassError)
                {
                    MessageBox.Prompt(L10N.Localize("IM用户名或密码错误！"), 2);
                }
                else if (result.Code == ResponseCode.kNIMLocalResNetworkError)
                {
                    MessageBox.Prompt(L10N.Localize("IM本地网络错误，需要检查本地网络！"), 2);
                }
                else if (result.Code == ResponseCode.kNIMResTooBuzy)
                {
                    MessageBox.Prompt(L10N.Localize("IM服务器繁忙！请稍后再试"), 2);
                }
                else
                {
                    MessageBox.Prompt(L10N.Localize("IM登录失败！！"),2);
                }
            }
        });
    }

    /// <summary>
    /// 播放录音         
    /// </summary>
    /// <param name="p"></param>
    /// <returns></returns>
    public override void RecordStartPlayRequest(string fielUrlPath)
    {


        // The playback callbacks are registered again on every request, before playback starts, so
        // they are in place when the SDK reports start and end.
        NIMAudio.AudioAPI.RegStartPlayCb(StartPlayCallback);
        NIMAudio.AudioAPI.RegGetPlayCurrentPositionCb(AudioPlayCurrentPositionCallback);
        NIMAudio.AudioAPI.RegPlayEndCb(EndPlayCallback);

        Loom.QueueOnMainThread(()=> {
            NIMAudio.AudioAPI.PlayAudio(fielUrlPath, NIMAudio.NIMAudioType.kNIMAudioAAC);
        });
        // Starts play_timer_ right away if it exists. StartPlayCallback starts it again on
        // success, and EndPlayCallback stops it.
        if (play_timer_ != null)
        {
            play_timer_.Start();
        }
    }


    /// <summary>
    /// 开始播放回调              
    /// </summary>
    /// <param name="p"></param>
    /// <returns></returns>
    [AOT.MonoPInvokeCallback(typeof(NIMAudio.PlayCallbackDelegate))]
    public  void StartPlayCallback(int resCode, string filepath)
    {
        // Only a successful start restarts the timer; the play time read on the next line is not
        // passed on.
        if (resCode == (int)ResponseCode.kNIMResSuccess)
        {
            int leninof = NIMAudio.AudioAPI.GetPlayTime();
            Loom.QueueOnMainThread(()=> {
                if (play_timer_ != null)
                {
                    play_timer_.Start();
                }
            });
        }
        if (filepath == null)
        {
            filepath = string.Empty;
        }
        
    }


    /// <summary>
    /// 播放当前录音位置回调              
    /// </summary>
    /// <param name="p"></param>
    /// <returns></returns>
    [AOT.MonoPInvokeCallback(typeof(NIMAudio.StatusCallbackDelegate))]
    public void AudioPlayCurrentPositionCallback(int time)
    {
        Loom.QueueOnMainThread(()=> {
        });
    }

    /// <summary>
    /// 结束播放回调              
    /// </summary>
    /// <param name="p"></param>
    /// <returns></returns>
    [AOT.MonoPInvokeCallback(typeof(NIMAudio.PlayCallbackDelegate))]
    public void EndPlayCallback(int resCode, string filepath)
    {
        // Stops the playback timer whatever resCode reports, so a failed playback also stops it.
        Loom.QueueOnMainThread(()=> {
            if (play_timer_ != null)
            {
                play_timer_.Stop();
            }
        });
    }


    /// <summary>
    /// 开始录音
    /// </summary>
    /// <param name="p"></param>
    /// <returns></returns>
    public override void RecordStartRequest(string extFlag)
    {
		// The capture callbacks are registered before capture starts, and the StartCapture call
		// itself runs from a queued action.
		NIMAudio.AudioAPI.RegStartCaptureCb(StartCaptureCallback);
        NIMAudio.AudioAPI.RegGetCaptureTimeCb(AudioCaptureTimeCallback);
        Loom.QueueOnMainThread(()=> {
            bool result = NIMAudio.AudioAPI.StartCapture(0, 180, 0, string.Empty);
        });
    }
    /// <summary>
    /// 开始录音回调
    /// </summary>
    /// <param name="n"></param>
    [AOT.MonoPInvokeCallback(typeof(NIMAudio.StatusCallbackDelegate))]
    public void StartCaptureCallback(int rescode)
    {
        if (rescode == (int)ResponseCode.kNIMResSuccess)
        {
            Loom.QueueOnMainThread(()=> {
                if (capture_timer_ != null)
                {
                    capture_timer_.Start();
                }
            });
        }
    }

    /// <summary>
    /// AudioCaptureTimeCallback
    /// </summary>
    /// <param name="n"></param>
    [AOT.MonoPInvokeCallback(typeof(NIMAudio.StatusCallbackDelegate))]
    public void AudioCaptureTimeCallback(int time)
    {
        Loom.QueueOnMainThread(()=> {
        });

    }

    /// <summary>
    /// 停止录音
    /// </summary>
    /// <param name="p"></param>
    /// <returns></returns>
    public override void RecordStopRequest()
    {
        // The stop callback is registered just before StopCapture, so StopCaptureCallback receives
        // the result of this stop.
        NIMAudio.AudioAPI.RegStopCaptureCb(StopCaptureCallback);
        NIMAudio.AudioAPI.StopCapture();
    }

	public static event Action<string, NIMAudioAttachment> Event_VICE_COMPLETE;
    /// <summary>
    /// 停止录音以后回调，返回音频文件地址及一些详细参数
    /// </summary>
    /// <param name="rescode"></param>
    /// <param name="file_path"></param>
    /// <param name="file_ext"></param>
    /// <param name="file_size"></param>
    /// <param name="audio_duration"></param>
    [AOT.MonoPInvokeCallback(typeof(NIMAudio.StopCaptureCallbackDelegate))]
    public void StopCaptureCallback(int rescode, string file_path, string file_ext, int file_size, int audio_duration)
    {
        string desc = "StopCapture rescode:"+ rescode.ToString()+ "\nfile_path:" + file_path 
            + "\nfile_ext:" + file_ext + "\nfile_size:" + file_size.ToString() + "\naudio_duration:" + audio_duration.ToString();
        Loom.QueueOnMainThread(()=> {
            var attachment = new NIM.NIMAudioAttachment();
            attachment.FileExtension = file_ext;
            attachment.Size = file_size;
            attachment.Duration = audio_duration;

            if (capture_timer_ != null)
            {
                capture_timer_.Stop();
            }
            
            if(Event_VICE_COMPLETE != null)
            {
                Event_VICE_COMPLETE(file_path, attachment);
            }
        });
    }
    #endregion

    #region 发送消息
    public override void SendP2PTextMessage(int ImChatid, string sTestMsg)
    {
    }
    #endregion

    #region 获取系统消息
    /// <summary>
    /// 获取系统消息
    /// </summary>
    /// <param name="imChatid"></param>
    /// <param name="nickName"></param>
    /// <returns></returns>
    public override void GetQueryMessage()
    {
        // Differs from GetQuerySysMessageForSession only in passing 50 instead of 5 and in which
        // event receives the result.
        NIM.SysMessage.SysMsgAPI.QueryMessage(50, 0,HandleQueryMessageResult);
    }

	public static event Action<NIM.SysMessage.NIMSysMsgQueryResult> Event_SYS_MSG_QUERY_RESULT;
    [AOT.MonoPInvokeCallback(typeof(NIM.SysMessage.QuerySysMsgResult))]
    void HandleQueryMessageResult(NIM.SysMessage.NIMSysMsgQueryResult result)
    {
        Loom.QueueOnMainThread(()=> 
        {
            if (Event_SYS_MSG_QUERY_RESULT != null)
            {
                Event_SYS_MSG_QUERY_RESULT(result);
            }
        });
    }
    #endregion

    #region 左消息进来的时候获取系统信息
    /// <summary>
    /// 获取系统消息
    /// </summary>
    /// <param name="imChatid"></param>
    /// <param name="nickName"></param>
    /// <returns></returns>
    public override void GetQuerySysMessageForSession()
    {
        // Used for the session view; the result reaches Event_SYS_MSG_QUERY_RESULT_FOR_SESSION
        // instead of Event_SYS_MSG_QUERY_RESULT.
        NIM.SysMessage.SysMsgAPI.QueryMessage(5, 0, HandleQueryMessageResultForSession);
    }

	public static event Action<NIM.SysMessage.NIMSysMsgQueryResult> Event_SYS_MSG_QUERY_RESULT_FOR_SESSION;
    [AOT.MonoPInvokeCallback(typeof(NIM.SysMessage.QuerySysMsgResult))]
    void HandleQueryMessageResultForSession(NIM.SysMessage.NIMSysMsgQueryResult result)
    {
        Loom.QueueOnMainThread(()=> 
        {
            if(Event_SYS_MSG_QUERY_RESULT_FOR_SESSION != null)
            {
                Event_SYS_MSG_QUERY_RESULT_FOR_SESSION(result);
            }
        });
    }
    #endregion

    #region 是否同意
    /// <summary>
    /// 选择答复
    /// </summary>
    /// <param name="from"></param>
    /// <param name="sessionId"></param>
    /// <param name="resultId"></param>
    /// <param name="reply"></param>
    /// <returns></returns>
    public override void ReplyByInvite(string tid, string invitor, long result_id, bool reply)
    {
        // The team result comes back through OnTeamChangedNotification as Event_TEAM_MESSAGE.
        if (reply)
        {
            NIM.Team.TeamAPI.AcceptTeamInvitation(tid, invitor, OnTeamChangedNotification);
        }
        else
        {
            NIM.Team.TeamAPI.RejectTeamInvitation(tid, invitor, string.Empty, OnTeamChangedNotification);
        }
        // The status update is sent right after the accept or reject request, without waiting for
        // its result, so the message is marked even if that request later fails.
        SetMsgStatus(result_id, (int)(reply ? NIM.SysMessage.NIMSysMsgStatus.kNIMSysMsgStatusPass : NIM.SysMessage.NIMSysMsgStatus.kNIMSysMsgStatusDecline)); // 1 通过，已读； 2 拒绝
    }

    /// <summary>
    /// 群申请答复
    /// </summary>
    /// <param name="from"></param>
    /// <param name="sessionId"></param>
    /// <param name="resultId"></param>
    /// <param name="reply"></param>
    public override void ReplySystemMessage(string senderId, long result_id, bool reply)
    {
        if (reply)
        {
            // Acceptance goes through the game server rather than the IM SDK. int.Parse throws for
            // a non-numeric senderId, and then the SetMsgStatus call below is never reached.
            PlayerRequest.AnswerAddFriendRequest(GameManager.Instance.NetworkManager, int.Parse(senderId));
        }
        else
        {
            // Rejection goes through the IM SDK with an empty message and a callback that ignores
            // the result.
            NIM.Friend.FriendAPI.ProcessFriendRequest(senderId, NIMVerifyType.kNIMVerifyTypeReject, string.Empty,
                (int res, string ext, System.IntPtr data) => {
                });
        }
        SetMsgStatus(result_id, (int)(reply ? NIM.SysMessage.NIMSysMsgStatus.kNIMSysMsgStatusPass : NIM.SysMessage.NIMSysMsgStatus.kNIMSysMsgStatusDecline));
    }
    #endregion

    #region 设置好友顺序变化
    /// <summary>
    /// 设置状态
    /// </summary>
    /// <param name="result_id"></param>
    /// <param name="state"></param>
    /// <returns></returns>
    public override void SetMsgStatus(long result_id, int state)
    {
        // The int is cast straight to NIMSysMsgStatus, so callers must pass one of that enum's
        // values; ReplyByInvite and ReplySystemMessage pass Pass or Decline.
        NIM.SysMessage.SysMsgAPI.SetMsgStatus(result_id, (NIM.SysMessage.NIMSysMsgStatus)state, HandleSetMsgStatusResult);
    }

    [AOT.MonoPInvokeCallback(typeof(NIM.SysMessage.Delegate.OperateSysMsgExternDelegate))]
    void HandleSetMsgStatusResult(int res_code,
        long msg_id,
        int unread_count,
        [MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "NimUtility.Utf8StringMarshaler")] string json_extension,
        IntPtr user_data)
    {
        // The result and the unread count it carries are not forwarded to anyone.
        Loom.QueueOnMainThread(()=> 
        {
        });
    }
    #endregion

    #region 查询获取系统消息
    /// <summary>
    /// 获取系统消息
    /// </summary>
    /// <param name="imChatid"></param>
    /// <param name="nickName"></param>
    /// <returns></returns>
    public override void GetQueryUnreadCount()
    {
        // The count reaches Event_HANDLE_QUERY_UNREAD_COUNT; the response code is not forwarded.
        NIM.SysMessage.SysMsgAPI.QueryUnreadCount(HandleQueryUnreadCountResult);
    }

	public static event Action<int> Event_HANDLE_QUERY_UNREAD_COUNT;
    [AOT.MonoPInvokeCallback(typeof(NIM.SysMessage.CommomOperateResult))]
    void HandleQueryUnreadCountResult(NIM.ResponseCode response, int count)
    {
        Loom.QueueOnMainThread(()=> 
        {
            if(Event_HANDLE_QUERY_UNREAD_COUNT != null)
            {
                Event_HANDLE_QUERY_UNREAD_COUNT(count);
            }
        });
    }
    #endregion

    #region 获取好友
    /// <summary>
    /// 删除好友
    /// </summary>
    /// <param name="uid"></param>
    /// <param name="accid"></param>
    /// <returns></returns>
    public override void DeleteFriend(string accid)
    {
        NIM.Friend.FriendAPI.DeleteFriend(accid, OnDeleteFriendCompleted);
    }

    void OnDeleteFriendCompleted(int resCode, string jsonExtension, IntPtr userData)
    {
    }
    #endregion

    #region 获取群
    /// <summary>
    /// Results arrive through OnQueryMyTeamsInfoResult.
    /// </summary>
    public override void QueryAllMyTeams()
    {
        // 注意此接口不保证回调成功，返回值0才回调，数据为0表示没有群
        NIM.Team.TeamAPI.QueryMyValidTeamsInfo(OnQueryMyTeamsInfoResult);
    }

    public static event Action<List<NIMTeamInfo>> Event_GROUP_LIST_ANSWER; 
    [AOT.MonoPInvokeCallback(typeof(NIM.Team.QueryMyTeamsInfoResultDelegate))]
    void OnQueryMyTeamsInfoResult(NIMTeamInfo[] infoList)
    {
        // A null or empty result raises nothing and leaves totalTeamNum at its previous value.
        if (infoList != null && infoList.Length > 0)
        {
            Loom.QueueOnMainThread(()=> 
            {
                string ids = string.Format("total : {0} ", infoList.Length);
                ids += "ids : \n";
                List<NIMTeamInfo> teams = new List<NIMTeamInfo>();
                // teams receives every entry of infoList, so totalTeamNum ends up equal to
                // infoList.Length; for example, 3 returned teams set it to 3.
                teams.AddRange(infoList);
                foreach (var item in infoList)
                {
                    if (string.IsNullOrEmpty(item.TeamId))
                    {
                        continue;
                    }
                }
                totalTeamNum = teams.Count;

                if(Event_GROUP_LIST_ANSWER != null)
                {
                    Event_GROUP_LIST_ANSWER(teams);
                }
            });
        }
    }
    #endregion
    /// <summary>
    /// Static and shared by all instances; written only by OnQueryMyTeamsInfoResult.
    /// </summary>
    public static int totalTeamNum;

    #region 群成员
    public static event Action<List<NIMTeamMemberInfo>> Event_TEAM_MEMBER_LISTRESULT; 
    [AOT.MonoPInvokeCallback(typeof(NIM.Team.QueryTeamMembersInfoResultDelegate))]
    void OnQueryTeamMembersInfoResult(string tid, int memberCount, bool includeUserInfo, NIMTeamMemberInfo[] infoList)
    {
        if (infoList != null && infoList.Length > 0)
        {
            // The member list is stored in the game's DataPool on the SDK callback thread, before
            // the event is queued; an empty result leaves the previous list in place.
            List<NIMTeamMemberInfo> members = new List<NIMTeamMemberInfo>();
            members.AddRange(infoList);
            GameManager.Instance.DataPool.GroupMemberList = members;
            //设置群信息
            Loom.QueueOnMainThread(()=> {
                if(Event_TEAM_MEMBER_LISTRESULT != null)
                {
                    Event_TEAM_MEMBER_LISTRESULT(members);
                }
            });
        }
    }
    #endregion

    #region 创建群
    [AOT.MonoPInvokeCallback(typeof(NIM.Team.QueryMyTeamsResultDelegate))]
    void OnQueryMyTeamsResult(int count, string[] accountIdList)
    {
    }

    /// <summary>
    /// An empty or null name returns at once, so no team is created and no callback follows.
    /// </summary>
    public override void CreateGroupRequest(string name)
    {
        if (string.IsNullOrEmpty(name))
        {
            return;
        }
        // The team is created with no initial members; others join through Invite.
        string[] members = new string[] { };
        NIMTeamInfo info = new NIMTeamInfo
        {
            Name = string.IsNullOrEmpty(name) ? "unity team " : name,
            Announcement = (string.IsNullOrEmpty(name) ? "unity announcement" : name),
            Introduce = "unity intro",
            TeamType = NIMTeamType.kNIMTeamTypeAdvanced,
        };

        string post = "invite post script";
        // The creation result returns through OnTeamChangedNotification, like every other team
        // operation in this class.
        TeamAPI.CreateTeam(info, members, post, OnTeamChangedNotification);
    }

    public static event Action<NIMTeamEventData> Event_TEAM_MESSAGE;
    /// <summary>
    /// Shared sink for team creation, leave, invite, kick, invitation replies and pushed team
    /// events; each is re-raised as Event_TEAM_MESSAGE on a queued action.
    /// </summary>
    [AOT.MonoPInvokeCallback(typeof(NIM.Team.TeamChangedNotificationDelegate))]
    private void OnTeamChangedNotification(NIMTeamEventData data)
    {
        Loom.QueueOnMainThread(()=> {
            if(Event_TEAM_MESSAGE != null)
            {
                Event_TEAM_MESSAGE(data);
            }
        });
    }
    #endregion

    #region 群成员列表
    /// <summary>
    /// 根据群ID获取群成员列表
    /// </summary>
    /// <param name="teamID"></param>
    /// <returns></returns>
    public override void OnQueryTeamMemberListByTeamID(string teamID)
    {
        // An empty team id returns without a query; the result reaches DataPool and
        // Event_TEAM_MEMBER_LISTRESULT through OnQueryTeamMembersInfoResult.
        if (string.IsNullOrEmpty(teamID))
        {
            return;
        }
        NIM.Team.TeamAPI.QueryTeamMembersInfo(teamID, OnQueryTeamMembersInfoResult);
    }
    #endregion

    #region 退出群聊
    /// <summary>
    /// 退出聊天室
    /// </summary>
    /// <param name="imChatid">群id</param>
    /// <returns></returns>
    public override void MemberExitGroupRequest(string teamId)
    {
        if (string.IsNullOrEmpty(teamId))
        {
            return;
        }
        NIM.Team.TeamAPI.LeaveTeam(teamId, OnTeamChangedNotification);
    }
    #endregion

    /// <summary>
    /// 邀请进群
    /// </summary>
    public override void Invite(string groupid, string uid)
    {
        // Sends a single account as a one-element array with an empty post script; the arguments
        // are not checked for empty values.
        string[] uids = new string[1];
        uids[0] = uid;
        NIM.Team.TeamAPI.Invite(groupid, uids, string.Empty, OnTeamChangedNotification);
    }

    /// <summary>
    /// 踢出群
    /// </summary>
    /// <param name="groupid"></param>
    /// <param name="uid"></param>
    public override void KickTeamMember(string groupid, string uid)
    {
        // Returns without a request if either id is empty; otherwise it kicks that one account.
        if (string.IsNullOrEmpty(groupid) || string.IsNullOrEmpty(uid))
        {
            return;
        }
        NIM.Team.TeamAPI.KickMemberOutFromTeam(groupid, new string[] { uid }, OnTeamChangedNotification);
    }
    #region 获取群，获取群名片,搜索好友
    /// <summary>
    /// 获取好友信息或者成系统员信息
    /// 游戏中的私聊Id相当于用户零几屡不变的唯一账号，其他的都不是。
    /// </summary>
    /// <param name="accid"></param>
    /// <returns></returns>
    public override void GetFriendProfile(string accid)
    {
        // The profile callback receives the result but forwards nothing.
        NIM.Friend.FriendAPI.GetFriendProfile(accid, OnGetFriendProfileCompleted);
    }

    void OnGetFriendProfileCompleted(string accountId, NIM.Friend.NIMFriendProfile profile)
    {
    }

    /// <summary>
    /// 获取IM的所有会话列表
    /// </summary>
    /// <returns></returns>
    public override void GetAllSessions()
    {
        SessionAPI.QueryAllRecentSession(OnQueryRecentHandler);      
    }

    public static event Action<SesssionInfoList> Event_SESSIONLIST_SHOW;
    [AOT.MonoPInvokeCallback(typeof(NIM.Session.QueryRecentHandler))]
    void OnQueryRecentHandler(int totalUnreadCount, SesssionInfoList result)
    {
        // A null list raises nothing; totalUnreadCount is not passed on, only the list.
        if (result != null)
        {
            Loom.QueueOnMainThread(()=> {
                if (result != null)
                {
                    if (Event_SESSIONLIST_SHOW != null)
                    {
                        Event_SESSIONLIST_SHOW(result);
                    }
                }
            });
        }
    }
    #endregion

    /// <summary>
    /// 设置会话消除第一条红点
    /// </summary>
    /// <param name="id"></param>
    /// <param name="type"></param>
    public override void SetSessionZero(string id, int type)
    {
        // An empty id returns at once. type is cast directly to NIMSessionType, so it must be one
        // of that enum's numeric values.
        if (string.IsNullOrEmpty(id))
        {
            return;
        }
        // After the unread count is zeroed, OnSessionChangeHandler marks the session's stored
        // messages as read.
        SessionAPI.SetUnreadCountZero((NIMSessionType)type, id, OnSessionChangeHandler);          
    }

    [AOT.MonoPInvokeCallback(typeof(NIM.Session.SessionChangeHandler))]
    void OnSessionChangeHandler(int rescode, SessionInfo result, int totalUnreadCounts)
    {
        // A null result or an empty Id returns without marking anything. Otherwise the session's
        // messages are marked read through MarkMessagesStatusRead, whose result goes to the empty
        // OnOperateMsglogResult.
        if (result != null)
        {
            if (string.IsNullOrEmpty(result.Id))
            {
                return;
            }
            MessagelogAPI.MarkMessagesStatusRead(result.Id, result.SessionType, OnOperateMsglogResult);          
        }
        if (result == null || string.IsNullOrEmpty(result.Id))
        {
            return;
        }
        MessagelogAPI.MarkMessagesStatusRead(result.Id, result.SessionType, OnOperateMsglogResult);            
    } 

    [AOT.MonoPInvokeCallback(typeof(NIM.Messagelog.OperateMsglogResultDelegate))]
    void OnOperateMsglogResult(ResponseCode code, string uid, NIMSessionType sType)
    {
    }
}
