/// <summary>
/// Table effects: a win, wind for an exposed kong, rain for a concealed kong.
/// </summary>
public enum SenceEffectEnum
{
    DEFAULT,
    HU,
    GUAFENG,
    XIAYU,
}
