/*
 * Builds the post-game result screen. OnShowResult updates the mode's best score, computes the
 * coin reward from the score percent and the kills, and lays out the panels. Without ads
 * everything appears at once; with ads ResultProcess first plays a timed loading bar and then an
 * animated score bar before the choice buttons show. A ResultDble rewarded ad can double the
 * reward once per Show. Confirm returns to the main menu and flies coin sprites to FlyTarget, and
 * the last tween's completion credits and saves the coins.
 */
using System;
using System.Collections.Generic;
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;
using System.Collections;

public class ResultView : BaseUiView
{
    /// <summary>
    /// Set after the reward has been doubled and cleared by each Show, so repeat ad events for the
    /// same result are ignored.
    /// </summary>
    private bool _doubled;
    private Transform[] _flyCoins;
    private List<Vector3[]> _flyPaths;
    /// <summary>
    /// True after RewardAdLoaded and false after RewardAdClosed; ShowChooseBtns uses it to decide
    /// whether the double button appears.
    /// </summary>
    private bool _isAdLoaded;
    /// <summary>
    /// Score percent of the last game, kept so ResultProcess can animate toward it after
    /// OnShowResult returns.
    /// </summary>
    private float _lastScore;
    private Coroutine _loadImageCo1;
    private Coroutine _loadImageCo2;
    private Coroutine _loadImageCo3;
    /// <summary>
    /// Coins pending for the current result: set by OnShowResult, doubled by the ad, and added to
    /// GameData and zeroed when the coin flight ends.
    /// </summary>
    private int _totalGetNum;

    /// <summary>
    /// Cycled every fifth 0.03 s tick of the loading phase as a moving ellipsis, and only when the
    /// language is "en".
    /// </summary>
    private readonly string[] LoadTexts = new string[]
                                              {
                                                  "Settling now",
                                                  "Settling now.",
                                                  "Settling now..",
                                                  "Settling now..."
                                              };
    public TweenPosition AdBtnTween;
    public GameObject ConfirmBtn;
    public GameObject AdBtn;
    public GameObject FbChallengeBtn;
    public GameObject FacebookNativeView;
    public Vector3 FlyTarget;
    public Vector3 KillObjAdPos;
    public Vector3 KillObjAdScale;
    public Vector3 KillObjAdmobPos;
    public Vector3 KillObjNoAdPos;
    public Vector3 KillObjNoAdScale;
    public Transform KillTrans;
    public FilledProgressBar LastProgress;
    public Text LastScore;
    public Text LastScoreProgressScore;
    public Text LastKill;
    public Text ScoreCoin;
    public Text KillCoin;
    public Text TotalCoin;
    public GameObject LoadDataObj;
    public FilledProgressBar LoadDataProgressBar;
    public Text LoadDataText;
    public Text LoadDataProgressText;
    public float LoadTime;
    public float ProgressTime;
    public UITweener[] ProgressTweeners;
    public Vector3 ScoreObjAdPos;
    public Vector3 ScoreObjAdScale;
    public Vector3 ScoreObjAdmobPos;
    public Vector3 ScoreObjNoAdPos;
    public Vector3 ScoreObjNoAdScale;
    public Transform ScoreTrans;
    public GameObject TweenGoldObj;

    void Awake()
    {
        UGUIEventListener.Get(ConfirmBtn).onClick += OnConfirm;
        UGUIEventListener.Get(AdBtn).onClick += OnAdBtn;
        UGUIEventListener.Get(FbChallengeBtn).onClick += OnFbChallenge;
        AppMgr.Instance.EventMgr.AddListener((uint)GameEvent.RewardAdLoaded, OnAdLoaded);
        AppMgr.Instance.EventMgr.AddListener((uint)GameEvent.RewardAdClosed, OnAdClosed);
        AppMgr.Instance.EventMgr.AddListener((uint)GameEvent.ShowResultView, OnShowResult);
        AppMgr.Instance.EventMgr.AddListener((uint)GameEvent.ShowAdmob, OnShowAdmob);

        // Each child of TweenGoldObj becomes a flying coin with a three-point path: its start, a
        // random point within 100 units of it, and FlyTarget. The paths are drawn once here, so
        // every result reuses the same curves.
        int coinCount = TweenGoldObj.transform.childCount;
        _flyPaths = new List<Vector3[]>();
        _flyCoins = new Transform[coinCount];
        float radius = 100;
        for (int i = 0; i < coinCount; i++)
        {
            var child = TweenGoldObj.transform.GetChild(i);
            _flyCoins[i] = child;
            var path = new Vector3[3];
            path[0] = child.localPosition;
            var randomPoint = UnityEngine.Random.insideUnitCircle;
            path[1] = child.localPosition + new Vector3(randomPoint.x * radius, randomPoint.y * radius, 0);
            path[2] = FlyTarget;
            _flyPaths.Add(path);
        }
        TweenGoldObj.SetActive(false);
        Hide();
    }

    void OnFbChallenge(GameObject go)
    {
        AnalyzeLogic.LogEvent("GameModeScreen", "ClickChallenge", GameData.IsFBLogin ? "login" : "unlogin");
        // Reuses OnConfirm, so the screen closes, the main menu is queued and any coins fly before
        // ClickChallenge is queued.
        OnConfirm(null);
        AppMgr.Instance.EventMgr.QueueSimpleEvent((uint)GameEvent.ClickChallenge);
    }

    void OnShowAdmob(IEventData obj)
    {
        // The Admob layout gets its own positions but reuses the ad scales.
        ScoreTrans.localPosition = ScoreObjAdmobPos;
        ScoreTrans.localScale = ScoreObjAdScale;
        KillTrans.localPosition = KillObjAdmobPos;
        KillTrans.localScale = KillObjAdScale;
    }

    void OnAdClosed(IEventData obj)
    {
        _isAdLoaded = false;
    }

    void OnAdLoaded(IEventData obj)
    {
        _isAdLoaded = true;
    }

    void OnAdBtn(GameObject go)
    {
        // The reward comes back as RewardedAdShowed, which this view handles only while shown.
        var evt = new ParamEvent<int>((uint)GameEvent.AskForVideo, (int)RewardAdType.ResultDble);
        AppMgr.Instance.EventMgr.QueueEvent(evt);
    }

    IEnumerator Test()
    {
        yield return new WaitForSeconds(1);
        TweenGoldObj.SetActive(true);
        PlayFlyTween();
    }

    void OnShowResult(IEventData obj)
    {
        LogUtils.Log("game over");
        // The event must be a ParamEvent<GameType>; with any other type the as-cast yields null
        // and GetParam throws.
        var type = (obj as ParamEvent<GameType>).GetParam();
        // Limited-time and item games pay double rates, 10 coins per score percent and 50 per kill
        // instead of 5 and 25.
        bool doubleValue = type == GameType.LimitTime || type == GameType.Item;
        int scoreCoinRate = doubleValue ? 10 : 5;
        var lastScore = GameData.LastScoreClassic;

        // Each mode has its own best score, but all of them compare against LastScoreClassic;
        // other game types record nothing.
        switch (type)
        {
            case GameType.Infinite:
                if (GameData.InfiniteBestScore < lastScore)
                {
                    Debug.Log("new infinite best score");
                    GameData.InfiniteBestScore = lastScore;
                }
                break;
            case GameType.LimitTime:
                if (GameData.LimitTimeBestScore < lastScore)
                {
                    Debug.Log("new limit best score");
                    GameData.LimitTimeBestScore = lastScore;
                }
                break;
            case GameType.Item:
                if (GameData.ItemGameBestScore < lastScore)
                {
                    Debug.Log("new item best score");
                    GameData.ItemGameBestScore = lastScore;
                }
                break;
            default:
                break;
        }


        LastScore.text = lastScore.ToString() + "%   x   " + scoreCoinRate;
        _lastScore = lastScore;
        // The bar shows three times the percent, clamped to 30–90: 5% gives 30, 20% gives 60 and
        // 40% gives 90.
        float progressScore = lastScore * 3;
        progressScore = Mathf.Clamp(progressScore, 30f, 90f);
        LastProgress.Value = progressScore;
        LastScoreProgressScore.text = lastScore + "%";
        int killCoinRate = doubleValue ? 50 : 25;
        var lastKill = GameData.LastKills;
        LastKill.text = lastKill + "   x   " + killCoinRate;
        // The score is rounded to one decimal and then to whole coins: 12.34% at rate 5 gives 12.3
        // × 5 = 61.5, which becomes 62. With 3 kills at 25 the total is 62 + 75 = 137.
        decimal realScore = (decimal)System.Math.Round(lastScore, 1);
        int scoreCoin = (int)System.Math.Round(realScore * scoreCoinRate);
        ScoreCoin.text = scoreCoin.ToString();
        int killCoin = lastKill * killCoinRate;
        KillCoin.text = killCoin.ToString();
        _totalGetNum = scoreCoin + killCoin;
        TotalCoin.text = "+" + _totalGetNum;

        if (GameData.NoAds)
        {
            LastProgress.gameObject.SetActive(true);
            LoadDataObj.SetActive(false);
            ScoreTrans.gameObject.SetActive(true);
            ScoreTrans.localPosition = ScoreObjNoAdPos;
            ScoreTrans.localScale = ScoreObjNoAdScale;

            KillTrans.gameObject.SetActive(true);
            KillTrans.localPosition = KillObjNoAdPos;
            KillTrans.localScale = KillObjNoAdScale;

            ShowChooseBtns();
        }
        else
        {
            // ResultProcess hides these panels first and shows them again after its animations,
            // while Show below makes the loading bar visible at once.
            ScoreTrans.localPosition = ScoreObjAdPos;
            ScoreTrans.localScale = ScoreObjAdScale;

            KillTrans.localPosition = KillObjAdPos;
            KillTrans.localScale = KillObjAdScale;
            StartCoroutine(ResultProcess());
        }

        Show();
    }

    private void ShowChooseBtns()
    {
        ConfirmBtn.SetActive(true);
        if (GameData.Invite)
        {
            FbChallengeBtn.SetActive(true);
        }
        else
        {
            FbChallengeBtn.SetActive(false);
        }
        if (_isAdLoaded)
        {
            AdBtn.SetActive(true);
        }
        else
        {
            AdBtn.SetActive(false);
        }
    }

    IEnumerator ResultProcess()
    {
        this.LastScoreProgressScore.enabled = false;
        AdBtn.SetActive(false);
        ConfirmBtn.SetActive(false);
        FbChallengeBtn.SetActive(false);
        ScoreTrans.gameObject.SetActive(false);
        KillTrans.gameObject.SetActive(false);
        LastProgress.gameObject.SetActive(false);
        LoadDataObj.SetActive(true);

        // Scores of 2% or less skip one second of the loading phase, so their bar starts partway.
        float loadLeftTime = LoadTime;
        if (_lastScore <= 2)
            loadLeftTime = loadLeftTime - 1;
        float interval = 0.03f;
        var waitInterval = new WaitForSeconds(interval);
        int textIndex = 0;

        int intervalCnt = 0;
        while (loadLeftTime > 0)
        {
            // Progress climbs toward 100 as loadLeftTime falls; with LoadTime 3, after 1.5 s it
            // reads 50.
            float progressValue = (LoadTime - loadLeftTime) / LoadTime * 100;
            LoadDataProgressBar.Value = progressValue;
            loadLeftTime -= interval;
            if (GameData.CurrentLang == "en" && intervalCnt%5==0)
            {
                LoadDataText.text = LoadTexts[textIndex];
                textIndex++;
                if (textIndex >= LoadTexts.Length)
                {
                    textIndex = 0;
                }
            }

            yield return waitInterval;
            intervalCnt++;
            LoadDataProgressBar.Value = 1f;
        }

        LoadDataObj.SetActive(false);
        LastProgress.gameObject.SetActive(true);
        this.LastScoreProgressScore.enabled = true;
        float progressScore = _lastScore * 3;
        progressScore = Mathf.Clamp(progressScore, 30f, 90f);
        float lastProgressValue = 0;
        float textValue = .0f;
        // The bar and the text both move in ProgressTime/0.03 equal steps. With ProgressTime 1.5
        // that is 50 steps, so a 20% score moves the bar by 60/50 = 1.2 and the text by 0.4 per
        // step.
        float speed = progressScore / (ProgressTime / interval);
        float textSpeed = _lastScore / (ProgressTime / interval);
        LastScoreProgressScore.text = lastProgressValue + "%";

        intervalCnt = 0;
        while (lastProgressValue < progressScore)
        {
            textValue += textSpeed;
            // The text is capped at the real score, and the final assignment after the loop
            // replaces the one-decimal form with the raw value.
            if (textValue >= _lastScore)
            {
                textValue = _lastScore;
            }
            LastScoreProgressScore.text = string.Format("{0:f1}%", textValue);
            lastProgressValue += speed;
            LastProgress.Value = lastProgressValue;
            yield return waitInterval;
            intervalCnt++;
        }
        LastScoreProgressScore.text = _lastScore + "%";

        ScoreTrans.gameObject.SetActive(true);
        KillTrans.gameObject.SetActive(true);

        int tweenCnt = ProgressTweeners.Length;
        float duration = 0.5f;
        for (int i = 0; i < tweenCnt; i++)
        {
            // Each tweener restarts from its beginning, so replays on later results animate again;
            // the fixed 0.5 s wait comes before the buttons.
            ProgressTweeners[i].ResetToBeginning();
            ProgressTweeners[i].PlayForward();
        }
        yield return new WaitForSeconds(duration);

        ShowChooseBtns();
    }

    void OnGoldTweenFinished()
    {
        // The coins are credited here, at the end of the flight, rather than when Confirm is
        // pressed.
        GameData.Coins = GameData.Coins + _totalGetNum;
        GameData.GameWinTotalCoin = GameData.GameWinTotalCoin + _totalGetNum;
        GameData.Save();
        // Zeroed so a Confirm with nothing newly earned returns early.
        _totalGetNum = 0;
        int count = _flyCoins.Length;
        for (int i = 0; i < count; i++)
        {
            // Coins return to the start of their paths for the next result.
            _flyCoins[i].transform.localPosition = _flyPaths[i][0];
        }
        TweenGoldObj.SetActive(false);
    }

    void OnConfirm(GameObject go)
    {
        // Hide also queues ResultClosed and drops the ad-reward listener before the menu event
        // goes out.
        Hide();
        AppMgr.Instance.EventMgr.QueueSimpleEvent((uint)GameEvent.ShowMainMenu);
        // ShowMainMenu is queued before the reward check, so navigation happens even with nothing
        // to award.
        if (_totalGetNum <= 0)
            return;
        TweenGoldObj.SetActive(true);
        PlayFlyTween();
    }

    private void PlayFlyTween()
    {
        int len = _flyCoins.Length;
        for (int i = 0; i < len; i++)
        {
            // Every coin flies for one second along a Catmull-Rom curve in the XY plane. Only the
            // last coin's tween gets the completion callback; all durations match, so it ends
            // together with the others.
            var tweenPos = _flyCoins[i].DOLocalPath(_flyPaths[i], 1f, PathType.CatmullRom, PathMode.TopDown2D).SetEase(Ease.InFlash);
            if (i == len - 1)
            {
                tweenPos.OnComplete(OnGoldTweenFinished);
            }
        }
    }

    protected override void Show()
    {
        _doubled = false;
        // Ad rewards are heard only while the screen is shown, so a reward earned elsewhere cannot
        // double this result.
        AppMgr.Instance.EventMgr.AddListener((uint)GameEvent.RewardedAdShowed, OnRewardAdShowed);
        base.Show();
    }

    protected override void Hide()
    {
        // Every Hide queues ResultClosed, including the one in Awake.
        AppMgr.Instance.EventMgr.QueueSimpleEvent((uint)GameEvent.ResultClosed);
        AppMgr.Instance.EventMgr.RemoveListener((uint)GameEvent.RewardedAdShowed, OnRewardAdShowed);
        base.Hide();
    }

    void OnRewardAdShowed(IEventData obj)
    {
        var type = (obj as ParamEvent<int>).GetParam();
        // Other reward types are ignored, and so is any event after the first doubling; a reward
        // of 137 becomes 274.
        if (type != (int)RewardAdType.ResultDble)
            return;
        if (this._doubled)
            return;
        AdBtn.SetActive(false);
        _totalGetNum = _totalGetNum * 2;
        TotalCoin.text = "+" + _totalGetNum;
        this._doubled = true;
    }
}
