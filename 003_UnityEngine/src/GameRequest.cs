/*
 * Extension methods on NetworkManager that build game-server request messages and hand them to
 * Send. The login request takes its fields from shared singletons (the data pool's session and the
 * current platform's user info and channel id), not from arguments. Login and role creation also
 * pass an answer id to Send; the ping echo passes none.
 */
using Network.Message;

public static class GameRequest
{
    public static void DoGameLoginRequest(this NetworkManager networkManager)
    {
        GameLoginRequest gameLoginRequest = new GameLoginRequest();
        gameLoginRequest.sessionId = GameManager.Instance.DataPool.Session;
        gameLoginRequest.param = PlatformManager.Current.UserInfo;
        gameLoginRequest.ssoType = PlatformManager.Current.ChannelID;
        networkManager.Send(CommandID.GAME_LOGIN_REQUEST, gameLoginRequest, CommandID.GAME_LOGIN_ANSWER);

    }

    public static void DoCreateRoleRequest(this NetworkManager networkManager, string userInfo, string ssoType)
    {
        CreateRoleRequest createRoleRequest = new CreateRoleRequest();
		createRoleRequest.userInfo = userInfo;
        createRoleRequest.ssoType = ssoType;
        networkManager.Send(CommandID.CREATE_ROLE_REQUEST, createRoleRequest, CommandID.CREATE_ROLE_ANSWER);
    }

    public static void DoGamePingEcho(this NetworkManager networkManager,int timeMs)
    {
        GamePingEcho ping = new GamePingEcho();
        ping.timestamp = timeMs;
        networkManager.Send(CommandID.GAME_PING_ECHO, ping);
    }
}
