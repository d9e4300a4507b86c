/// <summary>
/// Remote switches. No remote-config service is reached here, so each keeps its default.
/// </summary>
public static class RemoteConfig
{
    public static bool OpenRatingGuide { get; private set; }

    public static void Init()
    {
        OpenRatingGuide = true;
    }
}
