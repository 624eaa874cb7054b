/*
 * Plays mahjong rooms through the client's UI while the test server deals from a scenario file, so
 * tiles, claims and the win arrive in a known order. Room is GameManager's current state seen as
 * MJRoomState, and it is null outside a table. The helpers stack up: Hall, then CreateRoom, then
 * Table, then DealAndChange and DealQuePengAndDiscard, each leaving the client one step further
 * into a game. Server state is read only through OnServer, which runs the read on the server
 * thread and blocks until it answers.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using Network.Message;
using NIM;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>
/// Rooms and table play, run from the hall as the user runs them, against the server stand-in and its
/// scenarios: short-hand.json (deal, change three, que, peng, draws, a win of seat 1, settlement) and claims.json.
/// </summary>
public class TableTests
{
    /// <summary>
    /// Claims sits beside the tests and ShortHand among the server scenarios. Both reach
    /// GameClient.Start as paths.
    /// </summary>
    const string ShortHand = "stubs/GameServer/scenarios/short-hand.json";
    const string Claims = "tests/Game.Tests/claims.json";
    /// <summary>
    /// Parent of my hand's tile objects. Tap and the CanOut checks append a tile name and
    /// "(Clone)".
    /// </summary>
    const string Hand = "MahjongMainSence/playerMjPoint/";

    /// <summary>
    /// `as` gives null in the hall or while a scene loads, so conditions first wait for something
    /// shown, and the reconnect test checks Room != null.
    /// </summary>
    static MJRoomState Room { get { return GameManager.Instance.currentState as MJRoomState; } }

    static bool Shown(string path)
    {
        return EngineHost.Find(path) != null;
    }

    static string TextOf(string path)
    {
        GameObject go = EngineHost.Find(path);
        return go != null ? go.GetComponent<Text>().text : null;
    }

    static T OnServer<T>(Func<T> read)
    {
        // The value is written on the server thread before Set, so a true Wait makes it visible
        // here. A server that never answers fails the test after 5000 ms instead of hanging.
        T value = default(T);
        using (var done = new ManualResetEventSlim())
        {
            GameServer.Program.Post(() => { value = read(); done.Set(); });
            Assert.True(done.Wait(5000), "the server did not answer");
        }
        return value;
    }

    static GameClient Hall(string scenario)
    {
        GameClient client = GameClient.Start(scenario);
        client.LoginToHall("alice");
        // One frame so the hall's buttons have their listeners before the first click.
        EngineHost.StepFrames(1);
        return client;
    }

    /// <summary>Creates a room from the hall and runs until the table shows.</summary>
    static void CreateRoom(GameClient client)
    {
        client.Click("MainPageGroupUI/CreateRoomButton");
        // The create window opens on the click but adds its listeners on the next frame.
        EngineHost.StepFrames(1);
        client.Click("MJPendingCreateRoomUI/BG/CreateRoomButton");
        // Waits for both the start button and the READY room state, so the next step can press
        // start.
        Assert.True(client.RunUntil(() => Shown("GameStartButton") && Room.curRoomState == MJRoomStatus.READY), "no table");
    }

    /// <summary>Signs in and creates a room with the default rules (CreateRoom).</summary>
    static GameClient Table(string scenario = ShortHand)
    {
        GameClient client = Hall(scenario);
        CreateRoom(client);
        return client;
    }

    /// <summary>A tap on a tile of my hand (the raycast takes it on the next frame).</summary>
    static void Tap(GameClient client, string tile)
    {
        client.Click(Hand + tile + "(Clone)");
        EngineHost.StepFrames(1);
    }

    /// <summary>The claim button showing that picture (melds_win, melds_pon, melds_kan, melds_cancel).</summary>
    static void Claim(GameClient client, string picture)
    {
        string path = null;
        // Searches every window's pictures for a sprite of that name and keeps the first path. The
        // assignment inside the condition carries the path out of the lambda.
        Assert.True(client.RunUntil(() => (path = EngineHost.Windows().SelectMany(w => w.Pictures).Where(p => p.Value == picture).Select(p => p.Key).FirstOrDefault()) != null),
            "no claim " + picture);
        EngineHost.StepFrames(1); // a button shown for the first time adds its listener in Start
        client.Click(path);
        EngineHost.StepFrames(1);
    }

    static int HandCount(string tile)
    {
        // Counts only active children with that exact name, so hidden tiles are skipped.
        // childCount elsewhere counts every child.
        return EngineHost.Find("MahjongMainSence/playerMjPoint").transform.Cast<Transform>().Count(t => t.gameObject.activeSelf && t.name == tile + "(Clone)");
    }

    /// <summary>Ready, the deal, and change three (the suggestion keeps the three tiao), until que is asked.</summary>
    static void DealAndChange(GameClient client)
    {
        client.Click("GameStartButton");
        // Waits for the change-three button and the single mj26 of the deal before choosing.
        Assert.True(client.RunUntil(() => Shown("ChangeMahjongButton") && HandCount("mj26") == 1, 15), "no deal");
        // No tile is tapped, so the client's own suggestion chooses the three to change.
        client.Click("ChangeMahjongButton");
        Assert.True(client.RunUntil(() => Shown("sureQue_1"), 10), "no que");
        // After the change, mj14 has come in and mj26 has gone.
        Assert.Equal(1, HandCount("mj14"));
        Assert.Equal(0, HandCount("mj26"));
    }

    /// <summary>From the table to my first discard: the deal, change three, que tiao, peng 5 wan, and 9 tong played.</summary>
    static void DealQuePengAndDiscard(GameClient client)
    {
        DealAndChange(client);
        // sureQue_1 picks tiao, as sureQue_2 picks tong further down.
        client.Click("sureQue_1");
        Claim(client, "melds_pon");
        // canDoAction turns true on my turn, and no mj15 left in hand shows that the peng took
        // them.
        Assert.True(client.RunUntil(() => Room.canDoAction && HandCount("mj15") == 0, 10), "no turn after the peng");
        // The first tap raises the tile and the second plays it.
        Tap(client, "mj39");
        Tap(client, "mj39");
    }

    [Fact]
    public void CreateRoom_SendsTheChosenRules_AndSeatsMe()
    {
        using GameClient client = Hall(ShortHand);
        client.Click("MainPageGroupUI/CreateRoomButton");
        EngineHost.StepFrames(1);
        // The 4-fan toggle has no fixed path. The window whose texts include that label gives its
        // first toggle's path.
        string fourFan = EngineHost.Windows().First(w => w.Texts.Any(t => t.Value == "4番封顶")).Toggles[0].Key;
        Assert.True(EngineHost.SetToggle(fourFan, true));
        // The custom base score is switched on and typed as 3, and the server then holds basescore
        // 3.
        Assert.True(EngineHost.SetToggle("YXMBObjC(Clone)/ZDYToggle", true));
        client.Type("YXMBObjC(Clone)/ZDYInputField", "3");
        client.Click("MJPendingCreateRoomUI/BG/CreateRoomButton");
        // The wait ends when player1's name text reads 东风, which shows the room opened with me in
        // it.
        Assert.True(client.RunUntil(() => TextOf("PlayerPanel/player1/Img_bg/Text_Name") == "东风"), "not seated");

        RemoteRoomInfo info = OnServer(() => client.Server.Rooms.Single().Info);
        Assert.Equal(new[] { 2, 12 }, info.playType.OrderBy(x => x).ToArray()); // 4 fan (one of a radio group) and change three
        Assert.Equal(3, info.basescore);
        // The room id on the table matches the one the server assigned.
        Assert.Equal("ID:" + info.roomId, TextOf("MahjongGameSceneUI/RoomIDText"));
    }

    [Fact]
    public void ShortHand_DealChangeQuePengDiscardHint_Settlement()
    {
        using GameClient client = Table();
        client.Click("GameStartButton");
        Assert.True(client.RunUntil(() => Shown("ChangeMahjongButton") && HandCount("mj26") == 1, 15), "no deal");
        // 13 children straight after the deal, counted without HandCount's active filter.
        Assert.Equal(13, EngineHost.Find("MahjongMainSence/playerMjPoint").transform.childCount);
        // Two cards chosen: refused, the button stays.
        Tap(client, "mj26");
        client.Click("ChangeMahjongButton");
        // Two frames give the client time to answer. The button still showing afterwards is the
        // refusal.
        EngineHost.StepFrames(2);
        Assert.True(Shown("ChangeMahjongButton"));
        Tap(client, "mj26");
        client.Click("ChangeMahjongButton");
        Assert.True(client.RunUntil(() => Shown("sureQue_1"), 10), "no que");
        // The tiles changed in include one mj39, the tile played after the peng.
        Assert.Equal(1, HandCount("mj39"));

        client.Click("sureQue_1");
        Claim(client, "melds_pon");
        Assert.True(client.RunUntil(() => Room.canDoAction && HandCount("mj15") == 0, 10), "no turn after the peng");
        Tap(client, "mj39");
        Tap(client, "mj39");
        // Straight after the discard it is no longer my turn.
        Assert.False(Room.canDoAction);
        // My draw (6 wan): the first tap on 4 wan shows the winning tiles 6 and 9 wan, the second plays it.
        Assert.True(client.RunUntil(() => Room.canDoAction && HandCount("mj16") == 1, 15), "no draw");
        Tap(client, "mj14");
        Assert.True(client.RunUntil(() => Shown("MJCanHUcardpanel/mjPoint/MJUICardItem(Clone)")));
        // The hint panel holds two cards, one for each winning tile.
        Assert.Equal(2, EngineHost.Find("MJCanHUcardpanel/mjPoint").transform.childCount);
        Tap(client, "mj14");
        // The second tap plays the tile and closes the hint panel.
        Assert.False(Shown("MJCanHUcardpanel"));

        Assert.True(client.RunUntil(() => Shown("MJResultUI/Image/Button_Detail"), 20), "no settlement");
        Assert.Equal("东风", TextOf("MJResultUI/Image/Group/Item0/Text_Content"));
        // The reconnect test reads the same 9998 as hall gold after its round.
        Assert.Equal("9998", TextOf("PlayerPanel/player0/Img_bg/Text_ImgNum"));
        EngineHost.StepFrames(1); // a window adds its listeners in Start, on the frame after it opens
        client.Click("MJResultUI/Image/Button_Detail");
        // Seat 0's first detail item lists 自摸 as its type.
        Assert.True(client.RunUntil(() => TextOf("MJResultDetailUI/Player0/Scroll View/Viewport/Content/Item/Text_type") == "自摸"), "no details");
        EngineHost.StepFrames(1);
        client.Click("MJResultDetailUI/Button_Share");
        // Share writes the screenshot under persistentDataPath, and the file's existence shows the
        // capture ran.
        Assert.True(client.RunUntil(() => File.Exists(Path.Combine(Application.persistentDataPath, "share_CaptureShot.png"))), "no screenshot");
        client.Click("NonFinalBattlePanel/Button_NextBattle");
        // The next-battle click must reach the server as seat 0 turning READY_OK.
        Assert.True(client.RunUntil(() => OnServer(() => client.Server.Rooms.Single().Seats[0].Status) == MJPlayerStatus.READY_OK));
    }

    [Fact]
    public void DroppedLinkReconnectsAndResumesTheGameInProgress()
    {
        using GameClient client = Table();
        DealQuePengAndDiscard(client);
        // Kept to prove that the reconnect builds a new room state rather than reusing this one.
        MJRoomState before = Room;
        // The connection is compared by reference: a different Conn for the human player means the
        // client opened a new link.
        GameServer.Connection link = OnServer(() => client.Server.Players.Single(p => !p.Bot).Conn);
        // Close runs on the server thread and drops the link from the server's side.
        GameServer.Program.Post(link.Close);
        Assert.True(client.RunUntil(() => OnServer(() => client.Server.Players.Single(p => !p.Bot).Conn) != link, 20), "no reconnect");
        // Waits for a new room state, loading finished, and my earlier discard back in discard0.
        Assert.True(client.RunUntil(() => Room != null && Room != before && !GameSceneManager.isLoading && Shown("MahjongMainSence/discard0/mj39(Clone)"), 20),
            "no table after the reconnect");
        // My hand, the peng, my discard and my que, as before the drop.
        Assert.Equal(10, EngineHost.Find("MahjongMainSence/playerMjPoint").transform.childCount);
        Assert.Equal(0, HandCount("mj15") + HandCount("mj39"));
        // The first group in region0 holds the three tiles of the peng.
        Assert.Equal(3, EngineHost.Find("MahjongMainSence/region0").transform.GetChild(0).childCount);
        // The que icon's sprite shows that tiao was restored as my que.
        Assert.Equal("que_tiao", EngineHost.Find("PlayerPanel/player0/playerQue_0/Image").GetComponent<Image>().sprite.name);

        // Play goes on: my draw, a discard, the settlement, and the hall shows the gold after the round.
        Assert.True(client.RunUntil(() => Room.canDoAction && HandCount("mj16") == 1, 15), "no draw");
        Tap(client, "mj14");
        Tap(client, "mj14");
        Assert.True(client.RunUntil(() => Shown("MJResultUI/Image/Button_Detail"), 20), "no settlement");
        // Exit after the settlement opens the exit request, and Button_Send sends it. The hall's
        // gold text is the sign that the client left.
        client.Click("Buttons/Button_Exit");
        EngineHost.StepFrames(1);
        client.Click("MJExitRoomRqUI/Image_Glass/Button_Send");
        Assert.True(client.RunUntil(() => TextOf("MainPageGroupUI/GoldText") == StringManager.Instance.GetgoldShowStr(9998)), "no gold after the round");
    }

    [Fact]
    public void Discard_OfAnotherSuit_IsRefusedWhileHoldingTheQueSuit()
    {
        using GameClient client = Table();
        DealAndChange(client);
        client.Click("sureQue_2"); // tong, with 3, 4, 5 and 9 tong in hand
        Claim(client, "melds_pon");
        Assert.True(client.RunUntil(() => Room.canDoAction && HandCount("mj15") == 0, 10), "no turn after the peng");
        // The que suit's tiles are shown playable, the others dimmed.
        Assert.True(EngineHost.Find(Hand + "mj39(Clone)").GetComponent<Mahjong>().CanOut);
        Assert.False(EngineHost.Find(Hand + "mj11(Clone)").GetComponent<Mahjong>().CanOut);
        // Two taps on a dimmed tile play nothing: it stays my turn and the tile stays in hand.
        Tap(client, "mj11");
        Tap(client, "mj11");
        Assert.True(Room.canDoAction);
        Assert.Equal(1, HandCount("mj11"));
        // A tile of the que suit plays at once and ends my turn.
        Tap(client, "mj39");
        Tap(client, "mj39");
        Assert.False(Room.canDoAction);
    }

    [Fact]
    public void Claims_ChooseTheConcealedKong_Pass_Hu()
    {
        using GameClient client = Table(Claims);
        client.Click("GameStartButton");
        // The first claim after the start is a kong, and the choice window lists the tiles that
        // can be konged.
        Claim(client, "melds_kan");
        Assert.True(Shown("MJCanGangCardUI/gangCard/CardItem1"));
        client.Click("MJCanGangCardUI/gangCard/CardItem1"); // 1 tiao
        // The kong took every mj21 out of the hand.
        Assert.True(client.RunUntil(() => Room.canDoAction && HandCount("mj21") == 0, 10), "no kong");
        Tap(client, "mj39");
        Tap(client, "mj39");
        // The claim offered after my discard is passed, and the next claim offered is the win.
        Claim(client, "melds_cancel");
        Claim(client, "melds_win");
        // The win marker appears on seat 0's panel.
        Assert.True(client.RunUntil(() => Shown("PlayerPanel/player0/Image_Point/hupaiObj(Clone)")), "no win");
        Assert.Equal(2, HandCount("mj37")); // the peng passed on
    }

    [Fact]
    public void JoinByNumber_RefusesAMissingRoom_ThenSeatsMeBesideOthers()
    {
        using GameClient client = Hall(null);
        // bob's room is created and entered on the server thread, and OnServer returns its id.
        int roomId = OnServer(() =>
        {
            GameServer.Player bob = client.Server.AddPlayer("bob");
            client.Server.CreateRoom(bob, new CreateRoomRequest { type = 1, subtype = 10001, basescore = 1, maxplayer = 4 });
            GameServer.Room room = client.Server.Rooms.Single();
            client.Server.EnterRoom(bob, room.Info.roomId);
            return room.Info.roomId;
        });
        client.Click("MainPageGroupUI/JoinRoomButton");
        EngineHost.StepFrames(1);
        // An id that differs from the real one: 999999, or 999998 when the real id is 999999.
        int missing = roomId == 999999 ? 999998 : 999999;
        // The digits of the id are pressed on the keypad in order.
        foreach (char digit in missing.ToString()) client.Click("JoinRoomUI/ButtonList/Key" + digit);
        // Describe renders the whole screen as text, so the refusal is found wherever it shows.
        Assert.True(client.RunUntil(() => EngineHost.Describe().Contains("房间不存在")), "no refusal");
        // ReInput clears the typed digits before the real id is entered.
        client.Click("JoinRoomUI/ReInputButton");
        foreach (char digit in roomId.ToString()) client.Click("JoinRoomUI/ButtonList/Key" + digit);
        Assert.True(client.RunUntil(() => TextOf("PlayerPanel/player3/Img_bg/Text_Name") == "bob"), "not seated beside bob");

        OnServer(() =>
        {
            GameServer.Player carol = client.Server.AddPlayer("carol");
            client.Server.EnterRoom(carol, roomId);
            return carol;
        });
        Assert.True(client.RunUntil(() => TextOf("PlayerPanel/player1/Img_bg/Text_Name") == "carol"), "carol not seated");
        OnServer(() =>
        {
            client.Server.ExitRoom(client.Server.Players.Single(p => p.Name == "carol"));
            return 0;
        });
        // otherPlayers drops carol, leaving bob as the only other player.
        Assert.True(client.RunUntil(() => Room.otherPlayers.Count == 1), "carol still seated");
    }

    [Fact]
    public void Exit_LeavesAWaitingRoom_AndAPlayingRoomByVote_AndTheNextRoomPlays()
    {
        using GameClient client = Table();
        client.Click("Buttons/Button_Exit");
        // A waiting room is left without a vote: the client is back in the hall and the server
        // holds no rooms.
        Assert.True(client.RunUntil(() => Shown("MainPageGroupUI/CreateRoomButton")), "not back in the hall");
        Assert.Empty(OnServer(() => client.Server.Rooms.ToList()));
        // One frame so the hall's buttons have their listeners again.
        EngineHost.StepFrames(1);

        // A second table in the same client: the hand is dealt, a discard reaches the server and play goes on.
        CreateRoom(client);
        DealQuePengAndDiscard(client);
        Assert.True(client.RunUntil(() => Room.canDoAction && HandCount("mj16") == 1, 15), "no draw after the discard");
        // During play Exit opens the exit request, and Button_Send sends it. The room must end
        // with the client back in the hall.
        client.Click("Buttons/Button_Exit");
        EngineHost.StepFrames(1);
        client.Click("MJExitRoomRqUI/Image_Glass/Button_Send");
        Assert.True(client.RunUntil(() => Shown("MainPageGroupUI/CreateRoomButton")), "the vote did not dismiss the room");
        EngineHost.StepFrames(1);

        // A third room in the same client still deals, so nothing left from the dismissed room
        // blocks a new game.
        CreateRoom(client);
        DealAndChange(client);
    }

    [Fact]
    public void RoomMenus_BattleRecord_QuickChat_Voice_Settings_Rules()
    {
        using GameClient client = Table();
        client.Click("Buttons/Button_BattleWater");
        Assert.True(client.RunUntil(() => TextOf("MJBattleWaterUI/Image_Glass/Image_Yellow/Text_BattleMoney") == "-2"), "no record");
        client.Click("MJBattleWaterUI/Image_Glass/Button_Close");

        client.Click("Buttons/Button_QuickChat");
        EngineHost.StepFrames(1);
        client.Click("QuickChat/Comp_Scroll/Comp_grid/Phrase2");
        Assert.True(Shown("PlayerPanel/player0/PopMsg"));
        // Phrase2 pops a bubble over my own seat holding the third entry of QuickChatWords.
        Assert.Equal(SoundPath.QuickChatWords[2], TextOf("PlayerPanel/player0/PopMsg/Text_Content"));

        // Voice must have joined its room before the voice toggle is used.
        Assert.True(client.RunUntil(() => VoiceManager.Instance.GetVoice.GetIsjoinedRoom()), "voice not joined");
        // Turning voice on sets the background audio volume to 0, and turning it off restores 1.
        Assert.True(EngineHost.SetToggle("Buttons/Button_Voice", true));
        Assert.Equal(0f, EngineHost.Find("MahjongGameSceneUI/bg_audio").GetComponent<AudioSource>().volume);
        Assert.True(EngineHost.SetToggle("Buttons/Button_Voice", false));
        Assert.Equal(1f, EngineHost.Find("MahjongGameSceneUI/bg_audio").GetComponent<AudioSource>().volume);

        // Button_frap opens the extra panel that holds the settings and info buttons.
        client.Click("Buttons/Button_frap");
        client.Click("ExtraPanel/Button_Setting");
        EngineHost.StepFrames(1);
        // Moving the slider to 0.25 updates BGaudioVolume at once.
        Assert.True(EngineHost.SetSlider("GameSettingUI/BGAudioSlider", 0.25f));
        Assert.Equal(0.25f, AudioManager.BGaudioVolume);
        client.Click("GameSettingUI/Image_Glass/Button_Close");

        client.Click("ExtraPanel/Button_Info");
        EngineHost.StepFrames(1);
        client.Click("GameRulesUI/Image_Glass/Button_Close");
        EngineHost.StepFrames(1);
        // Closing the rules window removes it from the scene.
        Assert.False(Shown("GameRulesUI"));
    }

    /// <summary>Signs in as alice with bob in her group 牌友群, and opens the group chat; gives the team id.</summary>
    static string GroupChat(GameClient client, out string me, out string bob)
    {
        // bob exists before the sign-in, so his uid can join the team.
        string tid = null, owner = null, member = client.Server.AddPlayer("bob").Uid.ToString();
        client.LoginToHall("alice");
        EngineHost.StepFrames(1);
        // me and owner are my uid as the client holds it after login.
        owner = me = GameManager.Instance.DataPool.localPlayerInfo.uid.ToString();
        // The team is written straight into the chat store, with me as owner and bob as member.
        // CreateTeam gives back the team id.
        LocalStore.Change(s =>
        {
            tid = s.CreateTeam(owner, "牌友群").TeamId;
            s.AddTeamMember(tid, member, null);
        });
        bob = member;
        client.Click("MainPageGroupUI/Tabs/GroupButton");
        // The group list shows the new team as its first item.
        Assert.True(client.RunUntil(() => TextOf("Comp_grid/ItemView0/NameText") == "牌友群"), "no group");
        client.Click("Comp_grid/ItemView0");
        Assert.True(client.RunUntil(() => TextOf("TopBarUI/TitleText") == "牌友群"), "no group chat");
        EngineHost.StepFrames(1);
        return tid;
    }

    /// <summary>The room invites (texts with a room in ServerExtension) that the sender posted to the team.</summary>
    static string[] Invites(string sender, string tid)
    {
        List<NIMIMMessage> log;
        // Messages are keyed by sender. A sender with none gives an empty array.
        if (!LocalStore.Load().Messages.TryGetValue(sender, out log)) return new string[0];
        // Only messages to the team that carry a ServerExtension count as invites.
        return log.Where(m => m.ReceiverID == tid && !string.IsNullOrEmpty(m.ServerExtension)).Select(m => m.ServerExtension).ToArray();
    }

    [Fact]
    public void GroupChat_CreateRoom_PostsTheInvite_AndTheTableInvitesAgain()
    {
        using GameClient client = GameClient.Start();
        string me, bob;
        string tid = GroupChat(client, out me, out bob);
        client.Click("GameChatUI/InputPlanel/CreateRoomButton");
        EngineHost.StepFrames(1);
        client.Click("GameItemView(Clone)/RoomInfoObj(Clone)");
        EngineHost.StepFrames(1);
        // A custom base score that is no whole number counts as 0.
        Assert.True(EngineHost.SetToggle("YXMBObjC(Clone)/ZDYToggle", true));
        // "-" cannot be parsed as a whole number.
        client.Type("YXMBObjC(Clone)/ZDYInputField", "-");
        client.Click("MJCreateRoomUI/CreateRoomButton");
        Assert.True(client.RunUntil(() => Shown("GameStartButton") && Room.curRoomState == MJRoomStatus.READY), "no table");
        int roomId = Room.GetRoomInfo().roomId;
        // The room carries the team id as extStrId, which ties it to the group.
        Assert.Equal(tid, OnServer(() => client.Server.Rooms.Single().Info.extStrId));
        Assert.Equal(0, OnServer(() => client.Server.Rooms.Single().Info.basescore));
        // Creating from the group chat posts exactly one invite, and its JSON holds this room's
        // id.
        Assert.Contains("\"roomId\":" + roomId, Invites(me, tid).Single());

        client.Click("MahjongGameSceneUI/FenXiangButton");
        // FenXiangButton at the table posts a second invite to the same team.
        Assert.True(client.RunUntil(() => Invites(me, tid).Length == 2), "no second invite");
    }

    [Fact]
    public void GroupChat_TappingAnInvite_SeatsMeInThatRoom()
    {
        using GameClient client = GameClient.Start();
        string me, bob;
        string tid = GroupChat(client, out me, out bob);
        // bob owns the room, created with gId set to the team and play types 1 and 12, and is
        // seated in it.
        int roomId = OnServer(() =>
        {
            GameServer.Player owner = client.Server.Players.Single(p => p.Name == "bob");
            var request = new CreateRoomRequest { type = 1, subtype = 10001, basescore = 2, maxplayer = 4, gId = tid };
            request.playtype.AddRange(new[] { 1, 12 });
            client.Server.CreateRoom(owner, request);
            int id = client.Server.Rooms.Single().Info.roomId;
            client.Server.EnterRoom(owner, id);
            return id;
        });
        // An invite from bob is stored as a team text message whose ServerExtension JSON describes
        // the room, and the chat shows it as a room card.
        LocalStore.Change(s => s.AddMessage(new NIMTextMessage
        {
            TextContent = string.Empty, SenderID = bob, ReceiverID = tid, SessionType = NIM.Session.NIMSessionType.kNIMSessionTypeTeam,
            TimeStamp = NimUtility.DateTimeConvert.ToTimetag(DateTime.Now), ClientMsgID = Guid.NewGuid().ToString(), NeedCounting = true,
            ServerExtension = "{\"roomId\":" + roomId + ",\"gameType\":1,\"gameSubType\":10001,\"basescore\":2,\"maxplayer\":4,\"playType\":[1,12]}",
        }));
        // ?? keeps the condition false until the card exists. Its description ends with the room
        // id.
        Assert.True(client.RunUntil(() => (TextOf("RoomInfoItem(Clone)/RoomInfoObj/MiaoshuText") ?? "").EndsWith("房间ID:" + roomId)), "no invite card");
        // The card names the game from the subtype sent in the extension.
        Assert.Equal("血流成河", TextOf("RoomInfoItem(Clone)/RoomInfoObj/GameName"));
        // Tapping the card enters the room and seats me with bob at player3.
        client.Click("RoomInfoItem(Clone)");
        Assert.True(client.RunUntil(() => TextOf("PlayerPanel/player3/Img_bg/Text_Name") == "bob"), "not seated beside bob");
    }
}
