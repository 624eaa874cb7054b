/*
 * Lets a handler be tagged with an id from CommandID, MaJiangCommandID or NimCommandID. Each
 * constructor passes the numeric value to the base attribute and records which enum it came from
 * in IdType.
 */
using Network.Message;
public class GameNetworkHandlerAttribute : NetworkHandlerAttribute
{
    public GameNetworkHandlerAttribute(CommandID id)
        : base((int)id)
    {
        this.IdType = typeof(CommandID);
    }

    public GameNetworkHandlerAttribute(MaJiangCommandID id)
        : base((int)id)
    {
        this.IdType = typeof(MaJiangCommandID);
    }
    public GameNetworkHandlerAttribute(NimCommandID id)
        : base((int)id)
    {
        this.IdType = typeof(NimCommandID);
    }
}
