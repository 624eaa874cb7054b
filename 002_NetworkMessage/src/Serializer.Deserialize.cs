/*
 * Turns protobuf-net input back into message objects by mapping an integer type key to a
 * type-specific Read overload. The Deserialize override gets a key, an existing instance or null,
 * and a ProtoReader. It casts the instance to the type chosen by the key and hands it, together
 * with the reader, to the matching Read, returning that call's result as an object. Value types
 * such as AlertType or CommandID go through small helpers that substitute the type's default when
 * no instance is given. The keys follow the case-insensitive alphabetical order of the type names,
 * so adding or renaming a type shifts every key after it.
 */
namespace Network.Message
{
  /// <summary>
  /// The protocol serializer
  /// </summary>
  public sealed partial class Serializer : ProtoBuf.Meta.TypeModel
  {
    /// <summary>
    /// Called by the protobuf-net TypeModel machinery with the key it resolved for the type being
    /// read. The value is the instance to populate, or null. For reference types, a null value
    /// survives the cast and reaches Read unchanged. A non-null instance of the wrong type makes
    /// the cast throw InvalidCastException. The reader must already be positioned on the object's
    /// data, because every branch reads from the same source.
    /// </summary>
    protected override object Deserialize(int key, object value, ProtoBuf.ProtoReader source)
    {
      // Each case is tied to one key number, so the numbers here must match the keys the model
      // hands out for the same types. For example, key 13 reaches ReadCommandID, and key 54 casts
      // to IntIntME. Reordering cases is harmless, but changing a number makes that key read a
      // different type.
      switch (key)
      {
        case 0: return Read(((AddFriendRequest)value), source);
        case 1: return Read(((AlertNotify)value), source);
        // Value types are not cast inline. Casting a null object to an enum or struct would throw
        // while unboxing, so the helper handles the null case first.
        case 2: return ReadAlertType(value, source);
        case 3: return Read(((AllDismissRoomVoteInfoNotify)value), source);
        case 4: return Read(((AnswerAddFriendMAnswer)value), source);
        case 5: return Read(((AnswerAddFriendNotify)value), source);
        case 6: return Read(((AnswerAddFriendRequest)value), source);
        // AtrribType is read through its helper for the same reason as AlertType: a plain cast of
        // null would fail.
        case 7: return ReadAtrribType(value, source);
        case 8: return Read(((BattleDetailVo)value), source);
        case 9: return Read(((BindGameAccountNotify)value), source);
        case 10: return Read(((BuyGoodsAnswer)value), source);
        case 11: return Read(((BuyGoodsRequest)value), source);
        case 12: return Read(((CardDetailsInfo)value), source);
        // CommandID follows the same null-safe helper route rather than a direct cast.
        case 13: return ReadCommandID(value, source);
        case 14: return Read(((CreateGroupAnswer)value), source);
        case 15: return Read(((CreateGroupRequest)value), source);
        case 16: return Read(((CreateRoleAnswer)value), source);
        case 17: return Read(((CreateRoleRequest)value), source);
        case 18: return Read(((CreateRoomAnswer)value), source);
        case 19: return Read(((CreateRoomInfoGroupNotify)value), source);
        case 20: return Read(((CreateRoomRequest)value), source);
        case 21: return Read(((DeleteFriendAnswer)value), source);
        case 22: return Read(((DeleteFriendRequest)value), source);
        case 23: return Read(((DismissRoomNotity)value), source);
        case 24: return Read(((DismissRoomVoteInfo)value), source);
        case 25: return Read(((DismissRoomVoteResultNotity)value), source);
        case 26: return Read(((DynamicVars)value), source);
        case 27: return Read(((EnterGameHallAnswer)value), source);
        case 28: return Read(((EnterGameHallRequest)value), source);
        case 29: return Read(((EnterRoomAnswer)value), source);
        case 30: return Read(((EnterRoomRequest)value), source);
        case 31: return Read(((EnterRoundNotify)value), source);
        case 32: return Read(((FindRoleByNameAnswer)value), source);
        case 33: return Read(((FindRoleByNameRequest)value), source);
        case 34: return Read(((FriendData)value), source);
        case 35: return Read(((GameLoginAnswer)value), source);
        case 36: return Read(((GameLoginRequest)value), source);
        case 37: return Read(((GamePingEcho)value), source);
        case 38: return Read(((GetFriendDataAnswer)value), source);
        case 39: return Read(((GetFriendDataRequest)value), source);
        case 40: return Read(((GetFriendListAnswer)value), source);
        case 41: return Read(((GetFriendListRequest)value), source);
        case 42: return Read(((GetStrangersAnswer)value), source);
        case 43: return Read(((GetStrangersRequest)value), source);
        case 44: return Read(((GiftToFriendAnswer)value), source);
        case 45: return Read(((GiftToFriendRequset)value), source);
        case 46: return Read(((GiftToRoleLog)value), source);
        case 47: return Read(((GroupBaseData)value), source);
        case 48: return Read(((GroupInfoAnswer)value), source);
        case 49: return Read(((GroupInfoRequest)value), source);
        case 50: return Read(((GroupListAnswer)value), source);
        case 51: return Read(((GroupListRequest)value), source);
        case 52: return Read(((GroupMemberData)value), source);
        case 53: return Read(((HoldCardsVo)value), source);
        case 54: return Read(((IntIntME)value), source);
        case 55: return Read(((IntStrME)value), source);
        case 56: return Read(((InviteJoinGroupRequest)value), source);
        case 57: return Read(((InviteJoinGroupRequestAnswer)value), source);
        case 58: return Read(((KickGroupMemberNotify)value), source);
        case 59: return Read(((KickGroupMemberRequest)value), source);
        case 60: return Read(((LocalPlayerInfo)value), source);
        case 61: return Read(((LoginAnswer)value), source);
        case 62: return Read(((LoginRequest)value), source);
        // MaJiangCommandID uses a helper here, whereas MJ message classes in nearby cases are cast
        // directly.
        case 63: return ReadMaJiangCommandID(value, source);
        case 64: return Read(((MemberExitGroupNotify)value), source);
        case 65: return Read(((MemberExitGroupRequest)value), source);
        case 66: return Read(((MJActivityNotify)value), source);
        case 67: return Read(((MJBattleBillingDetailNotify)value), source);
        case 68: return Read(((MJBattleBillingDetailRequest)value), source);
        case 69: return Read(((MJBattleOfItem)value), source);
        case 70: return Read(((MJBattleRecordAnswer)value), source);
        case 71: return Read(((MJBattleRecordRequest)value), source);
        case 72: return Read(((MJBattleResultsNotify)value), source);
        case 73: return Read(((MJBattleResultsRequest)value), source);
        case 74: return Read(((MJCalculationResults)value), source);
        // MJCardColor is a value type, so it is routed through ReadMJCardColor instead of an
        // inline cast.
        case 75: return ReadMJCardColor(value, source);
        case 76: return Read(((MJCardInfo)value), source);
        case 77: return Read(((MJChangeCardInfoNotify)value), source);
        case 78: return Read(((MJChangeCardNotify)value), source);
        case 79: return Read(((MJChangeCardRequest)value), source);
        case 80: return ReadMJChangeCardsWay(value, source);
        case 81: return Read(((MJClientActivityNotify)value), source);
        case 82: return Read(((MJClientActivityRequest)value), source);
        case 83: return Read(((MJClientHurtInfoNotify)value), source);
        // MJCurrenyType is cast directly like the message classes, not routed through a helper. A
        // null value therefore only reaches Read safely if this type is a reference type.
        case 84: return Read(((MJCurrenyType)value), source);
        case 85: return Read(((MJHoldCardsNotify)value), source);
        case 86: return Read(((MJHuInfo)value), source);
        case 87: return ReadMJHuPosition(value, source);
        case 88: return Read(((MJHurtVo)value), source);
        case 89: return Read(((MJOtherPlayerCards)value), source);
        case 90: return Read(((MJOutCardActivityRequest)value), source);
        case 91: return Read(((MJPlayerGameStatus)value), source);
        case 92: return Read(((MJPlayerLoseNotify)value), source);
        case 93: return Read(((MJPlayerOperableCard)value), source);
        case 94: return Read(((MJPlayerQueInfo)value), source);
        case 95: return Read(((MJPlayerScenesInfo)value), source);
        case 96: return ReadMJPlayerStatus(value, source);
        case 97: return Read(((MJReadyAllInfoNotify)value), source);
        case 98: return Read(((MJReadyRequest)value), source);
        case 99: return Read(((MJRecoverCardsInfoVo)value), source);
        case 100: return ReadMJRoomStatus(value, source);
        case 101: return Read(((MJScenesInfoNotify)value), source);
        case 102: return Read(((MJSettlementNotify)value), source);
        case 103: return Read(((MJStatusNotify)value), source);
        case 104: return Read(((MJSureQueInfoNotify)value), source);
        case 105: return Read(((MJSureQueNotify)value), source);
        case 106: return Read(((MJSureQueRequest)value), source);
        case 107: return Read(((MJSyncCardNumberNotify)value), source);
        case 108: return Read(((MJSyncCrrentJuNotify)value), source);
        case 109: return Read(((MJSyncRoomStatusNotify)value), source);
        case 110: return Read(((ModifyAttribAnswer)value), source);
        case 111: return Read(((NewMemberJoinGroupNotify)value), source);
        case 112: return Read(((NimAddFriendAnswer)value), source);
        case 113: return Read(((NimAgreeAddFriendRequest)value), source);
        // NimCommandID uses the null-safe helper, like the other command-ID types.
        case 114: return ReadNimCommandID(value, source);
        case 115: return Read(((NimCreateTeamAnswer)value), source);
        case 116: return Read(((NimCreateTeamRequest)value), source);
        case 117: return Read(((NimDelFriendAnswer)value), source);
        case 118: return Read(((NimDelFriendRequest)value), source);
        case 119: return Read(((NimInviteTeamAnswer)value), source);
        case 120: return Read(((NimInviteTeamRequest)value), source);
        case 121: return Read(((NimKickMemeberAnswer)value), source);
        case 122: return Read(((NimKickMemeberRequest)value), source);
        case 123: return Read(((NimleaveTeamAnswer)value), source);
        case 124: return Read(((NimleaveTeamRequest)value), source);
        case 125: return Read(((PlayerDismissRoomAnswer)value), source);
        case 126: return Read(((PlayerDismissRoomNotity)value), source);
        case 127: return Read(((PlayerDismissRoomReplyNotity)value), source);
        case 128: return Read(((PlayerDismissRoomReplyRequest)value), source);
        case 129: return Read(((PlayerDismissRoomRequest)value), source);
        case 130: return Read(((PlayerEnterRoomNotity)value), source);
        case 131: return Read(((PlayerExitRoomNotity)value), source);
        case 132: return Read(((PlayerExitRoomRequest)value), source);
        case 133: return Read(((PlayerGiftLogRequest)value), source);
        case 134: return Read(((PlayerJoinGroupNotify)value), source);
        case 135: return Read(((PlayerRoomDirInfo)value), source);
        case 136: return Read(((PlayGameLog)value), source);
        case 137: return Read(((PlayGameLogAnswer)value), source);
        case 138: return Read(((PlayGameLogRequest)value), source);
        case 139: return Read(((PlayGiftLogAnswer)value), source);
        case 140: return Read(((QuickMessageNotify)value), source);
        case 141: return Read(((RemotePlayer)value), source);
        case 142: return Read(((RemotePlayerExitGroupNotify)value), source);
        case 143: return Read(((RemoteRoomInfo)value), source);
        case 144: return Read(((SearchRoleData)value), source);
        case 145: return Read(((SendAddFriendBegNotify)value), source);
        case 146: return Read(((SendQuickMessageRequest)value), source);
        case 147: return Read(((ServerInfo)value), source);
        case 148: return Read(((ServerNominateAnswer)value), source);
        case 149: return Read(((ServerNominateRequest)value), source);
        case 150: return Read(((StrBoolME)value), source);
        case 151: return Read(((StrIntME)value), source);
        case 152: return Read(((StrStrME)value), source);
        case 153: return Read(((SystemMsgNotify)value), source);
        case 154: return Read(((WelcomeNotify)value), source);
        case 155: return Read(((YDRActivityNotify)value), source);
        case 156: return Read(((YDRClientActivityNotify)value), source);
        case 157: return Read(((YDRClientActivityRequest)value), source);
        // YDRCommandID and the YDR status types below follow the same helper pattern as their MJ
        // counterparts.
        case 158: return ReadYDRCommandID(value, source);
        case 159: return Read(((YDRGameStartNotify)value), source);
        case 160: return Read(((YDRHurtVo)value), source);
        case 161: return Read(((YDRLongCardInfo)value), source);
        case 162: return ReadYDRoomStatus(value, source);
        case 163: return Read(((YDROtherPlayerCards)value), source);
        case 164: return Read(((YDROutCardActivityRequest)value), source);
        case 165: return Read(((YDRPlayerChiCardsInfo)value), source);
        case 166: return Read(((YDRPlayerGameStatus)value), source);
        case 167: return Read(((YDRPlayerOperableCard)value), source);
        case 168: return Read(((YDRPlayerScenesInfo)value), source);
        case 169: return ReadYDRPlayerStatus(value, source);
        case 170: return Read(((YDRReadyAllInfoNotify)value), source);
        case 171: return Read(((YDRReadyRequest)value), source);
        case 172: return Read(((YDRScenesInfoNotify)value), source);
        case 173: return Read(((YDRSettlementNotify)value), source);
        case 174: return Read(((YDRStatusNotify)value), source);
        case 175: return Read(((YDRSyncCardNumberNotify)value), source);
        case 176: return Read(((YDRSyncCrrentJuNotify)value), source);
        case 177: return Read(((YDRSyncHoldCardsNotify)value), source);
        case 178: return Read(((YDRSyncRoomStatusNotify)value), source);
        // Any key outside 0 to 178, such as -1 or 179, yields null instead of throwing. A caller
        // cannot tell this from a Read that itself returned null.
        default: return null;
      }
    }

    /// <summary>
    /// Unboxes the given AlertType when one exists, otherwise starts from default(AlertType), which
    /// is the zero value. The overload's result is boxed into object on return. For example, a null
    /// value reads with default(AlertType) as the starting value, while a boxed AlertType is
    /// unboxed and passed through.
    /// </summary>
    internal static object ReadAlertType(object value, ProtoBuf.ProtoReader source)
    {
      return value != null ? Read(((AlertType)value), source) : Read(default(AlertType), source);
    }

    /// <summary>
    /// Same null-to-default pattern as ReadAlertType. A non-null value that is not a boxed
    /// AtrribType throws InvalidCastException while unboxing.
    /// </summary>
    internal static object ReadAtrribType(object value, ProtoBuf.ProtoReader source)
    {
      return value != null ? Read(((AtrribType)value), source) : Read(default(AtrribType), source);
    }

    /// <summary>
    /// Null becomes default(CommandID) before Read is called, so the overload never receives a null
    /// for this value type.
    /// </summary>
    internal static object ReadCommandID(object value, ProtoBuf.ProtoReader source)
    {
      return value != null ? Read(((CommandID)value), source) : Read(default(CommandID), source);
    }

    /// <summary>
    /// Feeds Read either the unboxed MaJiangCommandID or its zero default, depending on whether an
    /// instance was supplied.
    /// </summary>
    internal static object ReadMaJiangCommandID(object value, ProtoBuf.ProtoReader source)
    {
      return value != null ? Read(((MaJiangCommandID)value), source) : Read(default(MaJiangCommandID), source);
    }

    /// <summary>
    /// Same null-to-default handling for MJCardColor. The boxed result of Read becomes the object
    /// returned through Deserialize.
    /// </summary>
    internal static object ReadMJCardColor(object value, ProtoBuf.ProtoReader source)
    {
      return value != null ? Read(((MJCardColor)value), source) : Read(default(MJCardColor), source);
    }

    /// <summary>
    /// Passes the unboxed MJChangeCardsWay, or its default when value is null, to the matching
    /// Read.
    /// </summary>
    internal static object ReadMJChangeCardsWay(object value, ProtoBuf.ProtoReader source)
    {
      return value != null ? Read(((MJChangeCardsWay)value), source) : Read(default(MJChangeCardsWay), source);
    }

    /// <summary>
    /// The null check must come before the cast, since unboxing null to MJHuPosition throws rather
    /// than giving the default.
    /// </summary>
    internal static object ReadMJHuPosition(object value, ProtoBuf.ProtoReader source)
    {
      return value != null ? Read(((MJHuPosition)value), source) : Read(default(MJHuPosition), source);
    }

    /// <summary>
    /// Resolves a missing MJPlayerStatus instance to the type's zero value and reads from there.
    /// </summary>
    internal static object ReadMJPlayerStatus(object value, ProtoBuf.ProtoReader source)
    {
      return value != null ? Read(((MJPlayerStatus)value), source) : Read(default(MJPlayerStatus), source);
    }

    /// <summary>
    /// Same pattern for MJRoomStatus. The instance is unboxed when present, and
    /// default(MJRoomStatus) is used when absent.
    /// </summary>
    internal static object ReadMJRoomStatus(object value, ProtoBuf.ProtoReader source)
    {
      return value != null ? Read(((MJRoomStatus)value), source) : Read(default(MJRoomStatus), source);
    }

    /// <summary>
    /// Reads a NimCommandID, starting from the default when the caller supplied no existing value.
    /// </summary>
    internal static object ReadNimCommandID(object value, ProtoBuf.ProtoReader source)
    {
      return value != null ? Read(((NimCommandID)value), source) : Read(default(NimCommandID), source);
    }

    /// <summary>
    /// Reads a YDRCommandID, substituting default(YDRCommandID) for a null value so the unboxing
    /// cast is never applied to null.
    /// </summary>
    internal static object ReadYDRCommandID(object value, ProtoBuf.ProtoReader source)
    {
      return value != null ? Read(((YDRCommandID)value), source) : Read(default(YDRCommandID), source);
    }

    /// <summary>
    /// Handles YDRoomStatus the same way: null maps to the type's default, and anything else must
    /// be a boxed YDRoomStatus.
    /// </summary>
    internal static object ReadYDRoomStatus(object value, ProtoBuf.ProtoReader source)
    {
      return value != null ? Read(((YDRoomStatus)value), source) : Read(default(YDRoomStatus), source);
    }

    /// <summary>
    /// Last helper, mirroring the others for YDRPlayerStatus. The cast and the default are both
    /// needed to cover each possible input.
    /// </summary>
    internal static object ReadYDRPlayerStatus(object value, ProtoBuf.ProtoReader source)
    {
      return value != null ? Read(((YDRPlayerStatus)value), source) : Read(default(YDRPlayerStatus), source);
    }

    /// <summary>
    /// A public parameterless constructor, so the model can be created with new Serializer(). It
    /// sets no state in this part of the class.
    /// </summary>
    public Serializer()
    {
    }
  }
}
