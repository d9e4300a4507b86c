/*
 * Runs the result panel shown when the local player dies in a timed round, and offers exit or
 * continue. OnLocalPlayerDead reads score, kill count and game type from the event, stores the
 * type for the buttons, and chooses a layout. With NoAds set, the result and buttons appear at
 * once. Otherwise ResultProcess plays a timed settling phase, then counts the score up, plays the
 * tweeners, and only then reveals the buttons. Every Hide goes through the override, which also
 * queues HideAllUI, so leaving this panel by any route clears the rest of the UI.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class LimitTimeGameResultView : BaseUiView
{
	public Text LastScoreText;

    public FilledProgressBar ScoreProgress;

	public Text LastKillText;

	public Text AutoSpawnTimeText;

    public GameObject ExitBtn;

    public GameObject RespawnBtn;

    public Transform KillTrans;

    /// <summary>
    /// Kill-panel placement while ads are enabled. OnShowAdmob swaps in KillObjAdmobPos but keeps
    /// KillObjAdScale.
    /// </summary>
    public Vector3 KillObjAdPos;

    public Vector3 KillObjAdScale;
    public Vector3 KillObjAdmobPos;

    public Vector3 KillObjNoAdPos;
    public Vector3 KillObjNoAdScale;

    public GameObject LoadDataObj;

    public FilledProgressBar LoadDataProgressBar;

    public Text LoadDataText;

    public Text LoadDataProgressText;

    /// <summary>
    /// Both times share the 0.03-second tick used in ResultProcess: LoadTime sets the length of the
    /// settling phase, and ProgressTime sets the length of the score count-up.
    /// </summary>
    public float LoadTime;

    public float ProgressTime;

    public UITweener[] ProgressTweeners;

    /// <summary>
    /// Cycled in order, one step every five ticks, and only when the current language is "en".
    /// </summary>
    private readonly string[] LoadTexts = { 
        "Settling now",
        "Settling now.",
		"Settling now..",
		"Settling now..."
    };

    /// <summary>
    /// Set on each death and sent with ContinueGame or PlayerExit, so the receiver knows which mode
    /// to resume or leave.
    /// </summary>
    private GameType _curGameType;

    private float _lastScore;

	void Awake()
	{
        AppMgr.Instance.EventMgr.AddListener((uint)GameEvent.PlayerDead, OnLocalPlayerDead);
        AppMgr.Instance.EventMgr.AddListener((uint)GameEvent.TimeGameEnd, OnGameEnd);
        AppMgr.Instance.EventMgr.AddListener((uint)GameEvent.AutoSpawnTime, OnAutoSpawanTime);
        AppMgr.Instance.EventMgr.AddListener((uint)GameEvent.ShowAdmob, OnShowAdmob);
        UGUIEventListener.Get(ExitBtn).onClick += OnExit;
        UGUIEventListener.Get(RespawnBtn).onClick += OnRespawn;
		Hide();
	}

    void OnShowAdmob(IEventData obj)
    {
        KillTrans.localPosition = KillObjAdmobPos;
        KillTrans.localScale = KillObjAdScale;
    }

    void OnRespawn(GameObject go)
    {
       
        AppMgr.Instance.EventMgr.QueueEvent(new ParamEvent<GameType>((uint)GameEvent.ContinueGame, _curGameType));
        Hide();
    }

    void OnExit(GameObject go)
    {
        AppMgr.Instance.EventMgr.QueueEvent(new ParamEvent<GameType>((uint)GameEvent.PlayerExit, _curGameType));
        Hide();
    }

    protected override void Hide()
    {
     
        // Queued before base.Hide on every call, including the first Hide in Awake.
        AppMgr.Instance.EventMgr.QueueSimpleEvent((uint)GameEvent.HideAllUI);
        base.Hide();
    }

	void OnAutoSpawanTime(IEventData obj)
	{
		var paramdata = obj as ParamEvent<int>;
		var time = paramdata.GetParam ();
		AutoSpawnTimeText.text = time.ToString ();

		// A countdown that reaches zero or below closes the panel the same way the player's choice
		// would.
		if (time <= 0) {
			Hide ();
		}
	}

    void OnGameEnd(IEventData obj)
    {
        Hide();
    }

	void OnLocalPlayerDead(IEventData obj)
	{
		var paramdata = obj as ParamListEvent;

        var score = paramdata.GetParam<float>(0);
        score = (float)System.Math.Round(score, 1);
		LastScoreText.text = score + "%";
        // Score is a percentage, as the bar's Value is.
        ScoreProgress.Value = score;


		var lastKill = paramdata.GetParam<int> (1);
		LastKillText.text = lastKill.ToString ();

        _curGameType = paramdata.GetParam<GameType>(2);

        _lastScore = score;

        // Without ads, the settling animation is skipped: the loading panel is forced off, the
        // score and kill panels are forced on, and the buttons show at once.
        if (GameData.NoAds)
        {
            LoadDataObj.SetActive(false);
            ScoreProgress.gameObject.SetActive(true);
            KillTrans.gameObject.SetActive(true);

            KillTrans.localPosition = KillObjNoAdPos;
            KillTrans.localScale = KillObjNoAdScale;

            // 显示
            ShowChooseBtns();
        }
        else
        {
            KillTrans.localPosition = KillObjAdPos;
            KillTrans.localScale = KillObjAdScale;
            // In this branch the buttons stay hidden until ResultProcess finishes.
            StartCoroutine(ResultProcess());
        }
        Show ();
	}

    void ShowChooseBtns()
    {
        
        ExitBtn.SetActive(true);
        RespawnBtn.SetActive(true);
	}

    IEnumerator ResultProcess()
    {
        LastScoreText.enabled = false;
        ExitBtn.SetActive(false);
        RespawnBtn.SetActive(false);
        KillTrans.gameObject.SetActive(false);
        ScoreProgress.gameObject.SetActive(false);

        LoadDataObj.SetActive(true);

        float loadLeftTime = LoadTime;

        // A score of 2 or less starts the settling phase one unit into LoadTime, which shortens it
        // and starts the bar partly filled.
        if (_lastScore <= 2)
        {
            loadLeftTime = loadLeftTime - 1;
        }

        var interval = 0.03f;
        var waitInterval = new WaitForSeconds(interval);

        int textIndex = 0; // 显示的数组序号
        int intervalCnt = 0;
		while(loadLeftTime > 0)
        {
            // Bar value as a percentage of LoadTime elapsed. For example, with LoadTime 3 and a
            // score of 1.5, loadLeftTime starts at 2, so the first value is (3-2)/3*100 ≈ 33.3,
            // and about 67 ticks follow.
            float value = (LoadTime - loadLeftTime) / LoadTime * 100;
            LoadDataProgressBar.Value = value;
            loadLeftTime = loadLeftTime - interval;

            if (GameData.CurrentLang == "en")
            {
                // intervalCnt counts completed ticks, so the text advances on ticks 0, 5, 10 and
                // so on, wrapping after the fourth string.
                if (intervalCnt % 5 == 0)
                {
                    LoadDataText.text = LoadTexts[textIndex];
                    textIndex = textIndex + 1;
                    if (textIndex >= LoadTexts.Length)
                    {
                        textIndex = 0;
                    }
                }
            }

            yield return waitInterval;
            intervalCnt = intervalCnt + 1;
            LoadDataProgressBar.Value = 1;
        }

        LoadDataObj.SetActive(false);
        ScoreProgress.gameObject.SetActive(true);
        LastScoreText.enabled = true;

        // The bar's target is three times the score, clamped to 30..90. A score of 20 targets 60,
        // a score of 5 rises to 30, and a score of 40 caps at 90.
        var progressScore = _lastScore * 3;
        progressScore = Mathf.Clamp(progressScore, 30, 90);
        float progressValue = 0;
        float textValue = 0;
        // Both steps divide by the tick count. With ProgressTime 1.5 there are 50 ticks, so a
        // score of 20 moves the bar 1.2 and the text 0.4 per tick, and both reach their targets on
        // the same tick.
        float speed = progressScore / (ProgressTime / interval);
        float textSpeed = _lastScore / (ProgressTime / interval);
        intervalCnt = 0;
        LastScoreText.text = progressValue + "%";

        while (progressValue < progressScore)
        {
            textValue = textValue + textSpeed;
            // Clamping stops the text from overshooting the real score when the last step exceeds
            // it.
            if (textValue >= _lastScore)
            {
                textValue = _lastScore;
            }
            LastScoreText.text = string.Format("{0:f1}%", textValue);

            progressValue = progressValue + speed;
            ScoreProgress.Value = progressValue;
            yield return waitInterval;
            intervalCnt = intervalCnt + 1;
        }

        // Replaces the one-decimal formatted count with the exact stored score.
        LastScoreText.text = _lastScore + "%";
        KillTrans.gameObject.SetActive(true);
        int tweenCnt = ProgressTweeners.Length;
        float duration = 0.5f;
        for (int i = 0; i < tweenCnt; i++)
        {
            ProgressTweeners[i].ResetToBeginning();
            ProgressTweeners[i].PlayForward();
        }
        // Fixed 0.5-second wait; it does not read the tweeners' own durations.
        yield return new WaitForSeconds(duration);

        ShowChooseBtns();
    }
}
