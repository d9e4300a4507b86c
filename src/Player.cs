/// <summary>
/// A player of the battle. Inside another player's ice area it is slowed down by SlowDownPercent,
/// a share of its speed.
/// </summary>
public class Player
{
    public string Name;

    public float SlowDownPercent { get; protected set; }

    public void EnterIceArea(float slowDownPercent)
    {
        SlowDownPercent = slowDownPercent;
    }

    public void ExitIceArea()
    {
        SlowDownPercent = 0;
    }
}
