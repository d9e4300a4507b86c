using System.Collections.Generic;

/// <summary>
/// The item table: six items, ids 1 to 6, named in GameData.CurrentLang. An upgradable item lasts
/// Duration seconds at level 1 and LevelAddDuration more each level; the next level costs
/// InitCost + LvAddCost * level. An item that can't be upgraded costs 0.
/// </summary>
public class ItemConfig
{
    public int Id { get; protected set; }
    public string Name { get; protected set; }
    public string Desc { get; protected set; }
    public string ResourceName { get; protected set; }
    public bool CanUpgrade { get; protected set; }
    public int Duration { get; protected set; }
    public int LevelAddDuration { get; protected set; }
    public int InitCost { get; protected set; }
    public int LvAddCost { get; protected set; }
    public float MoveSpeed { get; protected set; }

    private static List<ItemConfig> _allConfigs;

    /// <summary>
    /// Built on first use, and again by InitConfigs when the language changes.
    /// </summary>
    public static List<ItemConfig> AllConfigs
    {
        get
        {
            if (_allConfigs == null)
            {
                InitConfigs();
            }
            return _allConfigs;
        }
    }

    public static void InitConfigs()
    {
        var list = new List<ItemConfig>();
        list.Add(Create(1, Lang.enlarger, Lang.getTwiceLargerInSize, "item_enlarger", true));
        list.Add(Create(2, Lang.speeder, Lang.speedUpTheMovement, "item_speeder", true));
        list.Add(Create(3, Lang.ice, Lang.freezeSlowDownYourOpponents, "item_ice", true));
        list.Add(Create(4, Lang.shield, Lang.protectYouFromAttackForAWhile, "item_shield", true));
        list.Add(Create(5, Lang.magnet, Lang.attractPropsAround, "item_magnet", true));
        // The bomb always explodes after 5 seconds, so it has no levels.
        list.Add(Create(6, Lang.bomb, Lang.explodeIn5Seconds, "item_bomb", false));
        _allConfigs = list;
    }

    private static ItemConfig Create(int id, Dictionary<string, string> name, Dictionary<string, string> desc, string resourceName, bool canUpgrade)
    {
        var lang = GameData.CurrentLang;
        var config = new ItemConfig();
        config.Id = id;
        config.Name = name[lang];
        config.Desc = desc[lang];
        config.ResourceName = resourceName;
        config.CanUpgrade = canUpgrade;
        config.Duration = 5;
        config.LevelAddDuration = 1;
        config.InitCost = canUpgrade ? 100 : 0;
        config.LvAddCost = canUpgrade ? 50 : 0;
        config.MoveSpeed = 5f;
        return config;
    }
}
