/// <summary>
/// Design resolution of the UI in landscape; portrait swaps the two.
/// </summary>
public static class FrameSetting
{
    public const float WIDTH_UI = 1280f;
    public const float HEIGHT_UI = 720f;
}
