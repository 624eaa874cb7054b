/*
 * Player state codes for YDR, serialized by protobuf-net as the integers 1 to 4.
 */
namespace Network.Message
{
  /// <summary>
  ///  玩家状态 
  /// </summary>
  [global::ProtoBuf.ProtoContract(Name = @"YDRPlayerStatus")]
  public enum YDRPlayerStatus
  {

    /// <summary>
    /// No member has the value 0, which is what default(YDRPlayerStatus) holds.
    /// </summary>
    [global::ProtoBuf.ProtoEnum(Name = @"READY_ING", Value = 1)]
    READY_ING = 1,

    [global::ProtoBuf.ProtoEnum(Name = @"READY_OK", Value = 2)]
    READY_OK = 2,

    [global::ProtoBuf.ProtoEnum(Name = @"XIA_Ke", Value = 3)]
    XIA_Ke = 3,

    [global::ProtoBuf.ProtoEnum(Name = @"BAO_ZI", Value = 4)]
    BAO_ZI = 4,
  }

}
