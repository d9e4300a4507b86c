// Stand-in for the Vungle SDK's Vungle class; no ad network is reached.
using System;
using System.Collections.Generic;

public static class Vungle
{
    // Test switch: every loadAd answers adPlayableEvent(placement, false). All state, events included, is cleared
    // on Engine.Resetting.
    public static bool NoFill;

    public static event Action<string> onAdStartedEvent;
    public static event Action<string, AdFinishedEventArgs> onAdFinishedEvent;
    public static event Action<string, bool> adPlayableEvent;
    public static event Action<string> onLogEvent;
    public static event Action onInitializeEvent;

    private static List<string> s_available = new List<string>();

    static Vungle()
    {
        UnityEngine.Engine.Resetting += OnEngineResetting;
    }

    private static void OnEngineResetting()
    {
        NoFill = false;
        s_available.Clear();
        onAdStartedEvent = null;
        onAdFinishedEvent = null;
        adPlayableEvent = null;
        onLogEvent = null;
        onInitializeEvent = null;
    }

    /// <summary>
    /// Ignores the placements and raises onInitializeEvent at once, where the real SDK registers
    /// them and reports later.
    /// </summary>
    public static void init(string appId, string[] placements)
    {
        Log("initialized app " + appId);
        if (onInitializeEvent != null)
        {
            onInitializeEvent();
        }
    }

    public static void loadAd(string placementId)
    {
        var playable = !NoFill;
        Log((playable ? "loaded blank ad for placement " : "no fill for placement ") + placementId);
        s_available.Remove(placementId);
        if (playable)
        {
            s_available.Add(placementId);
        }
        if (adPlayableEvent != null)
        {
            adPlayableEvent(placementId, playable);
        }
    }

    public static bool isAdvertAvailable(string placementId)
    {
        return s_available.Contains(placementId);
    }

    // Plays an available ad to the end; it is used up.
    public static void playAd(string placementId)
    {
        if (!s_available.Remove(placementId))
        {
            return;
        }
        Log("plays the blank ad of placement " + placementId + " to the end");
        if (onAdStartedEvent != null)
        {
            onAdStartedEvent(placementId);
        }
        // Always a completed view with no call-to-action click; the real SDK reports what the user
        // did.
        var args = new AdFinishedEventArgs();
        args.IsCompletedView = true;
        if (onAdFinishedEvent != null)
        {
            onAdFinishedEvent(placementId, args);
        }
    }

    private static void Log(string message)
    {
        if (onLogEvent != null)
        {
            onLogEvent("[Vungle stand-in] " + message);
        }
        else
        {
            UnityEngine.Debug.Log("[Vungle stand-in] " + message);
        }
    }
}
