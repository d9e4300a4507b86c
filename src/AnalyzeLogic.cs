/*
 * Sends analytics as Facebook app events, and only once the Facebook SDK is initialized. Before
 * that, Init does nothing and LogEvent drops events. Each event is named by its screen and carries
 * an action and an optional label.
 */
using System.Collections.Generic;
using Facebook.Unity;

/// <summary>
/// Analytics, sent to the Facebook SDK's app events.
/// </summary>
public static class AnalyzeLogic
{
    public static void Init()
    {
        if (FB.IsInitialized)
        {
            FB.ActivateApp();
        }
    }

    public static void LogEvent(string screen, string action, string label = null)
    {
        if (!FB.IsInitialized)
        {
            return;
        }
        var parameters = new Dictionary<string, object>();
        parameters["action"] = action;
        if (label != null)
        {
            parameters["label"] = label;
        }
        FB.LogAppEvent(screen, null, parameters);
    }
}
