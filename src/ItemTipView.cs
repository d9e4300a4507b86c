/*
 * Shows the item-mode tip text. It shows a countdown from ItemLeftTime events and, when items
 * appear, blinks a fixed message five times. On GameBegin the text is enabled only when the game
 * type is Item.
 */
using Events;
using UnityEngine;
using UnityEngine.UI;

public class ItemTipView : BaseUiView
{
    public Text TipText;

    private Coroutine _blinkProcess;
    
    private const int _BlinkCnt = 5;
    private WaitForSeconds _waitHalf;

    private const string OccureText = "Props has occured!!!";

    private void Awake()
    {
        _waitHalf = new WaitForSeconds(0.5f);

        TipText.text = OccureText;

        AppMgr.Instance.EventMgr.AddListener((uint)GameEvent.ItemOccure, OnItemOccured);
        AppMgr.Instance.EventMgr.AddListener((uint)GameEvent.ItemLeftTime, OnItemItemLeft);
        AppMgr.Instance.EventMgr.AddListener((uint)GameEvent.GameBegin, OnGameStart);
        Hide();
    }

    private void OnGameStart(IEventData obj)
    {
        var mEvent = obj as ParamEvent<GameType>;
        TipText.enabled = mEvent.GetParam() == GameType.Item;
    }

    private void OnItemItemLeft(IEventData obj)
    {
        var timeLeft = (obj as ParamEvent<int>).GetParam();
        // The countdown value arrives as the int parameter of the event.
        TipText.text = string.Format("props will occur in {0}", timeLeft);
        TipText.enabled = true;
        Show();
        
    }

    private void OnItemOccured(IEventData obj)
    {
        TipText.text = OccureText;
        Show();
        // Any blink already running is stopped first, so two coroutines never toggle the text at
        // the same time.
        if (_blinkProcess != null)
        {
            StopCoroutine(_blinkProcess);
            _blinkProcess = null;
        }

        // StartCoroutine cannot run on an inactive object, so the blink is skipped when the tip is
        // not in the active hierarchy.
        if (gameObject.activeInHierarchy)
        {
            _blinkProcess = StartCoroutine(BlinkProcess());
        }
    }

    /// <summary>
    /// Each pass shows the text for half a second and hides it for half a second, so five passes
    /// take 5 seconds and leave the text hidden.
    /// </summary>
    private System.Collections.IEnumerator BlinkProcess()
    {
        int leftCnt = _BlinkCnt;
        while (leftCnt > 0)
        {
            TipText.enabled = true;
            yield return _waitHalf;
            TipText.enabled = false;
            yield return _waitHalf;
            --leftCnt;
        }
    }
}
