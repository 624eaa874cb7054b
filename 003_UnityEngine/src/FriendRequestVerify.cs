/*
 * Maps the JSON field "vt" to a friend-request verification type.
 */
using Newtonsoft.Json;
using NIM.Friend;

class FriendRequestVerify : NimUtility.NimJsonObject<FriendRequestVerify>
{
    [JsonProperty("vt")]
    public NIMVerifyType VerifyType { get; set; }
}
