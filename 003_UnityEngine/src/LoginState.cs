/*
 * Runs the login phase as a State. Entering loads the Login scene, starts platform authentication
 * and subscribes to login and server-nomination answers. Connection goes through two servers.
 * ConnectLoginServer connects to the login server from GameConfig, and a successful login answer
 * requests a server nomination. OnConnectWorldServer then drops that connection and connects to
 * the nominated world server, after which a game login request is sent and a PingEcho object is
 * created. Handlers on the shared NetworkManager are removed before being added so repeated calls
 * never stack duplicates, and reconnectCnt limits retries of a failed world-server connection.
 */
using System;
using System.Collections;
using Network;
using Network.Message;
using UnityEngine;
using UnityEngine.SceneManagement;

public class LoginState : State
{
	private bool isInit = false;
    /// <summary>
    /// OnServerConnectFailed shows a prompt instead of reconnecting once reconnectCnt exceeds this
    /// value.
    /// </summary>
    private int maxReconnect = 3;
    private int reconnectCnt = 0;
	public override void Enter (FiniteStateMachine stateMachine)
	{
        // Drops every listener left on the network manager by the previous state, plus any ping
        // object from an earlier session, before login starts.
        GameManager.Instance.NetworkManager.ClearAllListener();
        if (GameObject.Find("PingEcho") != null) DestroyImmediate(GameObject.Find("PingEcho"));
        Screen.orientation = ScreenOrientation.Portrait;

        GUIManager.Instance.orientationScreen(true);

        if(isInit)
        {
            SceneManager.LoadScene("Empty");
        }
		SceneManager.LoadScene ("Login");
        SystemTipsUI.Close();

		ReAuthenticate ();

		// Subscribed on each Enter and removed in Exit, so the handlers are attached once per
		// visit.
		LoginHandler.Event_login_answer += OnLoginAnswer;
        LoginHandler.Event_servernominate_answer += OnConnectWorldServer;
	}

	public override void Exit (FiniteStateMachine stateMachine)
	{
        LoginHandler.Event_login_answer -= OnLoginAnswer;
         LoginHandler.Event_servernominate_answer -= OnConnectWorldServer;
	}

	public void ReAuthenticate ()
	{
		// Prevents a second authentication from starting while one is in progress.
		if (PlatformManager.Current.IsReAuthenticating) {
			Debug.Log ("Platform Is In Authencitating......");
			return;
		}

		// Test and pending platforms use the in-game LoginUI and call platform Login directly;
		// every other platform shows PlatformLoginUI instead.
		if (PlatformManager.PlatformName == "TestPlatform" || PlatformManager.PlatformName == "IsPendingPlatform") {
			GUIManager.Instance.LoadUI<LoginUI> ("LoginUI", null, false);
			PlatformManager.Current.Login (OnPlatformAuthenticate);
			return;
		}
		GUIManager.Instance.LoadUI<PlatformLoginUI> ("PlatformLoginUI", null,false);
	}

	private void OnPlatformAuthenticate(bool result)
	{
		if(!result)
			return;
	}

	public void TryLoginRegionServer ()
	{
		// Acts on the state held by GameManager rather than on this instance; if that state is not
		// a LoginState, state is null.
		LoginState state = GameManager.Instance.currentState as LoginState;
		
		if (PlatformManager.Current.IsLogin) {
			state.ConnectLoginServer ();
			return;
		}
		state.ReAuthenticate ();
		return;
	}

	public void ConnectLoginServer ()
	{
        GameManager.Instance.NetworkManager.ClearAllListener();
		GameManager.Instance.NetworkManager.Disconnect ();
        // Removing before adding leaves exactly one subscription even when this method is called
        // repeatedly.
        GameManager.Instance.NetworkManager.ErrorOccurred -= OnRegionServerError;
        GameManager.Instance.NetworkManager.ErrorOccurred += OnRegionServerError;

		LoadingIndicator.ShowWithText (L10N.Localize ("正在登录..."));

		GameManager.Instance.NetworkManager.ConnectFailed -= OnRegionServerConnectedFailed;
		GameManager.Instance.NetworkManager.Connected -= OnRegionServerConnected;

        GameManager.Instance.NetworkManager.ConnectFailed += OnRegionServerConnectedFailed;
        GameManager.Instance.NetworkManager.Connected += OnRegionServerConnected;

        Debug.Log(string.Format(
            "logon server[{0}:{1}] conecting....", 
            GameConfig.loginServerInfo.IP,
            GameConfig.loginServerInfo.Port));
		GameManager.Instance.NetworkManager.Connect (
			GameConfig.loginServerInfo.IP, GameConfig.loginServerInfo.Port);
	}

	void OnRegionServerError ()
	{
        MessageBox.Prompt(L10N.Localize("服务器连接失败，请重试"), 2f);
        LoadingIndicator.Hide(true);
	}
	
    IEnumerator HideLoadingDelay(float time) {
        yield return new WaitForSeconds(time);
        LoadingIndicator.Hide(true);
    }

	void OnRegionServerConnectedFailed()
	{
        LoadingIndicator.Hide (true);
        MessageBox.Prompt(L10N.Localize("连接登录服错误"), 2f);
	}

	void OnRegionServerConnected()
	{
        // The login-server handlers are detached once connected, so they do not fire for later
        // connections on the same manager.
        GameManager.Instance.NetworkManager.ErrorOccurred -= OnRegionServerError;
        GameManager.Instance.NetworkManager.ConnectFailed -= OnRegionServerConnectedFailed;
        GameManager.Instance.NetworkManager.Connected -= OnRegionServerConnected;
		LoadingIndicator.Hide (true);
	}

	private void OnLoginAnswer(bool result)
	{
        if (result)
        {
            // A successful login moves on by requesting a server nomination, whose answer arrives
            // in OnConnectWorldServer.
            LoginRequests.DoServerNominateRequset(GameManager.Instance.NetworkManager);
            
        }
        else
        {
            PlatformManager.Current.Logout(null);
            if (PlatformManager.PlatformName == "TestPlatform")
            {
                GUIManager.Instance.LoadUI<ServerListUI>("ServerListUI");
            }
        }
	}

    public void OnConnectWorldServer(string serverIp,int serverPort)
    {
        // The login-server connection is closed and its listeners cleared before the nominated
        // world server is dialled.
        GameManager.Instance.NetworkManager.ClearAllListener();
        GameManager.Instance.NetworkManager.Disconnect();
        // ErrorOccurred and ConnectFailed share OnServerConnectFailed, so both go through the same
        // reconnect counting.
        GameManager.Instance.NetworkManager.ErrorOccurred -= OnServerConnectFailed;
        GameManager.Instance.NetworkManager.ErrorOccurred += OnServerConnectFailed;

        GameManager.Instance.NetworkManager.Connected -= OnServerConnected;
        GameManager.Instance.NetworkManager.Connected += OnServerConnected;

        GameManager.Instance.NetworkManager.Disconnected -= OnServerDisconnected;
        GameManager.Instance.NetworkManager.Disconnected += OnServerDisconnected;

        GameManager.Instance.NetworkManager.ConnectFailed -= OnServerConnectFailed;
        GameManager.Instance.NetworkManager.ConnectFailed += OnServerConnectFailed;

        Debug.Log(string.Format(
            "WorldServer[{0}:{1}] conecting....",
				serverIp,
				serverPort));
		GameManager.Instance.NetworkManager.Connect (
			serverIp,serverPort);
    }
    public void OnServerConnected()
    {
        if (GameObject.Find("PingEcho") != null) DestroyImmediate(GameObject.Find("PingEcho"));
        reconnectCnt = 0;
        LoadingIndicator.Hide(true);
        Debug.Log("服务器连接成功");
        // Connected is detached here and re-attached before every Reconnect, so each successful
        // connection sends one game login request.
        GameManager.Instance.NetworkManager.Connected -= OnServerConnected;
        Debug.Log("请求进入游戏世界");
        GameRequest.DoGameLoginRequest(GameManager.Instance.NetworkManager);

        // A new PingEcho object carrying PingEchoManager is created for each connection; the old
        // one was destroyed above.
        new GameObject("PingEcho").GetOrAdd<PingEchoManager>();
    }
    private void OnServerConnectFailed()
    {
        if (GameObject.Find("PingEcho") != null) DestroyImmediate(GameObject.Find("PingEcho"));
        // Trace with maxReconnect 3: failures at counts 0 to 3 each reconnect and raise the count,
        // ending at 4; the next failure shows the prompt, whose answer loads the Empty scene and
        // then exits through the platform.
        if (reconnectCnt > maxReconnect)
        {
            Debug.Log("RoomState.OnServerConnectFailed");
            MessageBox.MsgBox4(L10N.Localize("网络断开，请重新连接？"),true,delegate(bool ok){StreamingSceneManager.LoadingScene("Empty",null,(s)=>{
                    PlatformManager.Current.Exit();
                });
            });
            return;
        }

        LoadingIndicator.Show();
        reconnectCnt++;
        Debug.Log("服务连接失败");
        GameManager.Instance.NetworkManager.Connected -= OnServerConnected;
        GameManager.Instance.NetworkManager.Connected += OnServerConnected;
        GameManager.Instance.NetworkManager.Reconnect();
    }
    void OnServerDisconnected()
    {
        try
        {
            // A voice-room error is only logged, so the reconnect below still runs.
            VoiceManager.Instance.GetVoice.QuitRoom();
        } catch(Exception e)
        {
            Debug.LogException(e);
        }

        if (GameObject.Find("PingEcho") != null) DestroyImmediate(GameObject.Find("PingEcho"));

        // Disconnects add to the same counter that OnServerConnectFailed compares with
        // maxReconnect, then reconnect straight away.
        reconnectCnt++;
        Debug.Log("服务重连");
        LoadingIndicator.Show();
        GameManager.Instance.NetworkManager.Connected -= OnServerConnected;
        GameManager.Instance.NetworkManager.Connected += OnServerConnected;
        GameManager.Instance.NetworkManager.Reconnect();
    }
}
