/// <summary>
/// Sorts a measured delay into three bands: up to 100 ms is fast, 101 to 249 ms normal, 250 ms or
/// more slow; -1 is stored as slow with 0 ms.
/// </summary>
public class GameNetSatus
{
	public enum NetStatus
	{
		FAST,
		NOMAL,
		SLOW
	}

	public NetStatus status;

	public int delayMs;

	public GameNetSatus(int delayMs)
	{
		if (delayMs == -1)
		{
			this.delayMs = 0;
			status = NetStatus.SLOW;
			return;
		}
		this.delayMs = delayMs;
		if (delayMs <= 100)
		{
			status = NetStatus.FAST;
		}
		else if (delayMs > 100 && delayMs < 250)
		{
			status = NetStatus.NOMAL;
		}
		else
		{
			status = NetStatus.SLOW;
		}
	}
}
