/*
 * Numeric command codes for friend and team messages, declared as a protobuf-net enum so each code
 * travels as its integer value under the attribute's schema name. The codes run from 57344 to
 * 57355 in pairs: each request has an even value and its answer takes the next odd one, so 57344
 * is answered by 57345.
 */
namespace Network.Message
{

  [global::ProtoBuf.ProtoContract(Name = @"NimCommandID")]
  public enum NimCommandID
  {

    /// <summary>
    /// Each attribute Value equals the member's own value, and renumbering either one stops it
    /// matching peers built on the old number.
    /// </summary>
    [global::ProtoBuf.ProtoEnum(Name = @"AGREE_ADD_FREINED_REQUEST", Value = 57344)]
    AGREE_ADD_FREINED_REQUEST = 57344,

    [global::ProtoBuf.ProtoEnum(Name = @"AGREE_ADD_FREINED_ANSWER", Value = 57345)]
    AGREE_ADD_FREINED_ANSWER = 57345,

    [global::ProtoBuf.ProtoEnum(Name = @"DEL_FREINED_REQUEST", Value = 57346)]
    DEL_FREINED_REQUEST = 57346,

    [global::ProtoBuf.ProtoEnum(Name = @"DEL_FREINED_ANSWER", Value = 57347)]
    DEL_FREINED_ANSWER = 57347,

    [global::ProtoBuf.ProtoEnum(Name = @"CREATE_TEAM_REQUEST", Value = 57348)]
    CREATE_TEAM_REQUEST = 57348,

    [global::ProtoBuf.ProtoEnum(Name = @"CREATE_TEAM_ANSWER", Value = 57349)]
    CREATE_TEAM_ANSWER = 57349,

    [global::ProtoBuf.ProtoEnum(Name = @"INVITE_TEAM_REQUEST", Value = 57350)]
    INVITE_TEAM_REQUEST = 57350,

    [global::ProtoBuf.ProtoEnum(Name = @"INVITE_TEAM_ANSWER", Value = 57351)]
    INVITE_TEAM_ANSWER = 57351,

    [global::ProtoBuf.ProtoEnum(Name = @"KICK_MEMEBER_REQUEST", Value = 57352)]
    KICK_MEMEBER_REQUEST = 57352,

    [global::ProtoBuf.ProtoEnum(Name = @"KICK_MEMEBER_ANSWER", Value = 57353)]
    KICK_MEMEBER_ANSWER = 57353,

    [global::ProtoBuf.ProtoEnum(Name = @"LEAVE_TEAM_REQUEST", Value = 57354)]
    LEAVE_TEAM_REQUEST = 57354,

    [global::ProtoBuf.ProtoEnum(Name = @"LEAVE_TEAM_ANSWER", Value = 57355)]
    LEAVE_TEAM_ANSWER = 57355,
  }

}
