/*
 * Command codes for the YDR message family, declared as a protobuf-net enum so each code travels
 * as its integer value under the attribute's schema name. The codes run consecutively from 4352 to
 * 4361 and then resume at 4368.
 */
namespace Network.Message
{

  [global::ProtoBuf.ProtoContract(Name = @"YDRCommandID")]
  public enum YDRCommandID
  {

    /// <summary>
    /// The attribute Value and the member value are kept equal and must change together, or
    /// serialized codes stop matching what the other side expects.
    /// </summary>
    [global::ProtoBuf.ProtoEnum(Name = @"YDR_READY_REQUEST", Value = 4352)]
    YDR_READY_REQUEST = 4352,

    [global::ProtoBuf.ProtoEnum(Name = @"YDR_STATUS_NOTIFY", Value = 4353)]
    YDR_STATUS_NOTIFY = 4353,

    [global::ProtoBuf.ProtoEnum(Name = @"YDR_SYNC_CURRENT_JU_NOTIFY", Value = 4354)]
    YDR_SYNC_CURRENT_JU_NOTIFY = 4354,

    [global::ProtoBuf.ProtoEnum(Name = @"YDR_SYNC_CARD_NUMBER_NOTIFY", Value = 4355)]
    YDR_SYNC_CARD_NUMBER_NOTIFY = 4355,

    [global::ProtoBuf.ProtoEnum(Name = @"YDR_SYNC_HOLD_CARDS_NOTIFY", Value = 4356)]
    YDR_SYNC_HOLD_CARDS_NOTIFY = 4356,

    [global::ProtoBuf.ProtoEnum(Name = @"YDR_READY_ALL_INFO_NOTIFY", Value = 4357)]
    YDR_READY_ALL_INFO_NOTIFY = 4357,

    [global::ProtoBuf.ProtoEnum(Name = @"YDR_SYNC_ROOM_STATUS_NOTIFY", Value = 4358)]
    YDR_SYNC_ROOM_STATUS_NOTIFY = 4358,

    [global::ProtoBuf.ProtoEnum(Name = @"YDR_ACTIVITY_NOTIFY", Value = 4359)]
    YDR_ACTIVITY_NOTIFY = 4359,

    [global::ProtoBuf.ProtoEnum(Name = @"YDR_CLIENT_ACTIVITY_REQUEST", Value = 4360)]
    YDR_CLIENT_ACTIVITY_REQUEST = 4360,

    [global::ProtoBuf.ProtoEnum(Name = @"YDR_CLIENT_ACTIVITY_NOTIFY", Value = 4361)]
    YDR_CLIENT_ACTIVITY_NOTIFY = 4361,

    /// <summary>
    /// This code is 4368, not 4362, so an ID cannot be found by adding an offset to
    /// YDR_READY_REQUEST and must be read from its member.
    /// </summary>
    [global::ProtoBuf.ProtoEnum(Name = @"YDR_OUT_CRAD_ACTIVITY_REQUEST", Value = 4368)]
    YDR_OUT_CRAD_ACTIVITY_REQUEST = 4368,

    [global::ProtoBuf.ProtoEnum(Name = @"YDR_GAME_START_NOTIFY", Value = 4369)]
    YDR_GAME_START_NOTIFY = 4369,

    [global::ProtoBuf.ProtoEnum(Name = @"YDR_SCENES_INFO_NOTIFY", Value = 4370)]
    YDR_SCENES_INFO_NOTIFY = 4370,

    [global::ProtoBuf.ProtoEnum(Name = @"YDR_SETTLEMENT_NOTIFY", Value = 4371)]
    YDR_SETTLEMENT_NOTIFY = 4371,
  }

}
