/// <summary>
/// An event passed through the event manager; Id is a (uint)GameEvent.
/// </summary>
public interface IEventData
{
    uint Id { get; }
}
