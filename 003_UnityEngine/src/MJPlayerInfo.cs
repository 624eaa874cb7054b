/*
 * Abstract base for mahjong players, built from either local or remote player messages, and it
 * adds a game-status query.
 */
using Network.Message;
public abstract class MJPlayerInfo : PlayerInfo
{

    public MJPlayerInfo(LocalPlayerInfo info) :base(info)
    {

    }
    public MJPlayerInfo(RemotePlayer info) :base(info)
    {

    }



    public abstract MJPlayerStatus GetGameStatus();

}
