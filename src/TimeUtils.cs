public static class TimeUtils
{
    /// <summary>
    /// Seconds as "MM:SS", e.g. 180 gives "03:00".
    /// </summary>
    public static string SToMMSS(int seconds)
    {
        return string.Format("{0:D2}:{1:D2}", seconds / 60, seconds % 60);
    }
}
