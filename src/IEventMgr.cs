/*
 * Listeners register per uint event id; events are triggered directly or queued, and Update takes
 * a maxCount.
 */
using System;

public interface IEventMgr
{
    void AddListener(uint eventId, Action<IEventData> listener);
    void RemoveListener(uint eventId, Action<IEventData> listener);
    void TriggerEvent(IEventData eventData);
    void QueueEvent(IEventData eventData);
    void QueueSimpleEvent(uint eventId);
    void Update(int maxCount);
}
