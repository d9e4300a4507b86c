/*
 * Shows a loading overlay while a network request is pending. NetLoading with true shows it and
 * starts an 8-second timer; false hides it. If the timer runs out first, a timeout toast is queued
 * and the overlay hides.
 */
using UnityEngine;
using System.Collections;

public class NetLoadingView : BaseUiView
{

    public LoopFillImage LoadingImage;

    private const int _TimeOutTime = 8;

    private WaitForSeconds _timeWait;

    private Coroutine _showCoroutine;

    void Awake()
    {
        // One WaitForSeconds is created here and reused for every timer.
        _timeWait = new WaitForSeconds(_TimeOutTime);
        AppMgr.Instance.EventMgr.AddListener((uint)GameEvent.NetLoading, OnNetLoading);
        Hide();
    }

    void OnNetLoading(IEventData obj)
    {
        var param = obj as ParamEvent<bool>;
        var loading = param.GetParam();
        // Any running timer is stopped first, so a repeated true restarts the full 8 seconds and a
        // false cancels the pending timeout toast.
        if (_showCoroutine != null)
        {
            StopCoroutine(_showCoroutine);
            _showCoroutine = null;
        }
        if (loading)
        {
            _showCoroutine = StartCoroutine(ShowWait());
            Show();
        }
        else
        {
            Hide();
        }

    }

    IEnumerator ShowWait()
    {
        yield return _timeWait;
        AppMgr.Instance.EventMgr.QueueEvent(new ParamEvent<string>((uint)GameEvent.Toast, "Network connection timeout"));
        Hide();
    }


}
