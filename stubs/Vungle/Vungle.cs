// Stand-in for the Vungle SDK's Vungle class; no ad network is reached.
// loadAd answers at once through adPlayableEvent; playAd of an available ad raises onAdStartedEvent, then
// onAdFinishedEvent as a completed view, and the ad is used up. Test switch: Vungle.NoFill (static, default
// false): while it is set, loadAd answers adPlayableEvent(placement, false). All state, events included, is
// cleared on Engine.Resetting.
using System;
using System.Collections.Generic;

public static class Vungle
{
    public static bool NoFill;

    public static event Action<string> onAdStartedEvent;
    public static event Action<string, AdFinishedEventArgs> onAdFinishedEvent;
    public static event Action<string, bool> adPlayableEvent;
    public static event Action<string> onLogEvent;
    public static event Action onInitializeEvent;

    private static bool s_initialized;
    private static string s_appId;
    private static List<string> s_placements = new List<string>();
    private static List<string> s_available = new List<string>();

    static Vungle()
    {
        UnityEngine.Engine.Resetting += OnEngineResetting;
    }

    private static void OnEngineResetting()
    {
        NoFill = false;
        s_initialized = false;
        s_appId = null;
        s_placements.Clear();
        s_available.Clear();
        onAdStartedEvent = null;
        onAdFinishedEvent = null;
        adPlayableEvent = null;
        onLogEvent = null;
        onInitializeEvent = null;
    }

    public static void init(string appId, string[] placements)
    {
        s_appId = appId;
        s_initialized = true;
        if (placements != null)
        {
            for (int i = 0; i < placements.Length; i++)
            {
                if (!s_placements.Contains(placements[i]))
                {
                    s_placements.Add(placements[i]);
                }
            }
        }
        Log("initialized app " + appId + " with " + s_placements.Count + " placement(s)");
        if (onInitializeEvent != null)
        {
            onInitializeEvent();
        }
    }

    public static void loadAd(string placementId)
    {
        if (!s_initialized)
        {
            Log("loadAd(" + placementId + ") before init; ignored");
            return;
        }
        bool playable;
        if (!s_placements.Contains(placementId))
        {
            Log("loadAd: placement " + placementId + " was not given to init");
            playable = false;
        }
        else if (NoFill)
        {
            Log("no fill for placement " + placementId);
            playable = false;
        }
        else
        {
            Log("loaded blank ad for placement " + placementId + " of app " + s_appId);
            playable = true;
        }
        if (playable)
        {
            if (!s_available.Contains(placementId))
            {
                s_available.Add(placementId);
            }
        }
        else
        {
            s_available.Remove(placementId);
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

    public static void playAd(string placementId)
    {
        if (!s_available.Contains(placementId))
        {
            Log("playAd: no ad available for placement " + placementId);
            return;
        }
        s_available.Remove(placementId);
        UnityEngine.Debug.Log("[Vungle stand-in] plays the blank ad of placement " + placementId + " to the end");
        if (onAdStartedEvent != null)
        {
            onAdStartedEvent(placementId);
        }
        var args = new AdFinishedEventArgs();
        args.WasCallToActionClicked = false;
        args.IsCompletedView = true;
        if (onAdFinishedEvent != null)
        {
            onAdFinishedEvent(placementId, args);
        }
    }

    // The SDK's log lines go to onLogEvent; with no listener they go to the console.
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
