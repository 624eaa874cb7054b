// Stand-in of the Xiaomi push plugin (MiPush): there is no push service here, so it records the app
// registration and the alias in memory and logs them.
using UnityEngine;

public static class MiPush
{
    static string registeredAppId;
    static string alias;

    public static void registerPush(string appId, string appKey)
    {
        registeredAppId = appId;
        Debug.Log("MiPush: registered app " + registeredAppId);
    }

    public static void setAlias(string value)
    {
        alias = value;
        Debug.Log("MiPush: alias set to " + alias + " for app " + registeredAppId);
    }
}
