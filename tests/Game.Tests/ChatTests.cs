using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using NIM;
using NIM.Messagelog;
using NIM.Session;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>
/// Chat, friends and groups: each job from the hall, as the user runs it, through the IM replacement and the
/// server stand-in. The others (bob, carol) are players of the server whose own clients made their part of the IM
/// state (friendships, groups, messages), here written to the IM store directly.
/// </summary>
public class ChatTests
{
    const string Input = "GameChatUI/InputPlanel/";

    readonly GameClient client = GameClient.Start();
    string me, bob, carol;

    /// <summary>Signs in as alice, with bob and carol as her friends, and shows them in the hall.</summary>
    void LogIn()
    {
        bob = client.Server.AddPlayer("bob").Uid.ToString();
        carol = client.Server.AddPlayer("carol").Uid.ToString();
        client.LoginToHall("alice");
        me = client.Server.Players.First(p => p.Name == "alice").Uid.ToString();
        LocalStore.Change(s =>
        {
            s.AddFriend(bob, me);
            s.AddFriend(carol, me);
        });
        Assert.True(client.RunUntil(() => !LocalStore.Load().Inbox.ContainsKey(me)));
        client.Click("MainPageGroupUI/Tabs/FriendButton");
        Assert.True(client.RunUntil(() => TextOf("Comp_grid/ItemView0/NameText") == "bob"));
    }

    void OpenChatWithBob()
    {
        LogIn();
        OpenChat("bob");
    }

    /// <summary>Clicks the hall's first row and runs until its chat is open and started.</summary>
    void OpenChat(string title)
    {
        client.Click("Comp_grid/ItemView0");
        Assert.True(client.RunUntil(() => TextOf("TopBarUI/TitleText") == title && EngineHost.Find(Input + "SendButton") == null));
    }

    /// <summary>Opens the chat of the group 牌友群 (owned by alice or by bob, with the other as member).</summary>
    string OpenGroupChat(bool mine)
    {
        string tid = null;
        LogIn();
        LocalStore.Change(s =>
        {
            tid = s.CreateTeam(mine ? me : bob, "牌友群").TeamId;
            s.AddTeamMember(tid, mine ? bob : me, null);
        });
        client.Click("MainPageGroupUI/Tabs/GroupButton");
        Assert.True(client.RunUntil(() => TextOf("Comp_grid/ItemView0/NameText") == "牌友群"));
        OpenChat("牌友群");
        return tid;
    }

    static string TextOf(string path)
    {
        GameObject go = EngineHost.Find(path);
        return go != null ? go.GetComponent<Text>().text : null;
    }

    /// <summary>True when an open window (a tip, a prompt, a page) shows this text.</summary>
    static bool Shows(string text)
    {
        return EngineHost.Windows().Any(w => w.Texts.Any(t => t.Value == text));
    }

    /// <summary>The chat rows, top to bottom, as "prefab:text".</summary>
    static List<string> Rows()
    {
        Transform content = EngineHost.Find("GameChatUI/ChatMsgPanel/Viewport/Content").transform;
        var rows = new List<string>();
        for (int i = 0; i < content.childCount; i++)
        {
            Transform row = content.GetChild(i);
            Transform text = row.Find("ChatMsgBg/InfoText") ?? row.Find("VoiceChatMsgBg/TimeText");
            rows.Add(row.name.Replace("(Clone)", "") + ":" + text.GetComponent<Text>().text);
        }
        return rows;
    }

    static List<NIMIMMessage> Log(string owner)
    {
        List<NIMIMMessage> log;
        return LocalStore.Load().Messages.TryGetValue(owner, out log) ? log : new List<NIMIMMessage>();
    }

    static NIMIMMessage Message(NIMIMMessage m, string from, string to, NIMSessionType type = NIMSessionType.kNIMSessionTypeP2P)
    {
        m.SenderID = from;
        m.ReceiverID = to;
        m.SessionType = type;
        m.TimeStamp = NimUtility.DateTimeConvert.ToTimetag(DateTime.Now);
        m.ClientMsgID = Guid.NewGuid().ToString();
        m.NeedCounting = true;
        return m;
    }

    static void Send(NIMIMMessage m)
    {
        LocalStore.Change(s => s.AddMessage(m));
    }

    [Fact]
    public void ChatWithAFriend()
    {
        using (client)
        {
            LogIn();
            Send(Message(new NIMTextMessage { TextContent = "早上好" }, bob, me));
            Assert.True(client.RunUntil(() => TextOf("Comp_grid/ItemView0/TalkNumText") == "1"));
            client.Click("Comp_grid/ItemView0");

            // The history, marked read as the chat opens.
            Assert.True(client.RunUntil(() => EngineHost.Find("Content/OthePlayerChatMsg(Clone)") != null));
            Assert.Equal(new[] { "OthePlayerChatMsg:早上好" }, Rows());
            Assert.All(Log(me), m => Assert.Equal(NIMMsgLogStatus.kNIMMsgLogStatusRead, m.MsgLogStatus));
            Assert.Equal(0, LocalStore.Load().Sessions[me].Single().UnreadCount);

            // Text and an emoji; a character the chat cannot show is dropped, and an empty message cannot be sent.
            client.Type(Input + "TextInputField", "😀");
            Assert.False(EngineHost.Click(Input + "SendButton"));
            client.Type(Input + "TextInputField", "你好");
            client.Click(Input + "EmojiButton");
            client.Click("EnomjiList/EmojiObj1");
            client.Click(Input + "SendButton");
            Assert.Contains(Log(bob), m => m.SenderID == me && ((NIMTextMessage)m).TextContent == "你好[大笑]");
            Assert.Equal("", EngineHost.Find(Input + "TextInputField").GetComponent<InputField>().text);
            Assert.False(EngineHost.Click(Input + "SendButton"));

            // A message received while the chat is open is shown and gets its read receipt; one from another friend is not.
            Send(Message(new NIMTextMessage { TextContent = "在吗" }, carol, me));
            Send(Message(new NIMTextMessage { TextContent = "下午打牌？" }, bob, me));
            Assert.True(client.RunUntil(() => Rows().Count == 3));
            Assert.Equal(new[] { "OthePlayerChatMsg:早上好", "MyChatMsg:你好[大笑]", "OthePlayerChatMsg:下午打牌？" }, Rows());
            Assert.True(client.RunUntil(() => Log(me).Where(m => m.SenderID == bob).All(m => m.MsgLogStatus == NIMMsgLogStatus.kNIMMsgLogStatusRead)));
            Assert.NotEqual(NIMMsgLogStatus.kNIMMsgLogStatusRead, Log(me).Single(m => m.SenderID == carol).MsgLogStatus);
        }
    }

    [Fact]
    public void VoiceMessages()
    {
        using (client)
        {
            OpenChatWithBob();
            client.Click(Input + "VoiceChatButton");
            Assert.True(EngineHost.Press(Input + "VoiceButton"));
            Assert.True(client.RunUntil(() => TextOf(Input + "tempVoiceObj/FileChatMsgBg/TimeText") == "1''"));
            Assert.True(EngineHost.Release(Input + "VoiceButton"));
            Assert.True(client.RunUntil(() => Rows().Count == 1));
            Assert.Equal("MYVoiceObj:1\"", Rows()[0]);
            var sent = (NIMAudioMessage)Log(bob).Single(m => m.SenderID == me);
            Assert.True(sent.AudioAttachment.Duration > 500 && File.Exists(sent.AudioAttachment.RemoteUrl));

            // bob's voice message: a click fetches it and plays it for its length.
            string nos = Path.Combine(LocalStore.Folder, "nos", "bob.aac");
            File.WriteAllText(nos, "2500");
            Send(Message(new NIMAudioMessage { AudioAttachment = new NIMAudioAttachment { Duration = 2500, RemoteUrl = nos } }, bob, me));
            Assert.True(client.RunUntil(() => Rows().Count == 2));
            Assert.Equal("OthePlayerVoiceObj:2\"", Rows()[1]);
            client.Click("Content/OthePlayerVoiceObj(Clone)");
            Assert.True(client.RunUntil(() => NIMAudio.AudioAPI.GetPlayTime() == 2500));
            Assert.True(File.Exists(Path.Combine(LocalStore.Folder, "download", me, "bob.aac")));
        }
    }

    [Fact]
    public void DeleteAFriend()
    {
        using (client)
        {
            OpenChatWithBob();
            client.Click("TopBarUI/DeleteButton");
            Assert.True(Shows("是否删除该好友？"));
            client.Click("MessageBox(Clone)/OkButton");
            Assert.True(client.RunUntil(() => Shows("删除好友成功！") && EngineHost.Find("MainPageGroupUI") != null));
            Assert.False(LocalStore.Load().AreFriends(me, bob));
            Assert.True(client.RunUntil(() => TextOf("Comp_grid/ItemView0/NameText") == "carol" && EngineHost.Find("Comp_grid/ItemView1") == null));

            // carol, the last friend, ends it from her side while alice chats with her: back to an empty friend list.
            OpenChat("carol");
            LocalStore.Change(s => s.RemoveFriend(carol, me));
            Assert.True(client.RunUntil(() => EngineHost.Find("GameChatUI") == null && TextOf("MainPageGroupUI/NameText") == "alice"));
            Assert.True(client.RunUntil(() => EngineHost.Find("Comp_grid/ItemView0") == null));
        }
    }

    [Fact]
    public void GroupMembersInviteAndKick()
    {
        using (client)
        {
            string tid = OpenGroupChat(mine: true);
            client.Click("TopBarUI/ViewfamilysButton");
            Assert.True(client.RunUntil(() => TextOf("GroupDetailUI/Comp_Scroll/Comp_grid/ItemView1/NameText") == "bob"));
            Assert.Equal("alice", TextOf("GroupDetailUI/Comp_Scroll/Comp_grid/ItemView0/NameText"));
            Assert.Null(EngineHost.Find("Comp_grid/ItemView0/DeleteButton")); // the owner cannot be kicked

            // Invite: the friends not in the group are offered.
            client.Click("GroupDetailUI/AddButton");
            Assert.True(client.RunUntil(() => TextOf("SearchAndAddUI/Comp_Scroll/Comp_grid/ItemView0/NameText") == "carol"));
            Assert.Null(EngineHost.Find("SearchAndAddUI/Comp_Scroll/Comp_grid/ItemView1"));
            client.Click("SearchAndAddUI/Comp_Scroll/Comp_grid/ItemView0/AddButton");
            Assert.True(client.RunUntil(() => Shows("邀请成功！")));
            // carol is invited and joins when she accepts (in her message centre).
            Assert.Equal(new[] { me, bob }, LocalStore.Load().TeamMembers[tid]);
            Assert.Contains(LocalStore.Load().SysMessages[carol], m => m.MsgType == NIM.SysMessage.NIMSysMsgType.kNIMSysMsgTypeTeamInvite && m.ReceiverId == tid);
            LocalStore.Change(s => s.AddTeamMember(tid, carol, carol));

            // Kick bob.
            client.Click("TopBarUI/BackButton");
            Assert.True(client.RunUntil(() => TextOf("GroupDetailUI/Comp_Scroll/Comp_grid/ItemView2/NameText") == "carol"));
            client.Click("GroupDetailUI/Comp_Scroll/Comp_grid/ItemView1/DeleteButton");
            client.Click("MessageBox(Clone)/OkButton");
            Assert.True(client.RunUntil(() => Shows("踢出成功！") && TextOf("GroupDetailUI/Comp_Scroll/Comp_grid/ItemView1/NameText") == "carol"));
            Assert.Equal(new[] { me, carol }, LocalStore.Load().TeamMembers[tid]);
        }
    }

    [Fact]
    public void GroupChatThenLeave()
    {
        using (client)
        {
            string tid = OpenGroupChat(mine: false);
            Send(Message(new NIMTextMessage { TextContent = "三缺一" }, bob, tid, NIMSessionType.kNIMSessionTypeTeam));
            Assert.True(client.RunUntil(() => Rows().Contains("OthePlayerChatMsg:三缺一")));
            client.Type(Input + "TextInputField", "来了");
            client.Click(Input + "SendButton");
            Assert.Contains(Log(bob), m => m.SessionType == NIMSessionType.kNIMSessionTypeTeam && m is NIMTextMessage t && t.TextContent == "来了");

            // Being removed from another group, or another member joining or leaving, leaves the chat open; the
            // latter is a line in it.
            string other = null;
            LocalStore.Change(s => { other = s.CreateTeam(bob, "麻友群").TeamId; s.AddTeamMember(other, me, null); });
            LocalStore.Change(s => s.RemoveTeamMember(other, me, true, bob));
            LocalStore.Change(s => s.AddTeamMember(tid, carol, carol));
            LocalStore.Change(s => s.RemoveTeamMember(tid, carol, false, carol));
            Assert.True(client.RunUntil(() => Shows("玩家：carol加入了该群") && Shows("玩家：carol退出了该群")));
            Assert.NotNull(EngineHost.Find(Input + "TextInputField"));

            // Only the owner sees the members; a member may leave.
            Assert.Null(EngineHost.Find("TopBarUI/ViewfamilysButton"));
            client.Click("TopBarUI/ExitfamilysButton");
            client.Click("MessageBox(Clone)/OkButton");
            Assert.True(client.RunUntil(() => Shows("你退出了群") && EngineHost.Find("MainPageGroupUI") != null));
            Assert.Equal(new[] { bob }, LocalStore.Load().TeamMembers[tid]);
        }
    }

    [Fact]
    public void ShareAGroupInvite()
    {
        var logged = new List<string>();
        Action<LogType, string> previousHandler = EngineHost.LogHandler;
        EngineHost.LogHandler = (type, text) => logged.Add(text);
        try
        {
            using (client)
            {
                string tid = OpenGroupChat(mine: true);
                client.Click("TopBarUI/ViewfamilysButton");
                Assert.True(client.RunUntil(() => EngineHost.Find("GroupDetailUI/Comp_Scroll/Comp_grid/ItemView1") != null));
                client.Click("TopBarUI/ShareButton");
                // The share sheet listens from its first frame on.
                string invite = string.Format("群号{0}【牌友群】，玩家alice（ID:{1}）邀请你加入", tid, me);
                Assert.True(client.RunUntil(() => EngineHost.Click("ShareUI/WeixinButton") &&
                    logged.Any(l => l.StartsWith("ShareSDK: share to WeChat") && l.Contains(invite))));
                client.Click("ShareUI/BackButton");
                Assert.True(client.RunUntil(() => EngineHost.Find("ShareUI") == null));
            }
        }
        finally
        {
            EngineHost.LogHandler = previousHandler;
        }
    }

    [Fact]
    public void GiftGoldToAFriend()
    {
        using (client)
        {
            OpenChatWithBob();
            client.Click(Input + "GiveButton");
            Assert.True(client.RunUntil(() => TextOf("GiveAwayUI/MyNumText") == "1万"));

            // More than alice has: refused, nothing moves.
            client.Type("GiveAwayUI/NumInputField", "20000");
            client.Click("GiveAwayUI/GiveButton");
            Assert.True(client.RunUntil(() => Shows("您的麻豆不足不能赠送!")));
            Assert.Equal(10000, client.Server.Players.First(p => p.Name == "bob").Gold);

            OpenChat("bob");
            client.Click(Input + "GiveButton");
            Assert.True(client.RunUntil(() => TextOf("GiveAwayUI/MyNumText") == "1万"));
            client.Type("GiveAwayUI/NumInputField", "3000");
            client.Click("GiveAwayUI/GiveButton");
            Assert.True(client.RunUntil(() => Shows("赠送成功！") && TextOf("MainPageGroupUI/GoldText") == "7000"));
            Assert.Equal(13000, client.Server.Players.First(p => p.Name == "bob").Gold);
        }
    }
}
