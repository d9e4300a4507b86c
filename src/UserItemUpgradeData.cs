using System.Collections.Generic;

/// <summary>
/// The player's item levels by ItemConfig id.
/// </summary>
public class UserItemUpgradeData
{
    public Dictionary<int, int> UpgradMap = new Dictionary<int, int>();
}
