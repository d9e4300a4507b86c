using System;

public static class DateUtils
{
    /// <summary>
    /// The current time in Unix seconds.
    /// </summary>
    public static long GetSecondsByCurrentTime()
    {
        return DateTimeOffset.UtcNow.ToUnixTimeSeconds();
    }
}
