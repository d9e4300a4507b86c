/// <summary>
/// An event carrying one parameter.
/// </summary>
public class ParamEvent<T> : Events.SimpleEventData
{
    private T _param;

    public ParamEvent(uint id, T param) : base(id)
    {
        _param = param;
    }

    public T GetParam()
    {
        return _param;
    }
}
