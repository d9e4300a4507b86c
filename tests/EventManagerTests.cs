/*
 * Checks the event manager's dispatch rules with listeners that append a name and the event id to
 * one shared log, so each assertion reads the exact order of calls. Queued events wait for Update,
 * which sends them in queue order up to its count argument. TriggerEvent dispatches at once, and
 * listener changes made during a dispatch only apply from the next dispatch.
 */
using System.Collections.Generic;
using Events;
using Xunit;

public class EventManagerTests
{
    private EventManager _mgr = new EventManager();
    private List<string> _log = new List<string>();

    /// <summary>
    /// Each event with this id logs the name followed by the event's Id, so Listen(2, "b") logs
    /// "b2".
    /// </summary>
    private void Listen(uint id, string name)
    {
        _mgr.AddListener(id, (e) => _log.Add(name + e.Id));
    }

    [Fact]
    public void QueuedEventsGoOutInOrderAtMostTheCapPerUpdate()
    {
        Listen(1, "a");
        Listen(2, "b");
        _mgr.QueueSimpleEvent(2);
        _mgr.QueueEvent(new ParamEvent<int>(1, 7));
        _mgr.QueueSimpleEvent(2);
        Assert.Empty(_log);

        // Three events are queued and the cap is 2, so the first update sends b2 then a1, and the
        // second 2 waits for the next update.
        _mgr.Update(2);
        Assert.Equal(new[] { "b2", "a1" }, _log);
        _mgr.Update(2);
        Assert.Equal(new[] { "b2", "a1", "b2" }, _log);
    }

    [Fact]
    public void TriggerDispatchesAtOnceAndQueuedDuringDispatchWaits()
    {
        _mgr.AddListener(1, (e) =>
        {
            _log.Add("first");
            _mgr.QueueSimpleEvent(2);
        });
        Listen(2, "second");
        _mgr.TriggerEvent(new SimpleEventData(1));
        Assert.Equal(new[] { "first" }, _log);
        _mgr.Update(20);
        Assert.Equal(new[] { "first", "second2" }, _log);

        _mgr.QueueSimpleEvent(1);
        // This update dispatches 1, whose listener queues 2. The second event is not sent in the
        // same update even though the cap of 20 is far from reached, so "second2" only appears
        // after one more update.
        _mgr.Update(20);
        Assert.Equal(new[] { "first", "second2", "first" }, _log);
        _mgr.Update(20);
        Assert.Equal(new[] { "first", "second2", "first", "second2" }, _log);
    }

    [Fact]
    public void ListenersChangedDuringDispatchDoNotDisturbIt()
    {
        System.Action<IEventData> late = (e) => _log.Add("late");
        System.Action<IEventData> removed = (e) => _log.Add("removed");
        _mgr.AddListener(1, (e) =>
        {
            _log.Add("adds");
            _mgr.AddListener(1, late);
            _mgr.RemoveListener(1, removed);
        });
        _mgr.AddListener(1, removed);

        _mgr.TriggerEvent(new SimpleEventData(1));
        Assert.Equal(new[] { "adds", "removed" }, _log);
        _log.Clear();
        _mgr.TriggerEvent(new SimpleEventData(1));
        Assert.Equal(new[] { "adds", "late" }, _log);
    }
}
