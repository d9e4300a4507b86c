/*
 * Runs two coroutines on AppMgr, both built from Countdown and cancelled through Stop.
 * TimeGameBegin starts the game clock, which ticks TimeNumChange and ends with TimeGameEnd. A
 * death in the LimitTime or Item mode starts a respawn countdown that ticks AutoSpawnTime and ends
 * by queueing ContinueGame. ContinueGame cancels a pending respawn, and PlayerExit or TimeGameEnd
 * stop both.
 */
using System.Collections;
using Events;
using UnityEngine;

/// <summary>
/// The clock of the timed modes, and the automatic respawn 5 seconds after a death in them.
/// </summary>
public static class LimitTimeGameLogic
{
    private const int AutoSpawnSeconds = 5;

    private static Coroutine _clock;
    private static Coroutine _autoSpawn;

    public static void Init()
    {
        _clock = null;
        _autoSpawn = null;
        var eventMgr = AppMgr.Instance.EventMgr;
        eventMgr.AddListener((uint)GameEvent.TimeGameBegin, OnTimeGameBegin);
        eventMgr.AddListener((uint)GameEvent.PlayerExit, OnPlayerExit);
        eventMgr.AddListener((uint)GameEvent.TimeGameEnd, OnPlayerExit);
        eventMgr.AddListener((uint)GameEvent.PlayerDead, OnPlayerDead);
        eventMgr.AddListener((uint)GameEvent.ContinueGame, OnContinueGame);
    }

    /// <summary>
    /// Takes the handle by ref so it is cleared; a null handle does nothing, so a second call is a
    /// no-op.
    /// </summary>
    private static void Stop(ref Coroutine coroutine)
    {
        if (coroutine != null)
        {
            AppMgr.Instance.StopCoroutine(coroutine);
            coroutine = null;
        }
    }

    private static void OnTimeGameBegin(IEventData obj)
    {
        // A new begin replaces a clock still running rather than running two.
        Stop(ref _clock);
        var seconds = (obj as ParamEvent<int>).GetParam();
        _clock = AppMgr.Instance.StartCoroutine(Countdown((uint)GameEvent.TimeNumChange, seconds, new SimpleEventData((uint)GameEvent.TimeGameEnd)));
    }

    /// <summary>
    /// Queues tickEvent with the seconds left, now and each second down to 0, then endEvent.
    /// </summary>
    private static IEnumerator Countdown(uint tickEvent, int seconds, IEventData endEvent)
    {
        var eventMgr = AppMgr.Instance.EventMgr;
        eventMgr.QueueEvent(new ParamEvent<int>(tickEvent, seconds));
        // With seconds 3 the ticks are 3, 2, 1, 0 a second apart, then endEvent; with 0 or less
        // there is one tick and endEvent at once.
        while (seconds > 0)
        {
            yield return new WaitForSeconds(1);
            seconds--;
            eventMgr.QueueEvent(new ParamEvent<int>(tickEvent, seconds));
        }
        eventMgr.QueueEvent(endEvent);
    }

    private static void OnPlayerExit(IEventData obj)
    {
        Stop(ref _clock);
        Stop(ref _autoSpawn);
    }

    private static void OnPlayerDead(IEventData obj)
    {
        // The mode is the death event's third parameter, index 2.
        var type = (obj as ParamListEvent).GetParam<GameType>(2);
        if (type != GameType.LimitTime && type != GameType.Item)
        {
            return;
        }
        // A second death restarts the respawn countdown from 5.
        Stop(ref _autoSpawn);
        var respawn = new ParamEvent<GameType>((uint)GameEvent.ContinueGame, type);
        _autoSpawn = AppMgr.Instance.StartCoroutine(Countdown((uint)GameEvent.AutoSpawnTime, AutoSpawnSeconds, respawn));
    }

    private static void OnContinueGame(IEventData obj)
    {
        Stop(ref _autoSpawn);
    }
}
