using System.Collections.Generic;

/// <summary>
/// Fixed game configuration: skin prices, store products and leaderboard ids.
/// </summary>
public static class GameConfig
{
    /// <summary>
    /// Price of each skin by skin id (1 to Settings.AvatorsCount); the first skin is free.
    /// </summary>
    public static Dictionary<int, int> SkinCostMap = new Dictionary<int, int>()
    {
        {2, 500},
        {3, 800},
        {4, 1000},
        {5, 1500},
        {6, 2000},
        {7, 3000},
        {8, 5000},
    };

    public static ProductData NoAdProductData = new ProductData("YOUR_NO_ADS_PRODUCT_ID", "noads", "$1.99", 0);

    public static List<ProductData> GoogleStoreProducts = new List<ProductData>()
    {
        new ProductData("YOUR_GOLD_PRODUCT_ID_1", "gold1", "$0.99", 1000),
        new ProductData("YOUR_GOLD_PRODUCT_ID_2", "gold2", "$2.99", 3500),
        new ProductData("YOUR_GOLD_PRODUCT_ID_3", "gold3", "$4.99", 6500),
        new ProductData("YOUR_GOLD_PRODUCT_ID_4", "gold4", "$9.99", 15000),
    };

    public static Dictionary<GameType, string> LeaderBoardIdMap = new Dictionary<GameType, string>()
    {
        {GameType.Infinite, "YOUR_INFINITE_LEADERBOARD_ID"},
        {GameType.LimitTime, "YOUR_LIMIT_TIME_LEADERBOARD_ID"},
        {GameType.Item, "YOUR_ITEM_LEADERBOARD_ID"},
    };
}
