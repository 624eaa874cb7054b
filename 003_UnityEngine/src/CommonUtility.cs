/// <summary>
/// Client-wide helpers.
/// </summary>
public static class CommonUtility
{
    /// <summary>
    /// Version of this client build, compared with the server's version by VersionCheck.
    /// </summary>
    public static string getVersion()
    {
        return GameBundleVersion.version;
    }
}
