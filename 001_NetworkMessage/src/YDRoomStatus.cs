/*
 * Room state codes for YDR, numbered 1 to 8 and serialized by protobuf-net as those integers under
 * the attribute names.
 */
namespace Network.Message
{
  /// <summary>
  ///  房间状态
  /// </summary>
  [global::ProtoBuf.ProtoContract(Name = @"YDRoomStatus")]
  public enum YDRoomStatus
  {

    /// <summary>
    /// No member has the value 0, so a default-initialized YDRoomStatus matches none of these names
    /// and should be checked for before switching on room state.
    /// </summary>
    [global::ProtoBuf.ProtoEnum(Name = @"READY", Value = 1)]
    READY = 1,

    [global::ProtoBuf.ProtoEnum(Name = @"DISPATCHER_CARD", Value = 2)]
    DISPATCHER_CARD = 2,

    [global::ProtoBuf.ProtoEnum(Name = @"QI_CARD", Value = 3)]
    QI_CARD = 3,

    [global::ProtoBuf.ProtoEnum(Name = @"TOU_CARD", Value = 4)]
    TOU_CARD = 4,

    [global::ProtoBuf.ProtoEnum(Name = @"PLAYING", Value = 5)]
    PLAYING = 5,

    [global::ProtoBuf.ProtoEnum(Name = @"OVER", Value = 6)]
    OVER = 6,

    [global::ProtoBuf.ProtoEnum(Name = @"NO_QI_OVER", Value = 7)]
    NO_QI_OVER = 7,

    [global::ProtoBuf.ProtoEnum(Name = @"HUANG_JU", Value = 8)]
    HUANG_JU = 8,
  }

}
