/*
 * Paces the result-screen rating prompt with counters kept in GameData. Awake destroys the view if
 * the game is rated. Otherwise it grants one prompt per day, and on the first game it also sets
 * the first threshold to five games. Each GameBegin adds one to GamePlayedSincedLastRatingShow.
 * Each ShowResultView runs DecideShow, which either shows the prompt and queues ShowResultRating
 * or queues ResultAdFinished and stays hidden.
 */
using System;
using UnityEngine;

public class ResultRatingView : BaseUiView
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

        if (GameData.FirstGame)
        {
            GameData.TodayResultRatingGuideCount = 1;
            GameData.NextTimeShowRating = 5;
        }
        else if (GameData.LastShowResultRatingGuideDay != (DateTime.Today - DateTime.MinValue).Days)
        {
            GameData.TodayResultRatingGuideCount = 1;
            GameData.LastShowResultRatingGuideDay = (DateTime.Today - DateTime.MinValue).Days;
        }
        UGUIEventListener.Get(YesBtn).onClick += OnYes;
        UGUIEventListener.Get(NoBtn).onClick += OnNo;
        AppMgr.Instance.EventMgr.AddListener((uint)GameEvent.Rating, OnRaing);
        AppMgr.Instance.EventMgr.AddListener((uint)GameEvent.ShowResultView, OnShowResult);
        AppMgr.Instance.EventMgr.AddListener((uint)GameEvent.GameBegin, OnGameStart);
        Hide();
    }

    void OnRaing(IEventData obj)
    {
        Hide();
    }

    void OnGameStart(IEventData obj)
    {
        GameData.GamePlayedSincedLastRatingShow++;
    }

    void OnShowResult(IEventData obj)
    {
        DecideShow();
    }

    void OnNo(GameObject go)
    {
        // No day is stored here, unlike the main-menu No; the allowance decrement in DecideShow
        // limits repeats.
        AppMgr.Instance.EventMgr.QueueSimpleEvent((uint)GameEvent.Rating);
        Hide();
    }

    void OnYes(GameObject go)
    {
        GameData.IsRated = true;
        Hide();
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.welretro.landsnake&referrer=utm_source%3DRating");
    }

    private void DecideShow()
    {
        // Every path out of DecideShow queues exactly one of ResultAdFinished or ShowResultRating.
        if (!RemoteConfig.OpenRatingGuide || GameData.IsRated || GameData.TodayResultRatingGuideCount <= 0)
        {
            AppMgr.Instance.EventMgr.QueueSimpleEvent((uint)GameEvent.ResultAdFinished);
            Hide();
            return;
        }


        // Example: on the first game the threshold is 5, so the prompt appears at the first result
        // after five game starts have been counted. The counter then drops to 0 and the threshold
        // rises to 10. The daily allowance falls from 1 to 0, so the prompt does not return that
        // day.
        if (GameData.GamePlayedSincedLastRatingShow >= GameData.NextTimeShowRating)
        {
            AppMgr.Instance.EventMgr.QueueSimpleEvent((uint)GameEvent.ShowResultRating);
            GameData.GamePlayedSincedLastRatingShow = 0;
            GameData.NextTimeShowRating = 10;
            GameData.TodayResultRatingGuideCount--;
            this.Show();
        }
        else
        {
            AppMgr.Instance.EventMgr.QueueSimpleEvent((uint)GameEvent.ResultAdFinished);
            this.Hide();
        }
    }
}
