/*
 * Holds one friend entry: its FriendData, a message count and an integer id exposed through
 * YvUid1. All three properties are plain pass-throughs with no validation.
 */
using UnityEngine;
using Network.Message;

public class FriendInfo  {
    private int messageNum;
    private Network.Message.FriendData playerData;
    private int YvUid;

    public FriendData PlayerData
    {
        get
        {
            return playerData;
        }

        set
        {
            playerData = value;
        }
    }

    public int MessageNum
    {
        get
        {
            return messageNum;
        }

        set
        {
            messageNum=value;
        }
    }
    public int YvUid1
    {
        get
        {
            return YvUid;
        }

        set
        {
            YvUid = value;
        }
    }
}
