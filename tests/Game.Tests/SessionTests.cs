/*
 * Drives the client through start-up and the hall session by stepping EngineHost and clicking UI
 * paths. The test server answers on its own thread and is configured through Settings before the
 * step that Settings affects. Shows scans every window's texts, TextOf reads one Text by path, and
 * Me picks the single non-bot player, the account the client signed in as. Push posts a message
 * onto the server's thread so it reaches the client as a notice. Tests end on a window or prompt
 * appearing, or on state read back from GameConfig, the data pool, PlayerPrefs or the server.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Network.Message;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>
/// The start and the session: start-up, version check, both sign-ins, the server handshake, the hall,
/// reconnecting, the heartbeat, log-out, and the server's notices, run as the user runs them against the stand-in.
/// </summary>
public class SessionTests
{
    /// <summary>
    /// Path of the platform sign-in button. Its appearance marks start-up reaching the login screen
    /// outside pending mode.
    /// </summary>
    const string PlatformLogin = "PlatformLoginUI/OKButton";

    static bool Shows(string text)
    {
        // Substring match across all windows, so a prompt still counts when its text holds more
        // than the expected words.
        return EngineHost.Windows().Any(w => w.Texts.Any(t => t.Value.Contains(text)));
    }

    static string TextOf(string path)
    {
        // The null-conditional turns an absent object into null, so RunUntil conditions that
        // compare this text stay false until the object appears.
        return EngineHost.Find(path)?.GetComponent<Text>().text;
    }

    static GameServer.Player Me(GameClient game)
    {
        // Single fails the test if the server holds no human player or more than one.
        return game.Server.Players.Single(p => !p.Bot);
    }

    static void Push(GameClient game, Enum id, object message)
    {
        GameServer.Player me = Me(game);
        // Send runs on the server thread through Post. The player is looked up beforehand, on the
        // test thread.
        GameServer.Program.Post(() => me.Send(id, message));
    }

    /// <summary>Presses the platform sign-in button, as LoginToHall does, without waiting for the hall.</summary>
    static void SignIn(GameClient game)
    {
        Assert.True(game.RunUntil(() => EngineHost.Find(PlatformLogin) != null));
        // One frame lets the button add its listener before the click, because a newly shown
        // window wires its buttons on the next frame.
        EngineHost.StepFrames(1);
        game.Click(PlatformLogin);
    }

    [Theory]
    [InlineData(false, "正式服")]
    [InlineData(true, "审核服")]
    public void StartUpLaysTheRemoteConfigOverTheLocalOne(bool pending, string server)
    {
        using GameClient game = GameClient.Start(pending: pending);
        // Pending mode shows the user-name login instead of the platform one, so the button waited
        // for depends on the parameter.
        Assert.True(game.RunUntil(() => EngineHost.Find(pending ? "LoginUI/OKButton" : PlatformLogin) != null));
        // The local file names "本地服务器"; the version entry names the release line, the pending entry the review line.
        Assert.Equal(server, GameConfig.loginServerInfo.Name);
        Assert.Equal(pending, GameConfig.IsPending);
    }

    [Fact]
    public void MissingConfigFileOffersOnlyToQuit()
    {
        string realRoot = EngineHost.RepoRoot;
        // A fresh temp root whose StreamingAssets is empty, so the config file is absent.
        // Resources is linked to the real tree so that UI prefabs still load.
        string root = Path.Combine(Path.GetTempPath(), "GameTests", Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(Path.Combine(root, "003_UnityEngine", "StreamingAssets"));
        Directory.CreateSymbolicLink(Path.Combine(root, "003_UnityEngine", "Resources"), Path.Combine(realRoot, "003_UnityEngine", "Resources"));
        // Reset runs before RepoRoot changes and again after it is restored in finally, so no
        // scene crosses from one root to the other.
        EngineHost.Reset();
        EngineHost.RepoRoot = root;
        try
        {
            // Only the Launcher is created here, not GameClient.Start, so start-up runs against
            // the broken root.
            new GameObject("Launcher").AddComponent<Launcher>();
            Assert.True(EngineHost.RunUntil(() => Shows("内部资源解析出错，请尝试重新安装."), 5));
            // OK is the only way out of the error, and clicking it must ask the engine to quit.
            Assert.True(EngineHost.Click("OkButton"));
            Assert.True(EngineHost.QuitRequested);
        }
        finally
        {
            EngineHost.RepoRoot = realRoot;
            EngineHost.Reset();
            Directory.Delete(root, true);
        }
    }

    [Fact]
    public void NewerVersionOffersTheUpdateAndSkipGoesOnToLogin()
    {
        using GameClient game = GameClient.Start();
        // The server version is set before the client's check runs. 2.0.9 offers an optional
        // update with Skip; ForcedUpdateHidesSkip uses 2.1.0 for a forced one.
        game.Server.Settings.Version = "2.0.9";
        Assert.True(game.RunUntil(() => EngineHost.Find("UpdateVersion/Panel/SkipButton") != null));
        EngineHost.StepFrames(1);
        game.Click("UpdateVersion/Panel/SkipButton");
        Assert.True(game.RunUntil(() => EngineHost.Find(PlatformLogin) != null));
    }

    [Fact]
    public void ForcedUpdateHidesSkip()
    {
        using GameClient game = GameClient.Start();
        game.Server.Settings.Version = "2.1.0";
        Assert.True(game.RunUntil(() => EngineHost.Find("UpdateVersion/Panel/UpdateButton") != null));
        // With no skip button, the forced update leaves no way past it.
        Assert.Null(EngineHost.Find("UpdateVersion/Panel/SkipButton"));
    }

    [Fact]
    public void PlatformSignInLogsInAsThePlatformAccount()
    {
        using GameClient game = GameClient.Start();
        game.LoginToHall("alice");
        // The server account is the platform's union id behind a prefix, while the display name
        // stays the plain name.
        Assert.Equal("unionid_alice", Me(game).Account);
        Assert.Equal("alice", Me(game).Name);
    }

    [Fact]
    public void UserNameSignInInPendingModeIgnoresAnEmptyName()
    {
        using GameClient game = GameClient.Start(pending: true);
        Assert.True(game.RunUntil(() => EngineHost.Find("LoginUI/OKButton") != null));
        EngineHost.StepFrames(1);
        game.Click("LoginUI/OKButton");
        // Expected to time out: within one unit of waiting, no player reaches the server, so the
        // empty name was never sent.
        Assert.False(game.RunUntil(() => game.Server.Players.Any(), 1));

        game.LoginToHall("bob");
        Assert.NotNull(EngineHost.Find("MainPanelUI"));
        Assert.Equal("bob", Me(game).Account);
        // The name that signed in is stored under LastUserName.
        Assert.Equal("bob", PlayerPrefs.GetString("LastUserName"));
    }

    [Fact]
    public void HandshakeCreatesTheRoleOnTheWorldServerAndLogsIntoIm()
    {
        using GameClient game = GameClient.Start();
        game.LoginToHall("alice");
        GameServer.Player me = Me(game);
        // Conn.World shows that the handshake carried the connection on to the world server.
        Assert.True(me.Conn.World);
        Assert.False(string.IsNullOrEmpty(GameManager.Instance.DataPool.Session));
        Assert.Equal(me.Uid, GameManager.Instance.DataPool.localPlayerInfo.uid);
        // The role's uid, as a string, must be a user key in the chat store, which shows the
        // client also signed in to chat.
        Assert.True(NIM.LocalStore.Load().Users.ContainsKey(me.Uid.ToString()));
    }

    [Fact]
    public void HallShowsTheNameAndBalancesOfTheServersAnswer()
    {
        using GameClient game = GameClient.Start();
        game.LoginToHall("alice");
        GameServer.Player me = Me(game);
        Assert.Equal(me.Name, TextOf("MainPageGroupUI/NameText"));
        Assert.Equal("ID:" + me.Uid, TextOf("MainPageGroupUI/IDText"));
        Assert.Equal(me.Money.ToString(), TextOf("MainPageGroupUI/MoneyText"));
        // Money is shown as a plain integer, while gold goes through GetgoldShowStr.
        Assert.Equal(StringManager.Instance.GetgoldShowStr(me.Gold), TextOf("MainPageGroupUI/GoldText"));
    }

    [Fact]
    public void StoppedServerEndsInTheReconnectPromptAndBackToLogin()
    {
        using GameClient game = GameClient.Start();
        game.LoginToHall("alice");
        // Stopping the server program drops the link. The client must notice, and OK returns to
        // platform login rather than reconnecting in place.
        GameServer.Program.Stop();
        Assert.True(game.RunUntil(() => Shows("网络断开，请重新连接？")));
        game.Click("OkButton");
        Assert.True(game.RunUntil(() => EngineHost.Find(PlatformLogin) != null));
    }

    [Fact]
    public void PingEchoGivesTheNetworkQuality()
    {
        GameNetSatus status = null;
        using GameClient game = GameClient.Start();
        // The static hook is set before login so that the first echo result is caught.
        PingEchoManager.NetStatusEvent = s => status = s;
        game.LoginToHall("alice");
        Assert.True(game.RunUntil(() => status != null));
        // On loopback the round trip is short enough to rate FAST.
        Assert.Equal(GameNetSatus.NetStatus.FAST, status.status);
    }

    [Fact]
    public void UnansweredPingsEndInTheReconnectPrompt()
    {
        using GameClient game = GameClient.Start();
        // With EchoPings off the server leaves pings unanswered.
        game.Server.Settings.EchoPings = false;
        game.LoginToHall("alice");
        // Two ping periods of 7 s, counted in fixed steps per frame.
        EngineHost.StepFrames(800);
        Assert.True(game.RunUntil(() => Shows("您的网络开了小差儿，请重新连接！")));
        game.Click("OkButton");
        Assert.True(game.RunUntil(() => EngineHost.Find(PlatformLogin) != null));
    }

    [Fact]
    public void QuitFromThePendingHallLogsOut()
    {
        using GameClient game = GameClient.Start(pending: true);
        game.LoginToHall("bob");
        game.Click("MainPanelUI/Button_Back");
        Assert.True(game.RunUntil(() => Shows("是否确定退出？")));
        game.Click("OkButton");
        // Both conditions must hold: the login screen is back, and the server marks the player
        // offline, which shows the log-out reached it.
        Assert.True(game.RunUntil(() => EngineHost.Find("LoginUI/OKButton") != null && !Me(game).Online));
    }

    [Fact]
    public void AgentNoticeAsksToLogInAgainWithAgentRights()
    {
        using GameClient game = GameClient.Start();
        game.LoginToHall("alice");
        Assert.False(GameManager.Instance.DataPool.isGameAgent());
        // The bind notice only prompts. Agent rights arrive with the next login, so isGameAgent
        // turns true only after the second LoginToHall.
        Push(game, CommandID.BIND_GAME_ACCOUNT_NOTIFY, new BindGameAccountNotify { bind = true });
        Assert.True(game.RunUntil(() => Shows("您已经成为代理，重新登录后将拥有代理权限!")));
        game.Click("OkButton");
        game.LoginToHall("alice");
        Assert.True(GameManager.Instance.DataPool.isGameAgent());
    }

    [Fact]
    public void AlertNoticeShowsItsPromptForTwoSeconds()
    {
        using GameClient game = GameClient.Start();
        game.LoginToHall("alice");
        Push(game, CommandID.ALERT_NOTIFY, new AlertNotify { alertId = AlertType.GIFT_FRIEND_GOLD_TIPS, extStr = "bob", extInt = 500 });
        string text = "好友【bob】赠送给你" + StringManager.Instance.GetgoldShowStr(500) + "麻豆";
        Assert.True(game.RunUntil(() => Shows(text)));
        // The prompt must disappear within 4 of RunUntil's units, which bounds the two-second
        // display.
        Assert.True(game.RunUntil(() => !Shows(text), 4));
    }

    [Fact]
    public void SystemMessageScrollsAcrossTheMarquee()
    {
        using GameClient game = GameClient.Start();
        game.LoginToHall("alice");
        Push(game, CommandID.GAME_SYSTEM_MSG_NOTIFY, new SystemMsgNotify { msg = "停服维护" });
        Assert.True(game.RunUntil(() => TextOf("SystemTipsUI/maskImage/SystemMessageText") == "停服维护"));
        // The marquee removes SystemTipsUI once the message has scrolled through.
        Assert.True(game.RunUntil(() => EngineHost.Find("SystemTipsUI") == null));
    }

    [Fact]
    public void PushRegistersAndAReturningPlayerGetsTheRoleAsAlias()
    {
        var logs = new List<string>();
        Action<LogType, string> previousHandler = EngineHost.LogHandler;
        // Log lines can come from any thread, so adds to the list are locked.
        EngineHost.LogHandler = (type, message) => { lock (logs) logs.Add(message); };
        try
        {
            using GameClient game = GameClient.Start();
            game.LoginToHall("alice");
            // The first login registers the app for push but sets no alias.
            Assert.Contains(logs, l => l.StartsWith("MiPush: registered app"));
            Assert.DoesNotContain(logs, l => l.StartsWith("MiPush: alias"));

            // Exit signs out of the platform, so the next LoginToHall repeats the platform sign-in
            // with the same account.
            PlatformManager.Current.Exit();
            game.LoginToHall("alice");
            // Still one player: the returning sign-in reused the role instead of creating another.
            Assert.Single(game.Server.Players);
            Assert.Contains(logs, l => l.StartsWith("MiPush: alias set to " + Me(game).Uid));
        }
        finally
        {
            EngineHost.LogHandler = previousHandler;
        }
    }

    [Theory]
    [InlineData(1, "角色已在其他地方登录！")]
    [InlineData(2, "验证超时，请重新登录！")]
    [InlineData(3, "该线路拥挤")]
    [InlineData(1000, "暂未开服，敬请期待")]
    public void RefusedGameLoginShowsWhy(int state, string text)
    {
        using GameClient game = GameClient.Start();
        // GameLoginState is the state the server answers the game login with. Each value in the
        // data rows has its own prompt.
        game.Server.Settings.GameLoginState = state;
        SignIn(game);
        Assert.True(game.RunUntil(() => Shows(text)));
        // Only a timed-out validation signs out of the platform.
        Assert.Equal(state != 2, PlatformManager.Current.IsLogin);
    }
}
