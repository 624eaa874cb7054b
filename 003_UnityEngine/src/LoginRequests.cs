/*
 * Extension methods on NetworkManager for the login server. The login request is dropped without
 * any notice when ssoType is null or empty, and the server nominate request carries no fields.
 */
using Network.Message;

public static class LoginRequests
{
    public static void DoLoginRequest(this NetworkManager networkManager, string loginKey, string ssoType)
    {
        LoginRequest loginRequest = new LoginRequest();
		loginRequest.ssoType = ssoType;
		loginRequest.user = loginKey;
        if (!string.IsNullOrEmpty(loginRequest.ssoType))
            networkManager.Send(CommandID.LOGIN_REQUEST, loginRequest);
    }

    public static void DoServerNominateRequset(this NetworkManager networkManager)//服务器地址选择
    {
        networkManager.Send(CommandID.SERVER_NOMINATE_REQUEST, new ServerNominateRequest());
    }

}
