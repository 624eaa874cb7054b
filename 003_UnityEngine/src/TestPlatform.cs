/*
 * Implements the platform interface with no external login. Init starts the chat service with app
 * id 0, and Login just marks the user logged in. GameServerValidation logs in to the game server
 * with the data pool's username, then fills UserID and UserInfo from that username. Logout clears
 * data and listeners, disconnects, and switches straight to the login state without a scene load.
 */
using System;

public class TestPlatform : IPlatform
{
	private WYYIMChatSDKService imchat;

	private bool _isLogin;

	private bool _isReAuthenticating;

	private string _userInfo = string.Empty;

	private string _userID = string.Empty;

	private string _token = string.Empty;

	private string _channelID = "test";

	public string UserInfo => _userInfo;

	public string UserID => _userID;

	public bool IsLogin => _isLogin;

	public string Token => _token;

	public string ChannelID => _channelID;

	public bool IsReAuthenticating => _isReAuthenticating;

	IIMChatSDKService IPlatform.IMChatSDK => imchat;

	/// <summary>
	/// Returns a new voice object on every read, so no state is kept between reads.
	/// </summary>
	public IRealTimeVoice RealTimeVoice => new TestRealTimeVoice();

	public void Init(Action<bool> callback)
	{
		imchat = new WYYIMChatSDKService();
		imchat.InitSDK(0u);
		// callback must not be null here, since it is invoked without a check.
		callback(obj: true);
	}

	public void Login(Action<bool> callback)
	{
		// The callback is not invoked.
		_isReAuthenticating = false;
		_isLogin = true;
	}

	public void Logout(Action<bool> callback)
	{
		GameManager.Instance.DataPool.clear();
		GameManager.Instance.NetworkManager.ClearAllListener();
		GameManager.Instance.NetworkManager.Disconnect();
		GameManager.Instance.ChangeTo<LoginState>();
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
		string loginParams = "username=" + GameManager.Instance.DataPool.Username;
		LoginRequests.DoLoginRequest(GameManager.Instance.NetworkManager, loginParams, PlatformManager.Current.ChannelID);
		_userID = GameManager.Instance.DataPool.Username;
		// Example: username bob gives username=bob&sex=1.
		_userInfo = "username=" + GameManager.Instance.DataPool.Username + "&sex=" + 1;
	}

	public void Login(int platType, Action<bool> callback)
	{
	}

	public void ShareCaptrueShot()
	{
	}

	public void ShowPlatformList()
	{
	}

	public void SharedWeChatMomentsInfo(string title, string titleUrl, string url)
	{
	}

	public void SharedWeChatInfo(string title, string text, string titleUrl, string url)
	{
	}
}
