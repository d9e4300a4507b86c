/// <summary>
/// A player of the battle. Inside another player's ice area it moves slower by SlowDownPercent.
/// </summary>
public class Player
{
    public string Name;

    public float BaseSpeed = 10f;

    public float SlowDownPercent { get; protected set; }

    public float Speed
    {
        get { return BaseSpeed * (1 - SlowDownPercent); }
    }

    public void EnterIceArea(float slowDownPercent)
    {
        SlowDownPercent = slowDownPercent;
    }

    public void ExitIceArea()
    {
        SlowDownPercent = 0;
    }
}
