using UnityEngine;

/// <summary>
/// Last step of the Launcher chain: starts the game classes once the configs and resource lists
/// are loaded.
/// </summary>
public static class Bootstrap
{
    public static void StartGame()
    {
        GameManager.Instance.Initialize();
        ConfigManager.LoadAll();

        // A pending (review) build logs in by user name; the normal build signs in through the
        // share SDK.
        IPlatform platform = GameConfig.IsPending ? (IPlatform)new TestPlatform() : new MobPlatform();
        PlatformManager.Init(platform);
        platform.Init(OnPlatformInit);
    }

    static void OnPlatformInit(bool result)
    {
        if (!result)
        {
            Debug.LogError("platform " + PlatformManager.PlatformName + " failed to initialise");
            return;
        }
        // The version check enters the game (LoginState) when the version matches; otherwise it
        // opens UpdateVersion, whose skip button enters it.
        GameObject go = new GameObject("VersionCheck");
        go.AddComponent<VersionCheck>().checkResUpdate(GameManager.Instance.Start);
    }
}
