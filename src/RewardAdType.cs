/// <summary>
/// What a reward ad pays for: MainMenuCoin is the main menu's 300 coins,
/// ResultDble doubles a result's coins.
/// </summary>
public enum RewardAdType
{
    MainMenuCoin = 1,
    ResultDble = 2
}
