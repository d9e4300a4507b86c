using System.Collections;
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
        eventMgr.AddListener((uint)GameEvent.PlayerDead, OnPlayerDead);
        eventMgr.AddListener((uint)GameEvent.ContinueGame, OnContinueGame);
    }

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
        Stop(ref _clock);
        _clock = AppMgr.Instance.StartCoroutine(Clock((obj as ParamEvent<int>).GetParam()));
    }

    private static IEnumerator Clock(int seconds)
    {
        var eventMgr = AppMgr.Instance.EventMgr;
        eventMgr.QueueEvent(new ParamEvent<int>((uint)GameEvent.TimeNumChange, seconds));
        while (seconds > 0)
        {
            yield return new WaitForSeconds(1);
            seconds--;
            eventMgr.QueueEvent(new ParamEvent<int>((uint)GameEvent.TimeNumChange, seconds));
        }
        _clock = null;
        eventMgr.QueueSimpleEvent((uint)GameEvent.TimeGameEnd);
    }

    private static void OnPlayerExit(IEventData obj)
    {
        Stop(ref _clock);
        Stop(ref _autoSpawn);
    }

    private static void OnPlayerDead(IEventData obj)
    {
        var type = (obj as ParamListEvent).GetParam<GameType>(2);
        if (type != GameType.LimitTime && type != GameType.Item)
        {
            return;
        }
        Stop(ref _autoSpawn);
        _autoSpawn = AppMgr.Instance.StartCoroutine(AutoSpawn(type));
    }

    private static IEnumerator AutoSpawn(GameType type)
    {
        var eventMgr = AppMgr.Instance.EventMgr;
        var left = AutoSpawnSeconds;
        eventMgr.QueueEvent(new ParamEvent<int>((uint)GameEvent.AutoSpawnTime, left));
        while (left > 0)
        {
            yield return new WaitForSeconds(1);
            left--;
            eventMgr.QueueEvent(new ParamEvent<int>((uint)GameEvent.AutoSpawnTime, left));
        }
        _autoSpawn = null;
        eventMgr.QueueEvent(new ParamEvent<GameType>((uint)GameEvent.ContinueGame, type));
    }

    private static void OnContinueGame(IEventData obj)
    {
        Stop(ref _autoSpawn);
    }
}
