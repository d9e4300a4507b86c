using System;
using System.Collections.Generic;
using Events;

/// <summary>
/// Dispatches events to listeners by id. TriggerEvent dispatches at once; queued events wait for
/// Update, which dispatches at most maxCount of them in the order queued. Events queued while
/// Update dispatches wait for the next Update.
/// </summary>
public class EventManager : IEventMgr
{
    private Dictionary<uint, List<Action<IEventData>>> _listeners = new Dictionary<uint, List<Action<IEventData>>>();
    private Queue<IEventData> _queue = new Queue<IEventData>();

    public void AddListener(uint eventId, Action<IEventData> listener)
    {
        List<Action<IEventData>> list;
        if (!_listeners.TryGetValue(eventId, out list))
        {
            list = new List<Action<IEventData>>();
            _listeners.Add(eventId, list);
        }
        list.Add(listener);
    }

    public void RemoveListener(uint eventId, Action<IEventData> listener)
    {
        List<Action<IEventData>> list;
        if (_listeners.TryGetValue(eventId, out list))
        {
            list.Remove(listener);
        }
    }

    public void TriggerEvent(IEventData eventData)
    {
        List<Action<IEventData>> list;
        if (!_listeners.TryGetValue(eventData.Id, out list))
        {
            return;
        }
        // A copy, so a listener added or removed now does not change this dispatch.
        var listeners = list.ToArray();
        for (int i = 0; i < listeners.Length; i++)
        {
            listeners[i](eventData);
        }
    }

    public void QueueEvent(IEventData eventData)
    {
        _queue.Enqueue(eventData);
    }

    public void QueueSimpleEvent(uint eventId)
    {
        QueueEvent(new SimpleEventData(eventId));
    }

    public void Update(int maxCount)
    {
        var count = Math.Min(maxCount, _queue.Count);
        for (int i = 0; i < count; i++)
        {
            TriggerEvent(_queue.Dequeue());
        }
    }
}
