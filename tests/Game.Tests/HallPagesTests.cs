using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using Network.Message;
using NIM;
using NIM.Session;
using NIM.SysMessage;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>
/// The hall pages, each run from the hall as the user runs it, against the server stand-in and the IM
/// replacement. The other parties (bob, carol) are set up in the server or the IM store as their clients would have.
/// </summary>
public class HallPagesTests
{
    /// <summary>
    /// The scroll grid's path inside a page; each test puts the page's root in front of it, such as
    /// "MainPageGroupUI/" + Grid.
    /// </summary>
    const string Grid = "Comp_Scroll/Comp_grid";

    /// <summary>
    /// The caller owns the returned client and must dispose it. The uid it reads out serves as
    /// alice's IM account id as a string, and, after int.Parse, as her uid on the server.
    /// </summary>
    static GameClient Hall(out string me)
    {
        GameClient client = GameClient.Start();
        client.LoginToHall("alice");
        // The hall adds its listeners on its first frame.
        EngineHost.StepFrames(1);
        // The uid is read from the client's own data pool after login, so it is the one the server
        // assigned, not one the test chose.
        me = GameManager.Instance.DataPool.localPlayerInfo.uid.ToString();
        return client;
    }

    static void OnServer(Action action)
    {
        using (var done = new ManualResetEventSlim())
        {
            GameServer.Program.Post(() => { action(); done.Set(); });
            // Wait returns false if the action has not set the event within 5000 ms, and the test
            // then fails with this message.
            Assert.True(done.Wait(5000), "the server did not run the set-up");
        }
    }

    /// <summary>
    /// Returns null while the path is missing, so a RunUntil predicate that compares it stays false
    /// until the window opens instead of throwing.
    /// </summary>
    static string TextOf(string path)
    {
        GameObject go = EngineHost.Find(path);
        return go != null ? go.GetComponent<Text>().text : null;
    }

    /// <summary>The active rows of the list at path.</summary>
    static List<Transform> Rows(string path)
    {
        // A missing grid yields an empty list, because the loop condition checks for null.
        // Children switched off with SetActive(false) are left out, so the count is the rows
        // actually shown.
        GameObject grid = EngineHost.Find(path);
        var rows = new List<Transform>();
        for (int i = 0; grid != null && i < grid.transform.childCount; i++)
            if (grid.transform.GetChild(i).gameObject.activeSelf) rows.Add(grid.transform.GetChild(i));
        return rows;
    }

    /// <summary>
    /// One text per active row, in the grid's child order. For example, the battle history below
    /// gives { "-20", "+30" } for "ValueText".
    /// </summary>
    static string[] Column(string path, string child)
    {
        return Rows(path).Select(r => r.Find(child).GetComponent<Text>().text).ToArray();
    }

    /// <summary>The texts of the open TipsUI pop-ups.</summary>
    static string[] Tips()
    {
        // Each Text of each TipsUI window becomes its own entry, so the same tip shown twice
        // counts twice. The group test relies on this when it counts two "创建群成功！".
        return EngineHost.Windows().Where(w => w.Script == "TipsUI").SelectMany(w => w.Texts.Select(t => t.Value)).ToArray();
    }

    /// <summary>
    /// "alice" is the name Hall signs in with, so the page counts as open only once her profile is
    /// filled in.
    /// </summary>
    static void OpenUserInfo(GameClient client)
    {
        client.Click("MainPageGroupUI/UserInfoButton");
        Assert.True(client.RunUntil(() => TextOf("UserInfoUI/NameText") == "alice"), "no user info page");
    }

    /// <summary>
    /// Writes a P2P text message straight into the store's log. A new ClientMsgID keeps two
    /// messages with the same sender apart, and NeedCounting set to true matches the unread count
    /// of 2 that the first test expects from two messages.
    /// </summary>
    static void Message(LocalStore s, string from, string to, string text)
    {
        s.AddMessage(new NIMTextMessage
        {
            SessionType = NIMSessionType.kNIMSessionTypeP2P, SenderID = from, ReceiverID = to, TextContent = text,
            TimeStamp = NimUtility.DateTimeConvert.ToTimetag(DateTime.Now), ClientMsgID = Guid.NewGuid().ToString(), NeedCounting = true,
        });
    }

    [Fact]
    public void HallListsFriendsGroupsAndRecentChatsAndARowOpensTheChat()
    {
        // alice gets two friends and two groups: one she owns and one owned by carol with her as a
        // member. Every list is sorted before comparing, so the hall's own order does not matter.
        using (GameClient client = Hall(out string me))
        {
            LocalStore.Change(s =>
            {
                s.SetUser("20001", "bob", string.Empty, null);
                s.SetUser("20002", "carol", string.Empty, null);
                s.AddFriend(me, "20001");
                s.AddFriend(me, "20002");
                s.CreateTeam(me, "牌友群");
                s.AddTeamMember(s.CreateTeam("20002", "周末群").TeamId, me, null);
                Message(s, "20001", me, "来打牌");
                Message(s, "20001", me, "三缺一");
            });
            string list = "MainPageGroupUI/" + Grid;
            client.Click("MainPageGroupUI/Tabs/FriendButton");
            Assert.True(client.RunUntil(() => Column(list, "NameText").OrderBy(x => x).SequenceEqual(new[] { "bob", "carol" })));
            client.Click("MainPageGroupUI/Tabs/GroupButton");
            Assert.True(client.RunUntil(() => Column(list, "NameText").OrderBy(x => x).SequenceEqual(new[] { "周末群", "牌友群" })));
            client.Click("MainPageGroupUI/Tabs/SessionButton");
            // A function rather than a row, so each call finds bob's row among the rows shown at
            // that moment, not among those present before the session list filled.
            Func<Transform> bob = () => Rows(list).FirstOrDefault(r => r.Find("NameText").GetComponent<Text>().text == "bob");
            Assert.True(client.RunUntil(() => bob() != null && bob().Find("TalkNumText").GetComponent<Text>().text == "2"));
            // Of bob's two messages, the row shows the one written last.
            Assert.Equal("三缺一", bob().Find("MessageText").GetComponent<Text>().text);

            // The row is clicked as an object, because which ItemView index holds bob's session is
            // not fixed.
            EngineHost.Click(bob().gameObject);
            Assert.True(client.RunUntil(() => EngineHost.Find("GameChatUI") != null), "the chat did not open");
        }
    }

    [Fact]
    public void UserInfoShowsTheProfileAndTheCommissionOfAnAgentAfterLoggingOutAndIn()
    {
        using (GameClient client = Hall(out string me))
        {
            OpenUserInfo(client);
            Assert.Equal("ID:" + me, TextOf("UserInfoUI/IDText"));
            Assert.Equal("100", TextOf("UserInfoUI/Content/MoneyObj/NumText"));
            Assert.Equal("1万", TextOf("UserInfoUI/Content/ItemObj/NumText"));
            Assert.Equal(GameConfig.version, TextOf("UserInfoUI/Content/VersionObj/NumText"));
            Assert.Null(EngineHost.Find("UserInfoUI/Content/YJObj"));

            // The server makes alice an agent only after the page has been shown; the test then
            // expects the commission to appear after she logs out and back in.
            OnServer(() =>
            {
                GameServer.Player alice = client.Server.Players.First(p => p.Uid.ToString() == me);
                alice.Agent = true;
                alice.Commission = 2500;
            });
            // Leaving the account asks first in a MessageBox; its OK button goes back to the login
            // window, which LoginToHall then uses again.
            client.Click("UserInfoUI/ExitButton");
            Assert.True(client.RunUntil(() => EngineHost.Find("MessageBox(Clone)/OkButton") != null));
            client.Click("MessageBox(Clone)/OkButton");
            client.LoginToHall("alice");
            // The same extra frame that Hall steps for the hall's listeners.
            EngineHost.StepFrames(1);
            OpenUserInfo(client);
            Assert.Equal("2500", TextOf("UserInfoUI/Content/YJObj/NumText"));
        }
    }

    [Fact]
    public void BattleHistoryListsMyGamesNewestFirstWithTheGameNames()
    {
        using (GameClient client = Hall(out string me))
        {
            // The first log is set 60000 ms before the second. The list must show the newer one
            // first ("-20", then "+30"), with a "+" in front of the positive score.
            long now = DateTimeOffset.UtcNow.ToUnixTimeMilliseconds();
            OnServer(() =>
            {
                GameServer.Player alice = client.Server.Players.First(p => p.Uid.ToString() == me);
                alice.GameLogs.Add(new PlayGameLog { gname = "牌友群", gameType = 1, gameSubType = 10001, score = 30, time = now - 60000 });
                alice.GameLogs.Add(new PlayGameLog { gname = "周末群", gameType = 1, gameSubType = 10001, score = -20, time = now });
            });
            OpenUserInfo(client);
            client.Click("UserInfoUI/Content/CheckForWater");
            string list = "BattleWaterUI/" + Grid;
            Assert.True(client.RunUntil(() => Column(list, "ValueText").SequenceEqual(new[] { "-20", "+30" })));
            Assert.Equal(new[] { "周末群", "牌友群" }, Column(list, "GroupNameText"));
            // Both logs share the same gameSubType, so both rows must show the same game name.
            Assert.Equal(new[] { "血流成河", "血流成河" }, Column(list, "GameNameText"));

            client.Click("TopBarUI/BackButton");
            Assert.True(client.RunUntil(() => EngineHost.Find("UserInfoUI/NameText") != null));
        }
    }

    [Fact]
    public void GiftHistoryShowsTheGiftsReceivedAndGivenByTheToggles()
    {
        using (GameClient client = Hall(out string me))
        {
            // The server knows players by int uid, hence int.Parse(me). The time values only order
            // the logs: carol's gift (time 2) is newer than bob's (time 1).
            OnServer(() =>
            {
                int alice = int.Parse(me);
                GameServer.Player bob = client.Server.AddPlayer("bob"), carol = client.Server.AddPlayer("carol");
                client.Server.GiftLogs.Add(new GiftToRoleLog { sendUid = bob.Uid, sendRoleName = "bob", toUid = alice, toRoleName = "alice", amount = 100, time = 1 });
                client.Server.GiftLogs.Add(new GiftToRoleLog { sendUid = carol.Uid, sendRoleName = "carol", toUid = alice, toRoleName = "alice", amount = 200, time = 2 });
                client.Server.GiftLogs.Add(new GiftToRoleLog { sendUid = alice, sendRoleName = "alice", toUid = bob.Uid, toRoleName = "bob", amount = 50, time = 3 });
            });
            OpenUserInfo(client);
            client.Click("UserInfoUI/Content/CheckGiveHistory");
            string list = "GiveHistoryUI/" + Grid;
            // The page opens on gifts received, newest first: carol's 200, then bob's 100.
            Assert.True(client.RunUntil(() => Column(list, "ValueText").SequenceEqual(new[] { "+200", "+100" })));
            Assert.Equal(new[] { "carol", "bob" }, Column(list, "PlayerNameText"));

            // SetToggle returns false if the toggle is not found. Switching to the gifts given
            // shows only alice's 50 to bob, as "-50".
            Assert.True(EngineHost.SetToggle("ButnToggleGroup/GiftToggle", true));
            Assert.True(client.RunUntil(() => Column(list, "ValueText").SequenceEqual(new[] { "-50" })));
            Assert.Equal(new[] { "bob" }, Column(list, "PlayerNameText"));

            // Switching back to received shows the two rows again.
            Assert.True(EngineHost.SetToggle("ButnToggleGroup/GetToggle", true));
            Assert.True(client.RunUntil(() => Column(list, "ValueText").Length == 2));
        }
    }

    [Fact]
    public void ShopBuysWhenTheMoneyIsEnoughAndTipsOtherwise()
    {
        using (GameClient client = Hall(out string me))
        {
            client.Click("MainPageGroupUI/ShopButton");
            string list = "ShopUI/Scroll View/Viewport/Content";
            // The page counts as ready only with all three rows and alice's 100 diamonds in place.
            Assert.True(client.RunUntil(() => Rows(list).Count == 3 && TextOf("ShopUI/NumText") == "100"));
            Assert.Equal(new[] { "10", "50", "100" }, Column(list, "infoText"));

            // The third row takes all 100 diamonds (NumText goes to "0") and raises her gold from
            // 10000 to 20000, shown as "2万".
            EngineHost.Click(Rows(list)[2].gameObject);
            Assert.True(client.RunUntil(() => TextOf("ShopUI/NumText") == "0" && TextOf("ShopUI/MyItemNumText") == "2万"));
            Assert.True(client.RunUntil(() => Tips().Contains("购买成功！")));

            // With 0 diamonds left, the first row is refused with a tip.
            EngineHost.Click(Rows(list)[0].gameObject);
            Assert.True(client.RunUntil(() => Tips().Contains("你的钻石不足！")));
        }
    }

    [Fact]
    public void AddFriendFindsPlayersByIdAndSendsThemFriendRequests()
    {
        using (GameClient client = Hall(out string me))
        {
            // bob and carol exist only as IM users here; the search finds them by these ids.
            LocalStore.Change(s =>
            {
                s.SetUser("20001", "bob", string.Empty, null);
                s.SetUser("20002", "carol", string.Empty, null);
            });
            client.Click("MainPageGroupUI/AddFriendButton");
            Assert.True(client.RunUntil(() => EngineHost.Find("TopBarUI/TitleText") != null));
            string list = "FirendADDUI/" + Grid;
            client.Click("FirendADDUI/SearchButton");
            // An empty search has no reply to wait for, so two fixed frames pass before the list
            // is checked to be empty.
            EngineHost.StepFrames(2);
            Assert.Empty(Rows(list));

            foreach (string id in new[] { "20001", "20002" })
            {
                client.Type("FirendADDUI/SSInputField", id);
                client.Click("FirendADDUI/SearchButton");
                Assert.True(client.RunUntil(() => Column(list, "IDText").SequenceEqual(new[] { "ID:" + id })));
                // A frame for the new row to add its button listener, as LoginToHall does for
                // windows.
                EngineHost.StepFrames(1);
                client.Click(list + "/ItemView0/AddButton");
            }
            // Each request leaves one tip, and one FriendAdd system message from alice in that
            // user's store.
            Assert.True(client.RunUntil(() => Tips().Count(t => t == "好友申请已经发送") == 2));
            LocalStore store = LocalStore.Load();
            foreach (string id in new[] { "20001", "20002" })
                Assert.Contains(store.SysMessages[id], m => m.MsgType == NIMSysMsgType.kNIMSysMsgTypeFriendAdd && m.SenderId == me);
        }
    }

    [Fact]
    public void SearchFindsMyFriendsByIdAndMyGroupsByTeamId()
    {
        using (GameClient client = Hall(out string me))
        {
            string tid = null;
            // bob becomes alice's friend. carol only owns a group that alice has joined, so a
            // search by carol's id must come up empty.
            LocalStore.Change(s =>
            {
                s.SetUser("20001", "bob", string.Empty, null);
                s.SetUser("20002", "carol", string.Empty, null);
                s.AddFriend(me, "20001");
                tid = s.CreateTeam("20002", "周末群").TeamId;
                s.AddTeamMember(tid, me, null);
            });
            client.Click("MainPageGroupUI/SearchButton");
            Assert.True(client.RunUntil(() => EngineHost.Find("SearchFriendUI/topImage/SearchIF") != null));
            // A frame for the page's listeners before typing.
            EngineHost.StepFrames(1);
            string list = "SearchFriendUI/" + Grid;

            client.Type("SearchFriendUI/topImage/SearchIF", "20001");
            client.Click("SearchFriendUI/topImage/SearchButn");
            Assert.True(client.RunUntil(() => Column(list, "NameText").SequenceEqual(new[] { "bob" })));
            client.Type("SearchFriendUI/topImage/SearchIF", tid);
            client.Click("SearchFriendUI/topImage/SearchButn");
            Assert.True(client.RunUntil(() => Column(list, "IDText").SequenceEqual(new[] { "ID:" + tid })));
            // carol is no friend of mine.
            client.Type("SearchFriendUI/topImage/SearchIF", "20002");
            client.Click("SearchFriendUI/topImage/SearchButn");
            Assert.True(client.RunUntil(() => EngineHost.Find("SearchFriendUI/NoResultText") != null));

            client.Click(list + "/ItemView0");
            Assert.True(client.RunUntil(() => EngineHost.Find("GameChatUI") != null), "the chat did not open");
        }
    }

    [Fact]
    public void MessageCentreAcceptsAFriendRequestAndAGroupInvite_RejectsAnother()
    {
        using (GameClient client = Hall(out string me))
        {
            string bob = null, carol = null, bobsGroup = null, carolsGroup = null;
            // The owners invite through the game server (GroupDetailUI → SearchAndAddUI), into groups made through their IM SDK.
            OnServer(() =>
            {
                GameServer.Player bobPlayer = client.Server.AddPlayer("bob"), carolPlayer = client.Server.AddPlayer("carol");
                bob = bobPlayer.Uid.ToString();
                carol = carolPlayer.Uid.ToString();
                // The teams are made inside the server action, so they already exist when
                // InviteTeam names them just after.
                LocalStore.Change(s =>
                {
                    bobsGroup = s.CreateTeam(bob, "牌友群").TeamId;
                    carolsGroup = s.CreateTeam(carol, "周末群").TeamId;
                });
                client.Server.InviteTeam(bobPlayer, bobsGroup, new List<int> { int.Parse(me) });
                client.Server.InviteTeam(carolPlayer, carolsGroup, new List<int> { int.Parse(me) });
            });
            // As bob's client sends it: the asker's uid in the postscript.
            LocalStore.Change(s => s.AddSysMessage(me, NIMSysMsgType.kNIMSysMsgTypeFriendAdd, bob, me, "{accid:" + bob + "}"));
            OpenUserInfo(client);
            // The badge counts the two group invites plus bob's friend request.
            Assert.True(client.RunUntil(() => TextOf("UserInfoUI/Content/SystemMessage/SysMsgNumShow/NumText") == "3"));

            client.Click("UserInfoUI/Content/SystemMessage");
            string list = "SystemMessageUI/" + Grid;
            Assert.True(client.RunUntil(() => Column(list, "MessageText").OrderBy(x => x).SequenceEqual(new[] { "申请加你为好友", "邀请了你加入群", "邀请了你加入群" }.OrderBy(x => x))));
            EngineHost.StepFrames(1);
            // Rows are found by sender and text, because the order of the three messages is not
            // fixed.
            Func<string, string, Transform> row = (sender, text) =>
                Rows(list).First(r => r.Find("SenderIdText").GetComponent<Text>().text == sender && r.Find("MessageText").GetComponent<Text>().text == text);
            Transform friendRow = row(bob, "申请加你为好友"), bobsRow = row(bob, "邀请了你加入群"), carolsRow = row(carol, "邀请了你加入群");
            EngineHost.Click(friendRow.Find("OKButton").gameObject);
            EngineHost.Click(bobsRow.Find("OKButton").gameObject);
            EngineHost.Click(carolsRow.Find("NOButton").gameObject);
            // The result texts change on the click itself, so they are checked without waiting.
            // The store changes are polled afterwards.
            Assert.Equal("已同意", friendRow.Find("ResultText").GetComponent<Text>().text);
            Assert.Equal("已同意", bobsRow.Find("ResultText").GetComponent<Text>().text);
            Assert.Equal("已拒绝", carolsRow.Find("ResultText").GetComponent<Text>().text);
            Assert.True(client.RunUntil(() => LocalStore.Load().AreFriends(me, bob)), "the friend request was not accepted");
            LocalStore store = LocalStore.Load();
            Assert.Contains(me, store.TeamMembers[bobsGroup]);
            Assert.DoesNotContain(me, store.TeamMembers[carolsGroup]);
            // Rejecting an invite sends a TeamInviteReject from alice to the group's owner.
            Assert.Contains(store.SysMessages[carol], m => m.MsgType == NIMSysMsgType.kNIMSysMsgTypeTeamInviteReject && m.SenderId == me);

            client.Click("TopBarUI/BackButton");
            Assert.True(client.RunUntil(() => TextOf("UserInfoUI/NameText") == "alice"));
            // With nothing left pending, the badge goes away once the page is back.
            Assert.True(client.RunUntil(() => EngineHost.Find("UserInfoUI/Content/SystemMessage/SysMsgNumShow") == null));
        }
    }

    [Fact]
    public void CreateGroupMakesGroupsWithinTheQuotaAndRefusesAnOverlongName()
    {
        using (GameClient client = Hall(out string me))
        {
            client.Click("MainPageGroupUI/CreateGroupButton");
            // The page shows alice's quota of 5 groups, with up to 50 members each.
            Assert.True(client.RunUntil(() => TextOf("CreateGroupUI/GroupNumText") == "5个"));
            Assert.Equal("50人", TextOf("CreateGroupUI/GroupRoleMaxNumText"));
            EngineHost.StepFrames(1);

            foreach (string name in new[] { "牌友群", "周末群" })
            {
                client.Type("CreateGroupUI/GroupNameInputField", name);
                client.Click("CreateGroupUI/CreateButton");
            }
            // Two valid names give two success tips; Tips counts each tip separately.
            Assert.True(client.RunUntil(() => Tips().Count(t => t == "创建群成功！") == 2));
            client.Type("CreateGroupUI/GroupNameInputField", "一二三四五六七八九十百");
            client.Click("CreateGroupUI/CreateButton");
            // The overlong name is refused at once on the client, since it is checked without
            // waiting. The server's "参数错误" that follows shows the request is still sent.
            Assert.Contains("群名字过长", Tips());
            Assert.True(client.RunUntil(() => Tips().Contains("参数错误")), "the server did not refuse the name");

            client.Click("TopBarUI/BackButton");
            string list = "MainPageGroupUI/" + Grid;
            Assert.True(client.RunUntil(() => Column(list, "NameText").OrderBy(x => x).SequenceEqual(new[] { "周末群", "牌友群" })));
            client.Click("MainPageGroupUI/CreateGroupButton");
            // Only the two groups were created, so the quota drops from 5 to 3.
            Assert.True(client.RunUntil(() => TextOf("CreateGroupUI/GroupNumText") == "3个"));
        }
    }
}
