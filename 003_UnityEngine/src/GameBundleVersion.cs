/// <summary>
/// 游戏资源相关信息配置文件
/// </summary>
public static class GameBundleVersion
{
    /// <summary>
    /// 当前游戏资源版本
    /// </summary>
    public static readonly string version = "2.0.8";
    /// <summary>
    /// Build number that goes with version; both are set when the class loads.
    /// </summary>
    public static readonly int build = 1;
}
