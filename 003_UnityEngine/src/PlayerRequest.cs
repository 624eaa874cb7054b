/*
 * Extension methods on NetworkManager that build request messages and send them, some also naming
 * the answer command. Friend list, name-card lookup and friend requests call the NIM API directly
 * instead of the game server. For delete friend, create group, invite, kick and leave group,
 * isTest chooses between the platform's chat SDK service, addressed by accid strings, and a Nim
 * message sent to the server by uid. Group listing always goes through the chat SDK service.
 */
using System;
using System.Collections.Generic;
using Network.Message;
using NIM;
using NIM.Friend;

public static class PlayerRequest
{
	/// <summary>
	/// When true, group and friend edits use the platform's chat SDK with accid strings; when
	/// false, they go to the game server with numeric ids.
	/// </summary>
	public static bool isTest = false;

	public static void DoPlayerEnterGame(this NetworkManager networkManager)
	{
		// Like the room and log requests below, this passes the matching answer command as a third
		// argument to Send.
		networkManager.Send(CommandID.ENTER_GAMEHALL_REQUEST, new EnterGameHallRequest(), CommandID.ENTER_GAMEHALL_ANSWER);
	}

	public static void CreateRoomRequest(this NetworkManager networkManager, int type, int subtype, List<int> playtypeList, int baseNum, int MaxManNum, string teamId, int extId = 0)
	{
		// Copies the arguments into the message; teamId becomes gId and MaxManNum becomes
		// maxplayer.
		CreateRoomRequest createRoomRequest = new CreateRoomRequest();
		createRoomRequest.type = type;
		createRoomRequest.subtype = subtype;
		createRoomRequest.playtype.AddRange(playtypeList);
		createRoomRequest.basescore = baseNum;
		createRoomRequest.maxplayer = MaxManNum;
		createRoomRequest.gId = teamId;
		networkManager.Send(CommandID.CREATE_ROOM_REQUEST, createRoomRequest, CommandID.CREATE_ROOM_ANSWER);
	}

	public static void EnterRoomRequest(this NetworkManager networkManager, int roomId)
	{
		EnterRoomRequest enterRoomRequest = new EnterRoomRequest();
		enterRoomRequest.roomId = roomId;
		networkManager.Send(CommandID.ENTER_ROOM_REQUEST, enterRoomRequest, CommandID.ENTER_ROOM_ANSWER);
	}

	public static void SendQuickMessageRequest(this NetworkManager networkManager, int index)
	{
		SendQuickMessageRequest sendQuickMessageRequest = new SendQuickMessageRequest();
		// The quick-message index is sent as msgId.
		sendQuickMessageRequest.msgId = index;
		networkManager.Send(CommandID.SEND_QUICK_MESSAGE_REQUEST, sendQuickMessageRequest);
	}

	public static void PlayerExitRoomRequest(this NetworkManager networkManager)
	{
		// Exit and dismiss requests carry no fields and pass no answer command.
		networkManager.Send(CommandID.PLAYER_EXIT_ROOM_REQUEST, new PlayerExitRoomRequest());
	}

	public static void PlayerDismissRoomRequest(this NetworkManager networkManager)
	{
		networkManager.Send(CommandID.PLAYER_DISMISS_ROOM_REQUEST, new PlayerDismissRoomRequest());
	}

	public static void PlayerDismissRoomReplyRequest(this NetworkManager networkManager, bool result)
	{
		PlayerDismissRoomReplyRequest playerDismissRoomReplyRequest = new PlayerDismissRoomReplyRequest();
		playerDismissRoomReplyRequest.result = result;
		networkManager.Send(CommandID.PLAYER_DISMISS_ROOM_REPLY_REQUEST, playerDismissRoomReplyRequest);
	}

	public static void BuyGoodsRequest(this NetworkManager networkManager, string code, int count)
	{
		BuyGoodsRequest buyGoodsRequest = new BuyGoodsRequest();
		buyGoodsRequest.code = code;
		buyGoodsRequest.count = count;
		// code and count are sent as given, with no range check on count.
		networkManager.Send(CommandID.BUY_GOODS_REQUEST, buyGoodsRequest);
	}

	public static void PlayerGetFriendListRequest(this NetworkManager networkManager)
	{
		// Ignores networkManager; the NIM friend API passes the list to
		// PlayerHandler.FriendsListResultDelegate.
		FriendAPI.GetFriendsList(PlayerHandler.FriendsListResultDelegate);
	}

	public static void FindRoleByNameRequest(this NetworkManager networkManager, string name)
	{
		List<string> list = new List<string>();
		list.Add(name);
		// Queries a single name card for the given string; the result goes to
		// PlayerHandler.OnGetNameCardCompleted.
		NIM.User.UserAPI.QueryUserNameCardOnline(list, PlayerHandler.OnGetNameCardCompleted);
		UnityEngine.Debug.Log("查询ID" + name);
	}

	public static void FindPlayerByNameRequest(this NetworkManager networkManager, string name)
	{
	}

	public static void AddFriendRequest(this NetworkManager networkManager, string accid)
	{
		// Sends an ask-type friend request whose message holds the local player's uid, so uid 42
		// gives {accid:42}; OnAddFriend only logs the outcome.
		FriendAPI.ProcessFriendRequest(accid, NIMVerifyType.kNIMVerifyTypeAsk, "{accid:" + GameManager.Instance.DataPool.localPlayerInfo.uid + "}", OnAddFriend);
	}

	private static void OnAddFriend(int resCode, string jsonExtension, IntPtr userData)
	{
		// Success and failure are only logged, not passed back to any caller.
		if (resCode == (int)ResponseCode.kNIMResSuccess)
		{
			UnityEngine.Debug.Log(string.Format("Request to add friend sucess,{0}", jsonExtension));
		}
		else
		{
			UnityEngine.Debug.Log(string.Format("Request to add friend failed,{0}", (ResponseCode)resCode));
		}
	}

	public static void AnswerAddFriendRequest(this NetworkManager networkManager, int uid)
	{
		NimAgreeAddFriendRequest nimAgreeAddFriendRequest = new NimAgreeAddFriendRequest();
		nimAgreeAddFriendRequest.uid = uid;
		// Acceptance goes to the game server by numeric uid rather than through NIM.
		networkManager.Send(NimCommandID.AGREE_ADD_FREINED_REQUEST, nimAgreeAddFriendRequest);
	}

	public static void DeleteFriendRequest(this NetworkManager networkManager, string accid, int uid = 0)
	{
		// accid is used only in test mode and uid only otherwise; left at its default, the server
		// request names uid 0.
		if (isTest)
		{
			PlatformManager.Current.IMChatSDK.DeleteFriend(accid);
		}
		else
		{
			NimDelFriendRequest nimDelFriendRequest = new NimDelFriendRequest();
			nimDelFriendRequest.uid = uid;
			networkManager.Send(NimCommandID.DEL_FREINED_REQUEST, nimDelFriendRequest);
		}
	}

	public static void GetStrangersRequest(this NetworkManager networkManager)
	{
		networkManager.Send(CommandID.GET_STRANGERS_REQUEST, new GetStrangersRequest());
	}

	public static void GroupListRequest(this NetworkManager networkManager)
	{
		// No isTest branch here: the listing always comes from the chat SDK service.
		PlatformManager.Current.IMChatSDK.QueryAllMyTeams();
	}

	public static void CreateGroupRequest(this NetworkManager networkManager, string name)
	{
		if (isTest)
		{
			PlatformManager.Current.IMChatSDK.CreateGroupRequest(name);
		}
		else
		{
			NimCreateTeamRequest nimCreateTeamRequest = new NimCreateTeamRequest();
			nimCreateTeamRequest.tname = name;
			networkManager.Send(NimCommandID.CREATE_TEAM_REQUEST, nimCreateTeamRequest);
		}
	}

	public static void GroupInfoRequest(this NetworkManager networkManager, int gid)
	{
		GroupInfoRequest groupInfoRequest = new GroupInfoRequest();
		groupInfoRequest.gid = gid;
		// The group id here is an int, while the NIM-based group calls take a string id.
		networkManager.Send(CommandID.GROUP_INFO_REQUEST, groupInfoRequest, CommandID.GROUP_INFO_ANSWER);
	}

	public static void InviteJoinGroupRequest(this NetworkManager networkManager, string groupid, string accid, int uid = 0)
	{
		if (isTest)
		{
			PlatformManager.Current.IMChatSDK.Invite(groupid, accid);
		}
		else
		{
			NimInviteTeamRequest nimInviteTeamRequest = new NimInviteTeamRequest();
			nimInviteTeamRequest.gid = groupid;
			// A single uid is added to the message's uid list.
			nimInviteTeamRequest.uid.Add(uid);
			networkManager.Send(NimCommandID.INVITE_TEAM_REQUEST, nimInviteTeamRequest, NimCommandID.INVITE_TEAM_ANSWER);
		}
	}

	public static void KickGroupMemberRequest(this NetworkManager networkManager, string groupid, string accid, int uid = 0)
	{
		if (isTest)
		{
			PlatformManager.Current.IMChatSDK.KickTeamMember(groupid, accid);
		}
		else
		{
			NimKickMemeberRequest nimKickMemeberRequest = new NimKickMemeberRequest();
			nimKickMemeberRequest.gid = groupid;
			nimKickMemeberRequest.uid = uid;
			networkManager.Send(NimCommandID.KICK_MEMEBER_REQUEST, nimKickMemeberRequest, NimCommandID.KICK_MEMEBER_ANSWER);
		}
	}

	public static void MemberExitGroupRequest(this NetworkManager networkManager, string gid)
	{
		if (isTest)
		{
			PlatformManager.Current.IMChatSDK.MemberExitGroupRequest(gid);
		}
		else
		{
			NimleaveTeamRequest nimleaveTeamRequest = new NimleaveTeamRequest();
			nimleaveTeamRequest.gid = gid;
			networkManager.Send(NimCommandID.LEAVE_TEAM_REQUEST, nimleaveTeamRequest);
		}
	}

	public static void GiftToFriendRequset(this NetworkManager networkManager, string sendToUid, int gold)
	{
		GiftToFriendRequset giftToFriendRequset = new GiftToFriendRequset();
		// sendToUid must be a decimal integer string; int.Parse throws on anything else before
		// anything is sent.
		giftToFriendRequset.sendToUid = int.Parse(sendToUid);
		giftToFriendRequset.gold = gold;
		networkManager.Send(CommandID.GIFT_FIREND_GOLD_REQUEST, giftToFriendRequset, CommandID.GIFT_FIREND_GOLD_ANSWER);
	}

	public static void PlayGameLogRequest(this NetworkManager networkManager)
	{
		// Sends an empty request and names PLAY_GAME_LOG_ANSWER as its answer.
		networkManager.Send(CommandID.PLAY_GAME_LOG_REQEUST, new PlayGameLogRequest(), CommandID.PLAY_GAME_LOG_ANSWER);
	}

	public static void PlayerGiftLogRequest(this NetworkManager networkManager, int type)
	{
		PlayerGiftLogRequest playerGiftLogRequest = new PlayerGiftLogRequest();
		playerGiftLogRequest.type = type;
		networkManager.Send(CommandID.GIFT_LOG_REQEUST, playerGiftLogRequest, CommandID.GIFT_LOG_ANSWER);
	}
}
