using System;

/// <summary>
/// The login, payment and share platform the game runs on (MobPlatform or TestPlatform), reached
/// through PlatformManager.Current.
/// </summary>
public interface IPlatform
{
    string UserInfo { get; }
    string UserID { get; }
    bool IsLogin { get; }
    string Token { get; }
    string ChannelID { get; }
    bool IsReAuthenticating { get; }
    IIMChatSDKService IMChatSDK { get; }
    IRealTimeVoice RealTimeVoice { get; }

    void Init(Action<bool> callback);
    void Login(Action<bool> callback);
    void Login(int platType, Action<bool> callback);
    void Logout(Action<bool> callback);
    void Exit();
    void Pay(int amount, string desc, string callbackExt, string callbackUrl);
    void GameServerValidation();
    void ShareCaptrueShot();
    void ShowPlatformList();
    void SharedWeChatMomentsInfo(string title, string titleUrl, string url);
    void SharedWeChatInfo(string title, string text, string titleUrl, string url);
}
