/*
 * Changes GameData or PlayerPrefs directly or through scripted clicks, then lets a step run ("wait
 * 0.1" or an event) so the menu can refresh before the UI is read. The item upgrade checks read
 * the slots under ItemUpgradeView/ContentTrans by index, where slot 0 is item id 1 and slot 5 is
 * the bomb, id 6. The item names come from ItemConfig, which is rebuilt from the CurrentLang
 * preference.
 */
using System.IO;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>
/// Saved data and configuration: the menu's numbers and tips, trails, item upgrades, languages.
/// </summary>
public class DataTests : SceneTest
{
    private Transform Slot(int index)
    {
        // The children are read in order, so an index follows the slot order in the view.
        return Find("ItemUpgradeView/ContentTrans").transform.GetChild(index);
    }

    private string SlotText(int index, string field)
    {
        // A wrong field name makes Find return null, and this line then throws.
        return Slot(index).Find(field).GetComponent<Text>().text;
    }

    [Fact]
    public void MenuShowsTheSavedBestScore()
    {
        GameData.InfiniteBestScore = 12.34f;
        Run("event ShowMainMenu");
        // 12.34 is shown with one decimal and a percent sign, as "12.3%".
        Assert.Equal("12.3%", Text("MainMenu/BestScoreText"));
    }

    [Fact]
    public void ChangeTrailCyclesTheColoursAndWrapsAfterTheSixth()
    {
        // Sprite names run one above the trail id: id 0 shows "1", so after five clicks id 5 shows
        // "6".
        Assert.Equal("1", Find("MainMenu/CurTrailImage").GetComponent<Image>().overrideSprite.name);
        for (int i = 1; i < 6; i++)
        {
            Run("click MainMenu/ChangeTrailBtn");
            Assert.Equal(i, GameData.LocalPlayerTrailColorId);
        }
        Assert.Equal("6", Find("MainMenu/CurTrailImage").GetComponent<Image>().overrideSprite.name);
        // Quitting writes the prefs file, which is read back to check that id 5 was saved.
        Run("key escape", "click QuitGameView/ConfirmBtn");
        Assert.Contains("i LocalPlayerTrailColorId 5", File.ReadAllText(Path.Combine(Application.persistentDataPath, "playerprefs.txt")));
        // One click past id 5 wraps back to 0.
        Run("click MainMenu/ChangeTrailBtn");
        Assert.Equal(0, GameData.LocalPlayerTrailColorId);
    }

    [Fact]
    public void ItemUpgradeRaisesLevelTimeAndCostAndTakesTheCoins()
    {
        GameData.Coins = 400;
        Run("click MainMenu/ItemUpgradeBtn");
        Assert.True(Showing("ItemUpgradeView"));
        Assert.False(Showing("MainMenu"));
        Assert.Equal(6, Find("ItemUpgradeView/ContentTrans").transform.childCount);
        Assert.Equal("Enlarger", SlotText(0, "NameText"));
        Assert.Equal("LV1->2", SlotText(0, "LvText"));
        // Duration is 4 s plus the level. Level 1 gives 5s->6s here, and level 10 gives 14s in the
        // next test.
        Assert.Equal("Time:5s->6s", SlotText(0, "DurationText"));
        Assert.Equal("150", SlotText(0, "GoldText"));
        Assert.False(Slot(5).Find("UpgradeObj").gameObject.activeSelf);

        // 400 - 150 leaves 250. The level-2 cost is 200, so the cost rises by 50 per level.
        Engine.Click(Slot(0).Find("LvUpBtn").gameObject);
        Assert.Equal(250, GameData.Coins);
        Assert.Equal(2, GameData.UserItemUpgradeData.UpgradMap[1]);
        Assert.Equal("LV2->3", SlotText(0, "LvText"));
        Assert.Equal("Time:6s->7s", SlotText(0, "DurationText"));
        Assert.Equal("200", SlotText(0, "GoldText"));

        // The first click pays 200 (250 -> 50) and reaches level 3. The second cannot pay the next
        // cost, so the coins stay at 50 and a toast is shown after the short wait.
        Engine.Click(Slot(0).Find("LvUpBtn").gameObject);
        Engine.Click(Slot(0).Find("LvUpBtn").gameObject);
        Run("wait 0.1");
        Assert.Equal(50, GameData.Coins);
        Assert.Equal(3, GameData.UserItemUpgradeData.UpgradMap[1]);
        Assert.True(Showing("ToastView"));
        Assert.Equal("Not enough gold", Text("ToastView/ToastText"));

        Run("click ItemUpgradeView/CloseBtn");
        Assert.False(Showing("ItemUpgradeView"));
        Assert.True(Showing("MainMenu"));
    }

    [Fact]
    public void LevelTenHidesTheUpgradeButton()
    {
        var data = GameData.UserItemUpgradeData;
        data.UpgradMap[2] = 10;
        // Written back through the setter instead of relying on the change to the map alone.
        GameData.UserItemUpgradeData = data;
        // Plenty of coins, so a hidden button here comes from the level, not from the price.
        GameData.Coins = 5000;
        Run("click MainMenu/ItemUpgradeBtn");
        Assert.Equal("LV10", SlotText(1, "LvText"));
        Assert.Equal("Time:14s", SlotText(1, "DurationText"));
        Assert.False(Slot(1).Find("LvUpBtn").gameObject.activeSelf);
    }

    [Fact]
    public void TipsAppearOnceCoinsReachACost()
    {
        Assert.False(Active("MainMenu/UpgradeTip"));
        Assert.False(Active("MainMenu/BuySkinTip"));
        GameData.Coins = 150;
        Run("wait 0.1");
        // 150 is the level-1 upgrade cost, so the upgrade tip appears. The skin tip waits until
        // 500.
        Assert.True(Active("MainMenu/UpgradeTip"));
        Assert.False(Active("MainMenu/BuySkinTip"));
        GameData.Coins = 500;
        Run("wait 0.1");
        Assert.True(Active("MainMenu/BuySkinTip"));

        var data = GameData.UserItemUpgradeData;
        // Only ids 1 to 5 are raised: the bomb, id 6, cannot be upgraded. At level 2 every cost is
        // 200, so 150 coins no longer shows the tip.
        for (int id = 1; id <= 5; id++)
        {
            data.UpgradMap[id] = 2;
        }
        GameData.UserItemUpgradeData = data;
        GameData.Coins = 150;
        Run("wait 0.1");
        Assert.False(Active("MainMenu/UpgradeTip"));
    }

    [Fact]
    public void ItemNamesFollowALanguageChange()
    {
        Run("click MainMenu/ControlSelectBtn", "click SettingMenu/LangBtn", "click SettingMenu/LangDeBtn",
            "click SettingMenu/ConfirmBtn", "click MainMenu/ItemUpgradeBtn");
        // The names are read after the German language was confirmed in the settings, so the view
        // must take the new language.
        Assert.Equal("Vergrößerer", SlotText(0, "NameText"));
        Assert.Equal("Bombe", SlotText(5, "NameText"));
    }

    [Fact]
    public void NewPlayerHasEveryItemAtLevelOneAndCoinChangesAreAnnounced()
    {
        var levels = GameData.UserItemUpgradeData.UpgradMap;
        Assert.Equal(6, levels.Count);
        for (int id = 1; id <= 6; id++)
        {
            Assert.Equal(1, levels[id]);
        }

        var changes = 0;
        AppMgr.Instance.EventMgr.AddListener((uint)GameEvent.CoinNumChange, (e) => changes++);
        // One assignment must announce exactly once. The count is read after a step, to leave room
        // for a queued dispatch.
        GameData.Coins = 10;
        Run("wait 0.1");
        Assert.Equal(1, changes);
        Assert.Equal(10, GameData.Coins);
    }

    [Fact]
    public void ItemTableIsBuiltInTheCurrentLanguage()
    {
        // InitConfigs reads CurrentLang when called, so setting the preference and calling it
        // again rebuilds the names in Chinese. Ids still run as index + 1.
        ItemConfig.InitConfigs();
        Assert.Equal(new[] { "Enlarger", "Speeder", "Ice", "Shield", "Magnet", "Bomb" }, Names());
        Assert.False(ItemConfig.AllConfigs[5].CanUpgrade);

        PlayerPrefs.SetString("CurrentLang", "zh");
        ItemConfig.InitConfigs();
        Assert.Equal("放大", ItemConfig.AllConfigs[0].Name);
        Assert.Equal("炸弹", ItemConfig.AllConfigs[5].Name);
        Assert.Equal(6, ItemConfig.AllConfigs[5].Id);
    }

    private string[] Names()
    {
        // Copies the names in table order, so the comparison also checks the order of the items.
        var names = new string[ItemConfig.AllConfigs.Count];
        for (int i = 0; i < names.Length; i++)
        {
            names[i] = ItemConfig.AllConfigs[i].Name;
        }
        return names;
    }
}
