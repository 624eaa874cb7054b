using System;

/// <summary>
/// Time helpers for epoch-millisecond timestamps (server times and IM time tags).
/// </summary>
public static class DateUtil
{
    public const long MS_PER_DAY = 24L * 60 * 60 * 1000;

    /// <summary>
    /// Formats an epoch-millisecond time in local time, e.g. "MM/dd HH:mm".
    /// </summary>
    public static string GetTimeStr(long milliseconds, string format)
    {
        return DateTimeOffset.FromUnixTimeMilliseconds(milliseconds).LocalDateTime.ToString(format);
    }

    /// <summary>
    /// A globally unique id (IM client message ids).
    /// </summary>
    public static Guid createUniqueID()
    {
        return Guid.NewGuid();
    }
}
