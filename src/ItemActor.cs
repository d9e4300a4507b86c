/// <summary>
/// An item of the battle, handed on by ItemView and PlayerView when it is hit.
/// </summary>
public class ItemActor
{
}
