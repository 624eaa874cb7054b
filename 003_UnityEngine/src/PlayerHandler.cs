/*
 * Receives game-server answers and notifications through methods marked GameNetworkHandler and
 * turns them into local effects: writes to GameManager.Instance.DataPool, state switches through
 * ChangeTo, UI prompts, and static events for subscribers. Room dismissal is tracked in
 * DataPool.roomPlayerDismissDic across several handlers. A dismiss request recreates it, replies
 * update it, a full vote result rebuilds it, and the final outcome sets it to null. The NIM friend
 * and name-card callbacks at the end raise their events through Loom.QueueOnMainThread instead of
 * directly.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using Network.Message;
using UnityEngine;
using NIM.Friend;
using NIM.User;

[NetworkHandlerClass]
public class PlayerHandler
{

    /// <summary>
    /// A waiting answer is ignored, and a non-empty failure reason is shown and ends handling.
    /// Otherwise the player info is stored and the uid is passed to VoiceManager.SetAppInfo. The
    /// flow then either switches straight to WorldState when GameConfig.IsPending is true, or logs
    /// into IM chat with the player's NIM account id and token.
    /// </summary>
    [GameNetworkHandler(CommandID.ENTER_GAMEHALL_ANSWER)]
    public void OnEnterGameAnswer(EnterGameHallAnswer answer)
    {
        if (answer.isWaiting)
        {
            return;
        }
        if (!string.IsNullOrEmpty(answer.failureReason))
        {
            MessageBox.Prompt(answer.failureReason);
            return;
        }
        // The IM chat login below reads nimtoken back from this object, so this assignment has to
        // come first.
        GameManager.Instance.DataPool.localPlayerInfo = answer.player;


        VoiceManager.Instance.SetAppInfo(answer.player.uid.ToString());
        if (GameConfig.IsPending)
        {
            GameManager.Instance.ChangeTo<WorldState>();
        }
        else
        {
            Debug.Log("GameManager.Instance.DataPool.GetPlayerNimAccid()" + GameManager.Instance.DataPool.GetPlayerNimAccid());
			PlatformManager.Current.IMChatSDK.LoginIMChat(GameManager.Instance.DataPool.GetPlayerNimAccid(),
				GameManager.Instance.DataPool.localPlayerInfo.nimtoken);
        }


    }

    [GameNetworkHandler(CommandID.GAME_SYSTEM_MSG_NOTIFY)]
    public void OnSystemMsgNotify(SystemMsgNotify answer)
    {
        // A message is added only while the current state is a WorldState; in any other state,
        // such as a room, the notification is dropped.
        WorldState world_state = GameManager.Instance.currentState as WorldState;
        if (world_state != null)
        {
            world_state.AddNewSysMessage(answer.msg);
        }
    }

    public static event Action<QuickMessageNotify> Event_QUICK_MESSAGE_NOTITY;
    [GameNetworkHandler(CommandID.QUICK_MESSAGE_NOTITY)]
    public void OnQuickMessageNotify(QuickMessageNotify answer)
    {
        // The null check skips raising when nothing is subscribed; every event raised in this
        // class uses the same guard.
        if (Event_QUICK_MESSAGE_NOTITY != null)
        {
            Event_QUICK_MESSAGE_NOTITY(answer);
        }
    }


    public static event Action<RemoteRoomInfo> EVENT_CREATE_ROOM_COMPLETE;
    [GameNetworkHandler(CommandID.CREATE_ROOM_ANSWER)]
    public void OnCreateRoomAnswer(CreateRoomAnswer answer)
    {
        // A result of 0 means success; any other result does nothing, not even raise the event.
        // Subscribers hear of the room before the enter-room request goes out when needEnterRoom
        // is set.
        if (answer.result == 0)//创建成功
        {
            if (EVENT_CREATE_ROOM_COMPLETE != null)
            {
                EVENT_CREATE_ROOM_COMPLETE(answer.roomInfo);
            }
            if (answer.needEnterRoom)
            {
                PlayerRequest.EnterRoomRequest(GameManager.Instance.NetworkManager, answer.roomId);
            }

        }
    }


    /// <summary>
    /// A result of 0 enters the room here, and -1 hands the server info and room id to GameManager
    /// to enter the room on another server. Any other result returns to WorldState unless already
    /// there, first clearing the dismiss votes and closing the exit-result UI.
    /// </summary>
    [GameNetworkHandler(CommandID.ENTER_ROOM_ANSWER)]
    public void OnEnterRoomAnswer(EnterRoomAnswer answer)
    {

        if (answer.result == 0)
        {
            RemoteRoomInfo roomInfo = answer.roomInfo;


            // The result passed to this callback is not used.
            PlatformManager.Current.RealTimeVoice.JoinRoom(roomInfo.roomId.ToString(), (int result) =>
            {
            });




            // Only gameType 1 with subType 10001 switches to MJRoomState. ChangeTo must run first,
            // because the cast and setup calls below act on whatever currentState is afterwards.
            if (roomInfo.gameType == 1 && roomInfo.gameSubType == 10001)
            {
                GameManager.Instance.ChangeTo<MJRoomState>();
                MJRoomState mjRoomState = GameManager.Instance.currentState as MJRoomState;
                mjRoomState.SetRoomInfo(answer.roomInfo);
                mjRoomState.SetRoomJuNum();
                mjRoomState.OnRoomInit(answer);

            }
            // Voice joins the room for every successful answer, whatever the game type, after any
            // mahjong room setup above.
            VoiceManager.Instance.GetVoice.JoinRoom(roomInfo.roomId.ToString(), VoiceManager.Instance.JoinRoomCompleteEvent,
                VoiceManager.Instance.JoinRoomFailedEvent);

        }
        else if (answer.result == -1)
        {
            //进入远程服务器房间
            GameManager.Instance.EnterRoomOtherServer(answer.severInfo, answer.roomInfo.roomId);
        }
        else
        {
            // Skipped when already in WorldState, so a failed enter from the hall leaves the
            // current state untouched.
            if (!(GameManager.Instance.currentState is WorldState))
            {
                GameManager.Instance.DataPool.roomPlayerDismissDic = null;
                MJExitRoomResultUI.Close();
                GameManager.Instance.ChangeTo<WorldState>();
            }
        }
    }

    [GameNetworkHandler(CommandID.PLAYER_ENTER_ROOM_NOTIFY)]
    public void OnPlayerEnterRoomNotity(PlayerEnterRoomNotity answer)
    {

        // The current state must be a RoomState, since its room info is read without a null check.
        // Only the 1/10001 mode queues a player-enter action.
        RoomState cur_room_state = GameManager.Instance.currentState as RoomState;
        if (cur_room_state.GetRoomInfo().gameType == 1 &&//麻将
            cur_room_state.GetRoomInfo().gameSubType == 10001)//血流成河
        {
            new MJPlayerEnterRoomAction(answer, "玩家加入房间").Exec();
        }
    }


    [GameNetworkHandler(CommandID.GIFT_FIREND_GOLD_ANSWER)]
    public void OnGiftToFriendAnswer(GiftToFriendAnswer answer)
    {
        // Only success shows a tip; other results produce no message.
        if (answer.result == 0)
        {
            TipsUI.Show(true, L10N.Localize("赠送成功！"));
        }
    }

    [GameNetworkHandler(CommandID.ENTER_ROUND_NOTIFY)]
    public void OnPlayerEnterRoundNotify(EnterRoundNotify notify)
    {
        // The queue is always started, then paused while a scene is still loading so queued
        // actions wait, or played at once otherwise.
        PlayActionQueueManager.Instance.StartQueue();
        if (GameSceneManager.isLoading)
        {
            PlayActionQueueManager.Instance.Pause();
        }
        else
        {
            PlayActionQueueManager.Instance.Play();
        }
    }

    public static event Action Event_UPDATE_PLAYER_DATA;
    [GameNetworkHandler(CommandID.PLAYER_MODIFY_ATTRIB_VALUE)]
    public void OnModifyAttribAnswer(ModifyAttribAnswer answer)
    {
        // Each attribute is written as an int cast of answer.data. An unknown type changes
        // nothing, but the update event is still raised.
        switch (answer.type)
        {
            case AtrribType.GOLD:
                GameManager.Instance.DataPool.localPlayerInfo.gold = (int)answer.data;
                break;
            case AtrribType.MONEY:
                GameManager.Instance.DataPool.localPlayerInfo.money = (int)answer.data;
                break;
            case AtrribType.ROOMCARD:
                GameManager.Instance.DataPool.localPlayerInfo.roomcard = (int)answer.data;
                break;
            case AtrribType.COMMISSION_GOLD:
                GameManager.Instance.DataPool.localPlayerInfo.commission_gold = (int)answer.data;
                break;
            case AtrribType.COMMISSION_MONEY:
                GameManager.Instance.DataPool.localPlayerInfo.commission_money = (int)answer.data;
                break;
            default:
                break;
        }
        if (Event_UPDATE_PLAYER_DATA != null)
        {
            Event_UPDATE_PLAYER_DATA();
        }
    }

    [GameNetworkHandler(CommandID.PLAYER_EXIT_ROOM_NOTIFY)]
    public void OnPlayerExitRoomNotity(PlayerExitRoomNotity answer)
    {
        RoomState cur_room_state = GameManager.Instance.currentState as RoomState;
        if (cur_room_state.GetRoomInfo().gameType == 1 &&//麻将
            cur_room_state.GetRoomInfo().gameSubType == 10001)//血流成河
        {
            // An exit by the local player empties the vote dictionary if it exists, sets roomId to
            // -1 (the same value the dismiss handlers use), and returns to WorldState; other
            // players' exits are queued as an action.
            if (answer.uid == GameManager.Instance.DataPool.localPlayerInfo.uid)
            {
                //如果是自己退出了房间
                if (GameManager.Instance.DataPool.roomPlayerDismissDic != null)
                {
                    GameManager.Instance.DataPool.roomPlayerDismissDic.Clear();
                }
                GameManager.Instance.DataPool.localPlayerInfo.roomId = -1;
                GameManager.Instance.ChangeTo<WorldState>();
            }
            else
            {
                new MJPlayerExitRoomAction(answer, "玩家离开房间").Exec();
            }
        }
    }

    public static event Action<PlayerDismissRoomNotity> Event_PLAYER_DISMISS_ROOM;
    [GameNetworkHandler(CommandID.PLAYER_DISMISS_ROOM_NOTITY)]
    public void OnPlayerDismissRoomNotity(PlayerDismissRoomNotity answer)
    {
        // Each dismiss notification starts a fresh dictionary, so earlier votes are dropped and
        // only the requester's uid is marked true until replies arrive.
        GameManager.Instance.DataPool.roomPlayerDismissDic = new Dictionary<int, bool>();
        GameManager.Instance.DataPool.roomPlayerDismissDic[answer.uid] = true;
        if (Event_PLAYER_DISMISS_ROOM != null)
        {
            Event_PLAYER_DISMISS_ROOM(answer);
        }
        Debug.Log("退出房间信息广播 请求者不会收到此广播信息" + ObjectOutput.Dump(GameManager.Instance.DataPool.roomPlayerDismissDic));
    }

    public static event Action<PlayerDismissRoomReplyNotity> Event_PLAYER_DISMISS_ROOM_REPLY;
    [GameNetworkHandler(CommandID.PLAYER_DISMISS_ROOM_REPLY_NOTITY)]
    public void OnPlayerDismissRoomReplyNotity(PlayerDismissRoomReplyNotity answer)
    {
        // The dictionary is indexed without a null check, so it must already have been created by
        // a dismiss or full vote notification. A later reply for the same uid overwrites the
        // earlier one.
        GameManager.Instance.DataPool.roomPlayerDismissDic[answer.uid] = answer.result;
        Debug.Log("玩家解散回复结果广播" + ObjectOutput.Dump(GameManager.Instance.DataPool.roomPlayerDismissDic));
        if (Event_PLAYER_DISMISS_ROOM_REPLY != null)
        {
            Event_PLAYER_DISMISS_ROOM_REPLY(answer);
        }
    }

    [GameNetworkHandler(CommandID.PLAYER_ALL_DISMISS_ROOM_VOTE_RESULT_NOTIFY)]
    public void OnAllDismissRoomVoteInfoNotify(AllDismissRoomVoteInfoNotify answer)
    {
        // Rebuilt from the full list, so it holds exactly the uids in allResult, and a duplicate
        // uid keeps its last result. No event is raised here.
        GameManager.Instance.DataPool.roomPlayerDismissDic = new Dictionary<int, bool>();
        foreach (DismissRoomVoteInfo info in answer.allResult)
        {
            GameManager.Instance.DataPool.roomPlayerDismissDic[info.uid] = info.result;
        }
    }

    [GameNetworkHandler(CommandID.DISMISS_ROOM_NOTITY)]
    public void OnDismissRoomNotity(DismissRoomNotity answer)
    {

        // Ends the room whatever the current state is: votes are cleared, roomId is set to -1, and
        // the game returns to WorldState.
        GameManager.Instance.DataPool.roomPlayerDismissDic = null;
        GameManager.Instance.DataPool.localPlayerInfo.roomId = -1;
        GameManager.Instance.ChangeTo<WorldState>();
    }

    public static event Action<DismissRoomVoteResultNotity> Event_DISMISS_ROOM_VOTE_RESULT_NOTIFY;
    [GameNetworkHandler(CommandID.DISMISS_ROOM_VOTE_RESULT_NOTIFY)]
    public void OnDismissRoomVoteResultNotity(DismissRoomVoteResultNotity answer)
    {
        // Votes are cleared whatever the outcome. A passed vote leaves the room the same way
        // DismissRoomNotity does, and only a rejected vote is reported to subscribers.
        GameManager.Instance.DataPool.roomPlayerDismissDic = null;
        if (answer.result)
        {
            GameManager.Instance.DataPool.localPlayerInfo.roomId = -1;
            GameManager.Instance.ChangeTo<WorldState>();
        }
        else
        {
            if (Event_DISMISS_ROOM_VOTE_RESULT_NOTIFY != null)
            {
                Event_DISMISS_ROOM_VOTE_RESULT_NOTIFY(answer);
            }
        }
    }


    public static event Action<BuyGoodsAnswer> Event_BUY_GOODS_ANSWER;
    [GameNetworkHandler(CommandID.BUY_GOODS_ANSWER)]
    public void OnBuyGoodsAnswer(BuyGoodsAnswer answer)
    {
        if (Event_BUY_GOODS_ANSWER != null)
        {
            Event_BUY_GOODS_ANSWER(answer);
        }
    }

    public static event Action<PlayGiftLogAnswer> Event_GIFT_WATER_ANSWER;
    [GameNetworkHandler(CommandID.GIFT_LOG_ANSWER)]
    public void OnPlayGameLogAnswer(PlayGiftLogAnswer answer)
    {
        if (Event_GIFT_WATER_ANSWER != null)
        {
            Event_GIFT_WATER_ANSWER(answer);
        }
    }

    public static event Action<List<PlayGameLog>> Event_BATTLE_WATER_ANSWER;
    [GameNetworkHandler(CommandID.PLAY_GAME_LOG_ANSWER)]
    public void OnPlayGameLogAnswer(PlayGameLogAnswer answer)
    {

        // Subscribers receive only the logs list, not the whole answer.
        Debug.Log("收到战绩流水结果" + ObjectOutput.Dump(answer.logs));
        if (Event_BATTLE_WATER_ANSWER != null)
        {
            Event_BATTLE_WATER_ANSWER(answer.logs);
        }
    }

    public static event Action<GetFriendListAnswer> Event_GET_FRIENDS_ANSWER;
    [GameNetworkHandler(CommandID.GET_FRIENDS_ANSWER)]
    public void OnGetFriendListAnswer(GetFriendListAnswer answer)
    {
        foreach (FriendData data in answer.listData)
        {
            FriendInfo info = new FriendInfo();
            info.PlayerData = data;
        }


        if (Event_GET_FRIENDS_ANSWER != null)
        {
            Event_GET_FRIENDS_ANSWER(answer);
        }
    }

    public static event Action<DeleteFriendAnswer> Event_DEL_FRIEND_ANSWER;
    [GameNetworkHandler(CommandID.DEL_FRIEND_ANSWER)]
    public void OnDeleteFriendAnswer(DeleteFriendAnswer answer)
    {
    }

    public static event Action<GetFriendDataAnswer> Event_GET_FRIEND_DATA_ANSWER;
    [GameNetworkHandler(CommandID.GET_FRIEND_DATA_ANSWER)]
    public void OnGetFriendDataAnswer(GetFriendDataAnswer answer)
    {
        if (Event_GET_FRIEND_DATA_ANSWER != null)
        {
            Event_GET_FRIEND_DATA_ANSWER(answer);
        }
    }

    public static event Action<GetStrangersAnswer> Event_GET_STRANGERS_ANSWER;
    [GameNetworkHandler(CommandID.GET_STRANGERS_ANSWER)]
    public void OnGetStrangersAnswer(GetStrangersAnswer answer)
    {

        // An empty stranger list is not forwarded to subscribers.
        if (answer.friends.Count == 0)
        {

            return;
        }

        if (Event_GET_STRANGERS_ANSWER != null)
        {
            Event_GET_STRANGERS_ANSWER(answer);
        }
    }

    public static event Action<CreateGroupAnswer> Event_CREATE_GROUP_ANSWER;
    [GameNetworkHandler(CommandID.CREATE_GROUP_ANSWER)]
    public void OnCreateGroupAnswer(CreateGroupAnswer answer)
    {
    }

    public static event Action Event_GROUP_LIST_ANSWER;
    [GameNetworkHandler(CommandID.GROUP_LIST_ANSWER)]
    public void OnGroupListAnswer(GroupListAnswer answer)
    {
    }

    [GameNetworkHandler(CommandID.GROUP_INFO_ANSWER)]
    public void OnGroupInfoAnswer(GroupInfoAnswer answer)
    {

    }

    [GameNetworkHandler(CommandID.INVITE_JION_GROUP_ANSWER)]
    public void OnInviteJoinGroupRequestAnswer(InviteJoinGroupRequestAnswer answer)
    {
        // Result 0 shows the success tip and result 1 the full-group tip; any other result shows
        // nothing.
        if (answer.result == 0)
        {
            TipsUI.Show(true, L10N.Localize("邀请玩家成功"));

        }
        else if (answer.result == 1)
        {
            TipsUI.Show(false, L10N.Localize("群成员已满"));
        }

    }

    public static event Action<string> Event_PLAYER_JOIN_GROUP_NOTIFY;
    [GameNetworkHandler(CommandID.PLAYER_JOIN_GROUP_NOTIFY)]
    public void OnPlayerJoinGroupNotify(PlayerJoinGroupNotify answer)
    {
    }

    public static event Action NEW_MEMBER_JOIN_GROUP_NOTIFY;
    [GameNetworkHandler(CommandID.NEW_MEMBER_JOIN_GROUP_NOTIFY)]
    public void OnNewMemberJoinGroupNotify(NewMemberJoinGroupNotify answer)
    {
    }

    public static event Action<string> Event_KICK_GROUP_MEMBER_NOTIFY;
    [GameNetworkHandler(CommandID.KICK_GROUP_MEMBER_NOTIFY)]
    public void OnKickGroupMemberNotify(KickGroupMemberNotify answer)
    {
    }

    [GameNetworkHandler(CommandID.GROUP_MEMBER_EXIT_NOTIFY)]
    public void OnMemberExitGroupNotify(MemberExitGroupNotify answer)
    {

    }

    public static event Action Event_REMOTE_PLAYER_MEMBER_EXIT_NOTIFY;
    [GameNetworkHandler(CommandID.REMOTE_PLAYER_MEMBER_EXIT_NOTIFY)]
    public void OnRemotePlayerExitGroupNotify(RemotePlayerExitGroupNotify answer)
    {
    }

    [GameNetworkHandler(CommandID.BIND_GAME_ACCOUNT_NOTIFY)]
    public void OnBindGameAccountNotify(BindGameAccountNotify notify)
    {
        // Both outcomes show a box whose callback calls PlatformManager.Current.Exit. On bind the
        // exit happens only when result is true, while on unbind it happens whatever the user
        // answers.
        if (notify.bind)
        {
            MessageBox.AutoMsgBox(L10N.Localize("您已经成为代理，重新登录后将拥有代理权限!"), true, false, (bool result) =>
            {
                if (result)
                {
                    PlatformManager.Current.Exit();
                }
            });
        }
        else
        {
            MessageBox.AutoMsgBox(L10N.Localize("您已经被取消代理权限,需重新登录！"), true, false, (bool result) =>
            {
                PlatformManager.Current.Exit();
            });
        }
    }

	#region
	/// <summary>
	/// Collects each profile's account id and requests their name cards, whose reply goes to
	/// OnGetMyNameCard. A null friends object raises Event_GET_FRIENDS_RESULT with null on the main
	/// thread, while a null or empty profile list raises nothing.
	/// </summary>
	internal static void FriendsListResultDelegate(NIMFriends friends)
	{
		Debug.Log("收到好友关系回调");
		if (friends != null)
		{
            if (friends.ProfileList != null)
			{
				List<string> Ids = new List<string>();
				foreach (NIMFriendProfile profile in friends.ProfileList)
				{
                    Debug.Log("获取好友列表信息" + profile.AccountId);
					Ids.Add(profile.AccountId);
				}

				if (Ids.Count > 0)
				{
					UserAPI.GetUserNameCard(Ids, OnGetMyNameCard);
				}
			}
		}
		else
		{
            Loom.QueueOnMainThread(() =>
            {
                if (Event_GET_FRIENDS_RESULT != null)
                {
                    Event_GET_FRIENDS_RESULT(null);
                }
            });
		}
	}

    /// <summary>
    /// A null array raises the result event with null, the same way a null friends object does.
    /// </summary>
    private static void OnGetMyNameCard(NIM.User.UserNameCard[] list)
    {
        if (list != null)
        {
            List<UserNameCard> nameCards = new List<UserNameCard>();
            nameCards.AddRange(list);
            // Keeps the first card for each AccountId, because an item survives only if FindIndex
            // returns its own index. For example, ids A, B, A give first indexes 0, 1, 0, so the
            // card at index 2 is dropped. The cost grows with the square of the list length.
            nameCards = nameCards.Where((x, i) => { return nameCards.FindIndex(z => z.AccountId == x.AccountId) == i; }).ToList();
            foreach (var item in nameCards)
            {
                Debug.Log("好友列表信息" + item.AccountId);
            }
            // FriendList is assigned right away on the callback's thread, while subscribers are
            // notified later through the main-thread queue.
            GameManager.Instance.DataPool.FriendList = nameCards;
            Loom.QueueOnMainThread(() =>
            {
                if (Event_GET_FRIENDS_RESULT != null)
                {
                    Event_GET_FRIENDS_RESULT(nameCards);
                }
            });
        }
        else
        {
            Loom.QueueOnMainThread(() =>
            {
                if (Event_GET_FRIENDS_RESULT != null)
                {
                    Event_GET_FRIENDS_RESULT(null);
                }
            });
        }
    }

    public static event Action<List<UserNameCard>> Event_GET_FRIENDS_RESULT;
    #endregion

    #region
    public static event Action<UserNameCard> Event_FIND_ROLE_BY_NAME_ANSWER;
    /// <summary>
    /// On the main thread, only the first card of a non-empty array is sent to subscribers; a null
    /// or empty array raises nothing.
    /// </summary>
    internal static void OnGetNameCardCompleted(UserNameCard[] list)
    {
        Loom.QueueOnMainThread(() =>
        {
            //帐户简片
            if (list != null && list.Any())
            {
                if (Event_FIND_ROLE_BY_NAME_ANSWER != null)
                {
                    Event_FIND_ROLE_BY_NAME_ANSWER(list[0]);
                }
            }
        });
    }
    #endregion

}
