using System.Collections;
using UnityEngine;

/// <summary>
/// The item mode's clock: counts 10 seconds down and then an item occurs, again and again until
/// the game ends.
/// </summary>
public static class ItemMgr
{
    private const int ItemInterval = 10;
    // ItemTipView blinks the occurrence for five blinks of 0.5 s on and 0.5 s off.
    private const int OccureBlinkSeconds = 5;

    private static Coroutine _itemClock;

    public static void Init()
    {
        _itemClock = null;
        var eventMgr = AppMgr.Instance.EventMgr;
        eventMgr.AddListener((uint)GameEvent.ShowItemTip, OnShowItemTip);
        eventMgr.AddListener((uint)GameEvent.TimeGameEnd, OnGameEnd);
        eventMgr.AddListener((uint)GameEvent.PlayerExit, OnGameEnd);
    }

    private static void OnShowItemTip(IEventData obj)
    {
        OnGameEnd(obj);
        _itemClock = AppMgr.Instance.StartCoroutine(ItemClock());
    }

    private static IEnumerator ItemClock()
    {
        var eventMgr = AppMgr.Instance.EventMgr;
        while (true)
        {
            for (int left = ItemInterval; left > 0; left--)
            {
                eventMgr.QueueEvent(new ParamEvent<int>((uint)GameEvent.ItemLeftTime, left));
                yield return new WaitForSeconds(1);
            }
            eventMgr.QueueSimpleEvent((uint)GameEvent.ItemOccure);
            yield return new WaitForSeconds(OccureBlinkSeconds);
        }
    }

    private static void OnGameEnd(IEventData obj)
    {
        if (_itemClock != null)
        {
            AppMgr.Instance.StopCoroutine(_itemClock);
            _itemClock = null;
        }
    }
}
