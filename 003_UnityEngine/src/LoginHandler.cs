/*
 * Handles the login handshake. A welcome notification starts validation with the game server. The
 * login answer stores the session id and reports success to subscribers. The nominate answer
 * passes the chosen server's IP and port to subscribers.
 */
using Network.Message;
using System;
using UnityEngine;

[NetworkHandlerClass]
public class LoginHandler
{
    #region 公用

    [GameNetworkHandler(CommandID.WELCOME_NOTIFY)]
    public void OnWelcome(WelcomeNotify msg)
    {
        //发送登陆
        PlatformManager.Current.GameServerValidation();
    }
    #endregion

    #region login


    public static event Action<bool> Event_login_answer;

    //登陆
    [GameNetworkHandler(CommandID.LOGIN_ANSWER)]
    public void OnLoginAnswer(LoginAnswer msg)
    {
        // The session is stored before the event fires and whatever the state, so listeners can
        // already read it; success is reported as state equal to 0.
        GameManager.Instance.DataPool.Session = msg.sessionId;

        if (Event_login_answer != null)
            Event_login_answer(msg.state == 0);

       
    }

    #endregion


    #region NOMINATE


    public static event Action<string, int> Event_servernominate_answer;

    [GameNetworkHandler(CommandID.SERVER_NOMINATE_ANSWER)]
    public void OnServerNominateAnswer(ServerNominateAnswer msg)
    {
        if (Event_servernominate_answer!=null)
            Event_servernominate_answer(msg.server.serverIp, msg.server.serverport);
    }
 

    #endregion
    
}
