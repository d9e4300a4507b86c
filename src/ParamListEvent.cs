/// <summary>
/// An event carrying several parameters, read back by index.
/// </summary>
public class ParamListEvent : Events.SimpleEventData
{
    private object[] _params;

    public ParamListEvent(uint id, params object[] args) : base(id)
    {
        _params = args;
    }

    public T GetParam<T>(int index)
    {
        return (T)_params[index];
    }
}
