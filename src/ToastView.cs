/*
 * The listener is added in Awake, and the view then hides itself. Each Toast event replaces the
 * text, restarts the hide timer and shows the view.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Shows the text of a Toast event and hides itself after 2 seconds.
/// </summary>
public class ToastView : BaseUiView
{
    public Text ToastText;

    private const float _ShowTime = 2f;

    private Coroutine _hideProcess;

    private void Awake()
    {
        AppMgr.Instance.EventMgr.AddListener((uint)GameEvent.Toast, OnToast);
        Hide();
    }

    private void OnToast(IEventData obj)
    {
        ToastText.text = (obj as ParamEvent<string>).GetParam();
        // A second toast within 2 seconds cancels the earlier timer, so the new text gets its full
        // 2 seconds.
        if (_hideProcess != null)
        {
            StopCoroutine(_hideProcess);
        }
        _hideProcess = StartCoroutine(HideLater());
        Show();
    }

    private IEnumerator HideLater()
    {
        yield return new WaitForSeconds(_ShowTime);
        _hideProcess = null;
        Hide();
    }
}
