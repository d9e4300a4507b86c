namespace Events
{
    /// <summary>
    /// An event with no parameter.
    /// </summary>
    public class SimpleEventData : IEventData
    {
        public uint Id { get; protected set; }

        public SimpleEventData(uint id)
        {
            Id = id;
        }
    }
}
