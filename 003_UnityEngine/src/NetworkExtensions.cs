/*
 * Adapters that let callers pass the three command id enums (CommandID, MaJiangCommandID,
 * NimCommandID) to NetworkManager.Send, which takes plain ints, by casting each id to its
 * underlying int. Each enum gets one overload without an answer id and one with an answer id of
 * the same enum type, so these overloads never pair a request with an answer from another family.
 * ToInt exposes the same cast.
 */
using Network.Message;

public static class NetworkExtensions
{
    public static void Send(this NetworkManager networkManager, CommandID id, object message)
    {
        networkManager.Send((int)id, message);
    }

    public static void Send(this NetworkManager networkManager, CommandID id, object message, CommandID answerId)
    {
        networkManager.Send((int)id, message, (int)answerId);
    }
    public static void Send(this NetworkManager networkManager, MaJiangCommandID id, object message)
    {
        networkManager.Send((int)id, message);
    }

    public static void Send(this NetworkManager networkManager, MaJiangCommandID id, object message, MaJiangCommandID answerId)
    {
        networkManager.Send((int)id, message, (int)answerId);
    }

    public static void Send(this NetworkManager networkManager, NimCommandID id, object message)
    {
        networkManager.Send((int)id, message);
    }

    public static void Send(this NetworkManager networkManager, NimCommandID id, object message, NimCommandID answerId)
    {
        networkManager.Send((int)id, message, (int)answerId);
    }

    public static int ToInt(this CommandID id)
    {
        return (int)id;
    }

    public static int ToInt(this MaJiangCommandID id)
    {
        return (int)id;
    }

    public static int ToInt(this NimCommandID id)
    {
        return (int)id;
    }
}
