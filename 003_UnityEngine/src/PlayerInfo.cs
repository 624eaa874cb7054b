/*
 * Abstract view of a player for room code, with read and write accessors implemented by
 * subclasses; both constructors take a local or remote player source and ignore it here.
 */
using Network.Message;

public abstract class PlayerInfo
{
	public PlayerInfo(LocalPlayerInfo info)
	{

	}

	public PlayerInfo(RemotePlayer info)
	{

	}
    public abstract int getId();

    public abstract string getName();

    public abstract int getGold();

    public abstract int getMoney();

    public abstract int getJifen();

    public abstract string headUrl();

    public abstract int sex();

	public abstract void SetGold(int value);
	public abstract void SetMoney(int value);
	public abstract void SetJifen(int value);

	public abstract bool GetOutLine();
}
