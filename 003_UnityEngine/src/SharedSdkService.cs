/*
 * Wraps the share SDK for authorisation, user-info lookups and sharing. Each public action first
 * checks that the target client app is installed, showing a message for WeChat or QQ if not. It
 * then acts at once when the platform is already authorised, or calls Authorize and acts from that
 * callback on success. The SDK sits in a static field, so each new service replaces it for all
 * instances, and the SDK's handler fields are overwritten on each call.
 */
using System;
using System.Collections;
using cn.sharesdk.unity3d;
using UnityEngine;

public class SharedSdkService
{
	public static string titleUrl = "http://www.game.example/";

	/// <summary>
	/// Evaluated once, when the class is first used.
	/// </summary>
	public static string shareIconUrl = Application.persistentDataPath + "/share_icon.png";

	private static ShareSDK _shareSdk;

	private static System.Random rnd = new System.Random();

	public ShareSDK ShareSdk
	{
		get
		{
			return _shareSdk;
		}
		set
		{
			_shareSdk = value;
		}
	}

	public SharedSdkService(ShareSDK shareSdk)
	{
		// A null SDK is stored as is, and later calls then throw on the first _shareSdk access.
		_shareSdk = shareSdk;
		Debug.Log("===>>>开始初始化shardsdk 服务" + (_shareSdk != null));
	}

	public void Authorize(PlatformType platformType, ShareSDK.EventHandler authHandler)
	{
		// Replaces any auth handler set by an earlier call.
		_shareSdk.authHandler = authHandler;
		_shareSdk.Authorize(platformType);
	}

	public void CancelAuthorize(PlatformType platformType)
	{
		// Skips the default value 0, which MobPlatform passes on logout when no login chose a
		// platform.
		if (platformType != 0)
		{
			_shareSdk.CancelAuthorize(platformType);
		}
	}

	private bool IsClientValid(PlatformType platformType)
	{
		if (!_shareSdk.IsClientValid(platformType))
		{
			// Other platforms return false with no message.
			if (platformType == PlatformType.WeChat)
			{
				MessageBox.MsgBox("您的手机没有安装微信客户端，请下载安装后重试。", false, null, 0f);
			}
			else if (platformType == PlatformType.QQ)
			{
				MessageBox.MsgBox("您的手机没有安装QQ客户端，请下载安装后重试。", false, null, 0f);
			}
			return false;
		}
		return true;
	}

	public void ShowSharedImg(string fileName, PlatformType platformType, ShareSDK.EventHandler sharedSdkEventHandler = null)
	{
		if (IsClientValid(platformType))
		{
			// A null handler clears any share handler set earlier.
			_shareSdk.shareHandler = sharedSdkEventHandler;
			ShareContent content = new ShareContent();
			content.SetImagePath(fileName);
			if (_shareSdk.IsAuthorized(platformType))
			{
				ShowSharedImg(platformType, content);
			}
			else
			{
				Authorize(platformType, delegate(int reqId, ResponseState state, PlatformType type, Hashtable result)
				{
					if (state == ResponseState.Success)
					{
						ShowSharedImg(platformType, content);
					}
					else if (state != ResponseState.Cancel && state == ResponseState.Fail)
					{
						ShowMessage();
					}
				});
			}
		}
	}

	public void SharedInfo(string title, string titileUrl, string url, string text, PlatformType platformType, ShareSDK.EventHandler sharedSdkEventHandler = null)
	{
		if (IsClientValid(platformType))
		{
			_shareSdk.shareHandler = sharedSdkEventHandler;
			ShareContent content = new ShareContent();
			// The titileUrl argument becomes the image URL, while url fills the title, link and
			// site URLs.
			content.SetImageUrl(titileUrl);
			content.SetTitle(title);
			content.SetText(text);
			content.SetTitleUrl(url);
			content.SetUrl(url);
			content.SetSiteUrl(url);
			if (_shareSdk.IsAuthorized(platformType))
			{
				ShowSharedContent(platformType, content);
			}
			else
			{
				Authorize(platformType, delegate(int reqId, ResponseState state, PlatformType type, Hashtable result)
				{
					Debug.logger.Log(result.ToString());
					if (state == ResponseState.Success)
					{
						ShowSharedContent(platformType, content);
					}
					else if (state != ResponseState.Cancel && state == ResponseState.Fail)
					{
						ShowMessage();
					}
				});
			}
		}
	}

	private void ShowSharedImg(PlatformType platformType, ShareContent content)
	{
		// Image shares use share type 2 and the text-and-link shares below use 4.
		content.SetShareType(2);
		_shareSdk.ShareContent(platformType, content);
	}

	private void ShowSharedContent(PlatformType platformType, ShareContent content)
	{
		content.SetShareType(4);
		_shareSdk.ShareContent(platformType, content);
	}

	public void GetUserInfo(PlatformType platformType, ShareSDK.EventHandler sharedSdkEventHandler, Action failedHandler)
	{
		if (IsClientValid(platformType))
		{
			if (_shareSdk.IsAuthorized(platformType))
			{
				// The handler is set before the request so the profile result reaches it.
				_shareSdk.showUserHandler = sharedSdkEventHandler;
				_shareSdk.GetUserInfo(platformType);
			}
			else
			{
				Authorize(platformType, delegate(int reqId, ResponseState state, PlatformType type, Hashtable result)
				{
					if (state == ResponseState.Success)
					{
						_shareSdk.showUserHandler = sharedSdkEventHandler;
						_shareSdk.GetUserInfo(platformType);
					}
					else if (state != ResponseState.Cancel)
					{
						if (state == ResponseState.Fail)
						{
							if (failedHandler != null)
							{
								failedHandler();
							}
							ShowMessage();
						}
					}
					else if (failedHandler != null)
					{
						failedHandler();
					}
				});
			}
		}
	}

	public void ShowPlatformList()
	{
	}

	public void ShowMessage()
	{
		MessageBox.MsgBox("请检查网络配置 ，尝试重启APP", false, null, 0f);
	}
}
