/*
 * Implements the platform interface on top of the share SDK service. Init builds the share
 * service, chat service and voice object, and Login(int, ...) asks the share SDK for the user's
 * profile on the chosen platform. The two result handlers fill the user fields and report the
 * outcome to LoginHandler, and GameServerValidation then sends the stored union id and platform
 * tag to the game server. Logout cancels the authorisation, clears data and network listeners,
 * loads an empty scene before switching to the login state, and deletes a cache folder on a pool
 * thread. The platform type chosen at login is kept for logout and screenshot sharing.
 */
using System;
using System.Collections;
using System.IO;
using System.Threading;
using cn.sharesdk.unity3d;
using UnityEngine;

public class MobPlatform : IPlatform
{
	private WYYIMChatSDKService imchat;

	private SharedSdkService _sdkService;

	private IRealTimeVoice _realTimeVoice;

	private bool _isLogin;

	private string _pts;

	private bool _isReAuthenticating;

	private uint AppId;

	private string _userInfo = string.Empty;

	private string _userID = string.Empty;

	private string _token = string.Empty;

	private string _channelID = "mob";

	public Action<bool> LoginHandler;

	private PlatformType _platType;

	public IRealTimeVoice RealTimeVoice => _realTimeVoice;

	/// <summary>
	/// Builds the service lazily through Init on first use, which also recreates the chat and voice
	/// objects; if the manager holds no share SDK, Init leaves the field null and this returns
	/// null.
	/// </summary>
	private SharedSdkService sdkService
	{
		get
		{
			if (_sdkService == null)
			{
				Init(null);
			}
			return _sdkService;
		}
	}

	public string UserInfo => _userInfo;

	public string UserID => _userID;

	public bool IsLogin => _isLogin;

	public string Token => _token;

	public string ChannelID => _channelID;

	public string Pts => _pts;

	public bool IsReAuthenticating => _isReAuthenticating;

	IIMChatSDKService IPlatform.IMChatSDK => imchat;

	public void Init(Action<bool> callback)
	{
		ShareSDK shareSdk = SDKPlatformManager.Instance.ShareSdk;
		// The share service is created only when the manager holds a share SDK instance.
		if (shareSdk != null)
		{
			_sdkService = new SharedSdkService(shareSdk);
		}
		imchat = new WYYIMChatSDKService();
		imchat.InitSDK(AppId);
		_realTimeVoice = new TestRealTimeVoice();
		_realTimeVoice.Init(AppId, null);
		if (callback != null)
		{
			callback(obj: true);
		}
	}

	public void Login(Action<bool> callback)
	{
	}

	public void Login(int platType, Action<bool> callback)
	{
		Debug.Log(" sdkService.GetUserInfo ......");
		// The int must match a PlatformType value; it is stored for Logout and ShareCaptrueShot.
		_platType = (PlatformType)platType;
		// Stays true until one of the two handlers below clears it.
		_isReAuthenticating = true;
		LoginHandler = callback;
		sdkService.GetUserInfo(_platType, GetWxUserInfoResultHandler, GetWxUserInfoRequestFailedHandler);
	}

	public void Logout(Action<bool> callback)
	{
		_isLogin = false;
		// Uses the platform type from the last Login; if none was set it is still the default 0,
		// which CancelAuthorize skips.
		sdkService.CancelAuthorize(_platType);
		GameManager.Instance.DataPool.clear();
		GameManager.Instance.NetworkManager.ClearAllListener();
		GameManager.Instance.NetworkManager.Disconnect();
		// The switch to the login state waits until the empty scene has finished loading.
		StreamingSceneManager.LoadingScene("Empty", null, delegate
		{
			GameManager.Instance.ChangeTo<LoginState>();
		});
		// Deleting the cached directory runs on a pool thread, off the main thread.
		ThreadPool.QueueUserWorkItem(delegate
		{
			UIHelper.deleteDirs(new DirectoryInfo(UIHelper.path));
		});
	}

	public void Exit()
	{
		Logout(null);
	}

	public void Pay(int amount, string desc, string callbackExt, string callbackUrl)
	{
	}

	public void GameServerValidation()
	{
		// Example: union id abc with tag wechat gives unionid=abc&pts=wechat.
		string loginParams = "unionid=" + UserID + "&pts=" + Pts;
		Debug.Log(" GameServerValidation ......" + loginParams);
		LoginRequests.DoLoginRequest(GameManager.Instance.NetworkManager, loginParams, PlatformManager.Current.ChannelID);
	}

	public void ShareCaptrueShot()
	{
		Debug.Log(" ShareCaptrueShot ......");
		GameObject captrueShotObj = new GameObject("captrueShot");
		CaptureShot captureShot = captrueShotObj.AddComponent<CaptureShot>();
		// The capture object is destroyed inside the callback, after the share request has been
		// made.
		captureShot.shot(delegate(string filePath)
		{
			sdkService.ShowSharedImg(filePath, _platType);
			UnityEngine.Object.Destroy(captrueShotObj);
		});
	}

	private void GetWxUserInfoResultHandler(int reqId, ResponseState state, PlatformType type, Hashtable result)
	{
		LoadingIndicator.Hide(false);
		_isReAuthenticating = false;
		// Reset first so that any state other than Success reports false.
		_isLogin = false;
		Debug.Log(" GetWxUserInfoResultHandler ......" + result.toJson());
		if (state == ResponseState.Success)
		{
			// For any other platform type a successful result still sets IsLogin but leaves the
			// user fields and Pts unchanged.
			if (type == PlatformType.WeChat)
			{
				_pts = "wechat";
				string nickname = result["nickname"].ToString();
				string headImgUrl = result["headimgurl"].ToString();
				string openId = result["openid"].ToString();
				string unionId = result["unionid"].ToString();
				// A missing key yields null and ToString throws, and a non-numeric sex makes
				// int.Parse throw; either way LoginHandler is not called.
				int sex = int.Parse(result["sex"].ToString());
				string city = result["city"].ToString();
				string province = result["province"].ToString();
				string deviceModel = SystemInfo.deviceModel;
				_userInfo = "nickname=" + nickname + "&headimgurl=" + headImgUrl + "&openid=" + openId + "&unionid=" + unionId + "&sex=" + sex + "&city=" + city + "&province=" + province + "&platType=" + _pts + "&phoneInfo=" + deviceModel;
				// The union id, not the open id, becomes UserID and later feeds
				// GameServerValidation.
				_userID = unionId;
			}
			_isLogin = true;
		}
		if (this.LoginHandler != null)
		{
			this.LoginHandler(_isLogin);
		}
	}

	/// <summary>
	/// LoginHandler is called with false on this path.
	/// </summary>
	private void GetWxUserInfoRequestFailedHandler()
	{
		LoadingIndicator.Hide(false);
		_isReAuthenticating = false;
		_isLogin = false;
		Debug.Log(" GetWxUserInfoRequestFailedHandler ......");
		if (this.LoginHandler != null)
		{
			this.LoginHandler(_isLogin);
		}
	}

	public void ShowPlatformList()
	{
		sdkService.ShowPlatformList();
	}

	public void SharedWeChatMomentsInfo(string title, string titleUrl, string url)
	{
		// Sends an empty text; as in SharedWeChatInfo, the titleUrl argument becomes the image URL
		// inside SharedInfo.
		sdkService.SharedInfo(title, titleUrl, url, string.Empty, PlatformType.WeChatMoments);
	}

	public void SharedWeChatInfo(string title, string text, string titleUrl, string url)
	{
		sdkService.SharedInfo(title, titleUrl, url, text, PlatformType.WeChat);
	}
}
