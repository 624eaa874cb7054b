using System;
using System.IO;
using Network.Message;
using ProtoBuf;
using ProtoBuf.Meta;
using Xunit;

// The protocol library as GameManager uses it: one Serializer (a TypeModel) encodes and decodes every message.
public class SerializerTests
{
    static readonly TypeModel Model = new Network.Message.Serializer();

    static byte[] Encode(object message)
    {
        var stream = new MemoryStream();
        Model.Serialize(stream, message);
        return stream.ToArray();
    }

    static T Decode<T>(byte[] bytes)
    {
        return (T)Model.Deserialize(new MemoryStream(bytes), null, typeof(T));
    }

    [Fact]
    public void NestedMessagesAndRepeatedFieldsSurviveARoundTrip()
    {
        var sent = new MJHoldCardsNotify { bossUid = 7 };
        sent.cardInfoList.Add(new MJCardInfo { index = 3, count = 2, cardColor = MJCardColor.TIAO });
        sent.cardInfoList.Add(new MJCardInfo { index = 9, count = 1, cardColor = MJCardColor.TONG });
        sent.count.AddRange(new[] { 13, 13, 14 });
        var other = new MJOtherPlayerCards { uid = 42 };
        sent.mjOtherPlayerCardList.Add(other);

        var got = Decode<MJHoldCardsNotify>(Encode(sent));

        Assert.Equal(7, got.bossUid);
        Assert.Equal(new[] { 3, 9 }, got.cardInfoList.ConvertAll(c => c.index));
        Assert.Equal(MJCardColor.TONG, got.cardInfoList[1].cardColor);
        Assert.Equal(new[] { 13, 13, 14 }, got.count);
        Assert.Equal(42, Assert.Single(got.mjOtherPlayerCardList).uid);
    }

    [Fact]
    public void SmallMessageIsEncodedAsProtobufByHand()
    {
        // field 1, varint: key 0x08; 300 = 0b1_0010_1100 -> 0xAC 0x02
        Assert.Equal(new byte[] { 0x08, 0xAC, 0x02 }, Encode(new AddFriendRequest { uid = 300 }));
        // field 1 enum 13 (0x08 0x0D), field 2 string "ab" (0x12 0x02 0x61 0x62); extInt 0 is left out
        var alert = new AlertNotify { alertId = AlertType.ENTER_ROOM_NOT_EXIST, extStr = "ab" };
        Assert.Equal(new byte[] { 0x08, 0x0D, 0x12, 0x02, 0x61, 0x62 }, Encode(alert));
    }

    [Fact]
    public void UnknownFieldsSurviveAReadAndAWrite()
    {
        // uid = 5, then field 9 (varint 1) and field 10 (string "x"), which AddFriendRequest doesn't know
        var bytes = new byte[] { 0x08, 0x05, 0x48, 0x01, 0x52, 0x01, 0x78 };
        var message = Decode<AddFriendRequest>(bytes);
        Assert.Equal(5, message.uid);
        Assert.Equal(bytes, Encode(message));
    }

    [Fact]
    public void EnumValueTheSerializerDoesNotListIsRefused()
    {
        Assert.ThrowsAny<ProtoException>(() => Encode(new AlertNotify { alertId = (AlertType)999 }));
        // alertId = 999 on the wire: 0x08 0xE7 0x07
        Assert.ThrowsAny<ProtoException>(() => Decode<AlertNotify>(new byte[] { 0x08, 0xE7, 0x07 }));
    }
}
