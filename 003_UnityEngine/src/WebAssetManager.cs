namespace Tortaza
{
    /// <summary>
    /// Web assets: the base URL the platform's resource folders hang from (GameConfig.PlatformResURL).
    /// </summary>
    public class WebAssetManager
    {
        public static string ResourceBaseUrl { get; set; }
    }
}
