/*
 * Wraps a RemotePlayer message for another seat at the table. Profile getters read the wrapped
 * object, while direction, status, Que, hand size, player type, Jifen and the offline flag are
 * stored on this class. Unlike the local variant, SetGold and SetMoney write into the wrapped
 * RemotePlayer.
 */
using Network.Message;
public class MJRemotePlayerInfo : MJPlayerInfo
{
    RemotePlayer playerInfo;
    public int direction;
    public MJPlayerStatus gameStatus;
    /// <summary>
    /// Defaults to MJ_COLOR_NONE until the server sets it.
    /// </summary>
    public MJCardColor Que = MJCardColor.MJ_COLOR_NONE;
    public int holdCardSize;
    public int playerType;
    public int Jifen;
    /// <summary>
    /// ÐèÒªÖØÐÂ²¥·ÅÄ£ÐÍ¶¯?
    /// </summary>
    public bool NeedUpdateModel { get; internal set; }

    /// <summary>
    /// Set from info.online only in the constructor. setPlayerInfo leaves it unchanged, so a later
    /// online change has to be written to this field directly.
    /// </summary>
    internal bool isOffline;

    public MJRemotePlayerInfo(RemotePlayer info):base(info)
    {
        this.playerInfo = info;
        isOffline = !info.online;
    }

    /// <summary>
    /// Matches on uid only.
    /// </summary>
    internal bool checkByUid(int uid)
    {
      return  this.playerInfo.uid == uid;
    }

    /// <summary>
    /// Replaces only the wrapped message. Jifen, Que, direction and isOffline keep their current
    /// values.
    /// </summary>
    public void setPlayerInfo(RemotePlayer info) {
        this.playerInfo = info;
    }

    public override int getId()
    {
        return this.playerInfo.uid;
    }
    public override string getName()
    {
        return playerInfo.name;
    }
    public override int getGold()
    {
        return this.playerInfo.gold;
    }
    public override int getMoney()
    {
        return this.playerInfo.money;
    }

    public override int getJifen()
    {
        return this.Jifen;
    }

    public override string headUrl()
    {
        return this.playerInfo.portrait;
    }

    public override int sex()
    {
        return this.playerInfo.sex;
    }

    public override MJPlayerStatus GetGameStatus()
    {
        return this.gameStatus;
    }

    public override void SetGold(int value)
    {
        this.playerInfo.gold = value;
    }

    public override void SetMoney(int value)
    {
        this.playerInfo.money = value;
    }

    public override void SetJifen(int value)
    {
        this.Jifen = value;
    }
    public override bool GetOutLine()
    {
        return isOffline;
    }
}
