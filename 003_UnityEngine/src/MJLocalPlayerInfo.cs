/*
 * Wraps a LocalPlayerInfo message for the MJPlayerInfo interface. Id, name, gold, money, portrait
 * and sex are read from the wrapped object, while direction, status, cards, Que and Jifen are
 * stored on this class. setPlayerInfo swaps the wrapped object, so later reads return the new
 * message's values.
 */
using System.Collections.Generic;
using Network.Message;
public class MJLocalPlayerInfo : MJPlayerInfo
{
    public int direction;
    public MJPlayerStatus gameStatus;
    private LocalPlayerInfo playerInfo;
    public List<MJCardInfo> CardInfoList;
    public MJCardColor Que;
    public int Jifen;

    public MJLocalPlayerInfo(LocalPlayerInfo info):base(info)
    {
        this.playerInfo = info;
    }

    public void setPlayerInfo(LocalPlayerInfo  info)
    {
        this.playerInfo = info;
    }

    public override int getId ()
	{
        return this.playerInfo.uid;
	}

	public override string getName ()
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

	public override string headUrl ()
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

    /// <summary>
    /// SetGold and SetMoney do nothing here, so the local player's gold and money change only when
    /// a new LocalPlayerInfo is supplied.
    /// </summary>
    public override void SetGold(int value)
    {
    }

    public override void SetMoney(int value)
    {
    }

    public override void SetJifen(int value) {
        this.Jifen = value;
    }

    /// <summary>
    /// The local player is always reported as online.
    /// </summary>
    public override bool GetOutLine()
    {
        return false;
    }
}
