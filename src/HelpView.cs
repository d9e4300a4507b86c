/*
 * Pages through the help screens one at a time. On the very first game it opens by itself and
 * closes after the last page; when opened through ShowHelpMenu, Next wraps back to the first page
 * and only the close button hides it.
 */
using Events;
using UnityEngine;

public class HelpView : BaseUiView
{
    public GameObject[] HelpDisplays;
    public GameObject CloseBtn;
    public GameObject NextBtn;

    private int _curHelpIndex;

    private bool _closeOnFinish;

    private void Awake()
    {
        UGUIEventListener.Get(CloseBtn).onClick += OnClose;
        UGUIEventListener.Get(NextBtn).onClick += OnNext;

        AppMgr.Instance.EventMgr.AddListener((uint)GameEvent.ShowHelpMenu, OnShow);
    }

    private void Start()
    {
        // The flag must be set after OnShow, because OnShow resets it to false.
        if (GameData.FirstGame)
        {
            OnShow(null);
            _closeOnFinish = true;
            GameData.FirstGame = false;
        }
        else
        {
            Hide();
        }
    }

    private void OnShow(IEventData obj)
    {
        _closeOnFinish = false;
        _curHelpIndex = 0;
        UpdataDisplay();
        Show();
    }

    /// <summary>
    /// Turns on only the page at _curHelpIndex and turns off every other page.
    /// </summary>
    private void UpdataDisplay()
    {
        var num = HelpDisplays.Length;
        for (var i = 0; i < num; i++)
        {
            HelpDisplays[i].SetActive(i == _curHelpIndex);
        }
    }

    private void OnNext(GameObject go)
    {
        // For example, with 3 pages, Next on page index 2 reaches 3, so the help either hides
        // (first run) or returns to index 0.
        ++_curHelpIndex;
        if (_curHelpIndex >= HelpDisplays.Length)
        {
            if (_closeOnFinish)
            {
                Hide();
                _closeOnFinish = false;
                return;
            }
            else
            {
                _curHelpIndex = 0;
            }
        }
        UpdataDisplay();
    }

    private void OnClose(GameObject go)
    {
        Hide();
    }
}
