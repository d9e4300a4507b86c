/// <summary>
/// The game modes; leaderboards, best scores and respawns depend on it.
/// </summary>
public enum GameType
{
    Infinite,
    LimitTime,
    Item
}
