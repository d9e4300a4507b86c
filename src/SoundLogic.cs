/*
 * Plays the music named by a PlayBgm event's string through AppMgr's SoundMgr.
 */
using System;

public static class SoundLogic
{
    public static void Init()
    {
        AppMgr.Instance.EventMgr.AddListener((uint)GameEvent.PlayBgm, OnPlayBgm);
    }

    private static void OnPlayBgm(IEventData obj)
    {
        AppMgr.Instance.SoundMgr.PlayBgm((obj as ParamEvent<String>).GetParam());
    }
}
