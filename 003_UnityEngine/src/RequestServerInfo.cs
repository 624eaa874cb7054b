/// <summary>
/// Server addresses the client requests directly.
/// </summary>
public static class RequestServerInfo
{
    /// <summary>
    /// The version file {"version", "force", "url"}: the versionCheckUrl of GameConfig.txt.
    /// </summary>
    public static string SERVER_UPDATE_URL
    {
        get { return GameConfig.versionCheckUrl; }
    }
}
