/*
 * Runs the main-menu rating prompt, driven by events. Awake destroys it if the game is already
 * rated; otherwise it hides it and listens. Returning to the main menu runs DesideShow, while a
 * game start or a Rating event hides it. Yes marks the game rated and opens the store page, and No
 * stores today's day number.
 */
using System;
using UnityEngine;

/// <summary>
/// Main-screen rating prompt, shown after returning from a game at most once per calendar day.
/// </summary>
public class RatingGuideView : BaseUiView
{
    public GameObject YesBtn;
    public GameObject NoBtn;

    void Awake()
    {
        if (GameData.IsRated)
        {
            Destroy(this.gameObject);
            return;
        }
        UGUIEventListener.Get(YesBtn).onClick += OnYes;
        UGUIEventListener.Get(NoBtn).onClick += OnNo;
        AppMgr.Instance.EventMgr.AddListener((uint)GameEvent.Rating, OnRaing);
        AppMgr.Instance.EventMgr.AddListener((uint)GameEvent.ShowMainMenu, OnGameOver);
        AppMgr.Instance.EventMgr.AddListener((uint)GameEvent.GameBegin, OnStartGame);
        Hide();
    }

    void OnRaing(IEventData obj)
    {
        Hide();
    }

    void OnGameOver(IEventData obj)
    {
        // While it is already visible, the prompt is not re-evaluated.
        if (this.ViewObject.activeInHierarchy)
            return;
        DesideShow();
    }

    void OnStartGame(IEventData obj)
    {
        Hide();
    }

    void OnNo(GameObject go)
    {
        // The day is stored as a count of days, so only the same date matches.
        GameData.LastShowMainRatingGuideDay = (DateTime.Today - DateTime.MinValue).Days;
        // Rating also reaches ResultRatingView, which hides its own prompt.
        AppMgr.Instance.EventMgr.QueueSimpleEvent((uint)GameEvent.Rating);
        Hide();
    }

    void OnYes(GameObject go)
    {
        GameData.IsRated = true;
        Hide();
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.welretro.landsnake&referrer=utm_source%3DRating");
    }

    protected override void Show()
    {
        base.Show();
    }

    private void DesideShow()
    {
        // At least one game must have been counted since the last result-screen prompt;
        // ResultRatingView increments and resets that counter.
        if (!RemoteConfig.OpenRatingGuide || GameData.GamePlayedSincedLastRatingShow <= 0 || GameData.IsRated)
        {
            Hide();
            return;
        }
        if (GameData.LastShowMainRatingGuideDay != (DateTime.Today - DateTime.MinValue).Days)
        {
            Show();
        }
        else
        {
            Hide();
        }
    }
}
