/*
 * Holds a RemoteRoomInfo together with client-side round counters and room status. roomId is read
 * from the wrapped message on every access, and GetRoomInfo returns that same object.
 */
using Network.Message;

public class MJRoomInfo
{
    public MJRoomStatus roomStatus;

    protected RemoteRoomInfo _roomInfo;

    internal int roomId
    {
        get { return _roomInfo.roomId; }
    }

    public int roomJuNum;

    public int maxJu;

    public int crrentJu;

    public int lastCardNumber;

    public MJRoomInfo(RemoteRoomInfo roomInfo) {
        _roomInfo = roomInfo;


    }
    public RemoteRoomInfo GetRoomInfo()
    {
        return this._roomInfo;
    }
}
