/// <summary>
/// The player's control schemes; GameData.ControlType stores one as an int, with Swipe as the
/// default.
/// </summary>
public enum ControlType
{
    Swipe,
    Button,
    SwipeNoBack
}
