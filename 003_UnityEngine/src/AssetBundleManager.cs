namespace Tortaza
{
    /// <summary>
    /// Asset bundles: the URL of the platform's bundle folder (GameConfig.PlatformResURL).
    /// </summary>
    public class AssetBundleManager
    {
        public static string PlatformResURL { get; set; }
    }
}
