/// <summary>
/// Screen names for AnalyzeLogic.LogEvent.
/// </summary>
public static class THeadEvent
{
    public const string HomeScreen = "HomeScreen";
}
