public class PlatformManager
{
	private static IPlatform _current;

	public static IPlatform Current => _current;

	/// <summary>
	/// This must be called before Current is used; until then Current is null.
	/// </summary>
	public static void Init(IPlatform platform)
	{
		_current = platform;
	}

	public static string PlatformName
	{
		get
		{
			if (GameConfig.IsPending)
			{
				return "IsPendingPlatform";
			}
			return "MobPlatform";
		}
	}
}
