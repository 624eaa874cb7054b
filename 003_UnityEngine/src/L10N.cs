/// <summary>
/// Localisation. The text in the code is the Chinese text shown, so it is its own translation.
/// </summary>
public static class L10N
{
    public static string Localize(string text)
    {
        return text;
    }
}
