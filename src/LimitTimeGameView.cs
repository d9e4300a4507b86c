/*
 * Shows the countdown for timed rounds: the view appears on TimeGameBegin, hides on TimeGameEnd or
 * PlayerExit, and turns each TimeNumChange integer into text through TimeUtils.SToMMSS.
 */
using UnityEngine;
using UnityEngine.UI;

public class LimitTimeGameView : BaseUiView
{

    public Text TimeText;

    void Awake()
	{
		AppMgr.Instance.EventMgr.AddListener((uint)GameEvent.TimeGameBegin, OnTimeGameBegin);
		AppMgr.Instance.EventMgr.AddListener((uint)GameEvent.TimeGameEnd, OnTimeGameEnd);
        AppMgr.Instance.EventMgr.AddListener((uint)GameEvent.PlayerExit, OnTimeGameEnd);
		AppMgr.Instance.EventMgr.AddListener((uint)GameEvent.TimeNumChange, OnTimeGameChange);
        Hide();
	}


	void OnTimeGameChange(IEventData obj)
	{
		var paramdata = obj as ParamEvent<int>;
		int secs = paramdata.GetParam ();
		TimeText.text = TimeUtils.SToMMSS (secs);
	}


	void OnTimeGameEnd(IEventData obj)
	{
		Hide ();
	}

	/// <summary>
	/// Only TimeGameBegin shows this view, and the main menu's endless-mode start does not trigger
	/// it.
	/// </summary>
	void OnTimeGameBegin(IEventData obj)
    {
		Show ();
	}
}
