/*
 * Provides a lazily created application singleton that owns the event and sound managers and
 * starts the game's subsystems. The first read of Instance builds a GameObject, adds this
 * component and runs Init, which resets some saved preferences when no version is stored, creates
 * the managers, initializes each subsystem in a fixed order and queues startup events. Every
 * frame, Update turns the Escape key into an event and pumps the event manager. DelayAction runs a
 * callback after a delay through a coroutine on this object.
 */
using System;
using System.Collections;
using UnityEngine;

public class AppMgr : MonoBehaviour
{
    public IEventMgr EventMgr { get; protected set; }
    public SoundMgr SoundMgr { get; protected set; }

    private static AppMgr _instance;

    public static AppMgr Instance
    {
        get
        {
            if (_instance == null)
            {
                var go = new GameObject("AppMgr");
                _instance = go.AddComponent<AppMgr>();

                // Init runs after _instance is assigned, so the AppMgr.Instance calls inside Init
                // return this object instead of creating another.
                _instance.Init();
            }
            return _instance;
        }
    }

    void Init()
    {
        Debug.Log("start app");
        // An empty stored version is treated as a first run, clearing the friends list, last fetch
        // marker, avatar id and profile image.
        if (GameData.Version == string.Empty)
        {
            PlayerPrefs.SetString("friends", String.Empty);
            PlayerPrefs.SetString("lastgetme", "0");
            GameData.LocalPlayerAvatorId = 0;
            GameData.MyFBImage = String.Empty;
        }

        // Both managers are assigned before any subsystem Init call runs.
        EventMgr = new EventManager();
        SoundMgr = new SoundMgr();
        AdLogic.Init();
        ItemMgr.Init();
        BattleSceneMgr.Init();
        LimitTimeGameLogic.Init();
        SoundLogic.Init();
        AchievementLogic.Init();
        SdkLogic.Init();
        LeaderboardLogic.Init();
        AnalyzeLogic.Init();
        RemoteConfig.Init();

        AppMgr.Instance.EventMgr.QueueEvent(new ParamEvent<String>(2860588777u, "bgm"));
        AppMgr.Instance.EventMgr.QueueSimpleEvent(551640103u);
    }

    void Update()
    {
        // The Escape key is the Android back key: it asks to quit.
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            EventMgr.QueueSimpleEvent(3625962777u);
        }
        // Queued events are processed once per frame, after the Escape check has added its event.
        EventMgr.Update(20);
    }

    IEnumerator DelayProcess(float delayTime, Action onDelayEnd)
    {
        yield return new WaitForSeconds(delayTime);
        if (onDelayEnd != null)
        {
            onDelayEnd();
        }
    }

    /// <summary>
    /// A null callback returns without starting a coroutine; the wait uses WaitForSeconds, so it
    /// counts scaled time and stops if this object is destroyed.
    /// </summary>
    public void DelayAction(float delayTime, Action onDelayEnd)
    {
        if (onDelayEnd == null)
        {
            return;
        }

        StartCoroutine(DelayProcess(delayTime, onDelayEnd));
    }

}
