public static class Settings
{
    public const int AvatorsCount = 8;

    /// <summary>
    /// Number of trail colours.
    /// </summary>
    public const int MaterialsCount = 6;
}
