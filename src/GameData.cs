/*
 * Wraps each saved setting, score and counter as a static property that reads and writes
 * PlayerPrefs directly, under a key equal to the property's name. The default applies when the key
 * is absent. Bools are stored as 0/1 ints and longs as decimal strings, because PlayerPrefs has
 * neither type. Setters only change PlayerPrefs, and Save writes pending values to disk. A few
 * setters do more: CurrentLang and Coins queue events, and BgmSwitch switches the music at once.
 * InstallTime and UserItemUpgradeData call Save themselves.
 */
using UnityEngine;

/// <summary>
/// The player's saved data and switches, each kept in PlayerPrefs under its own name. Save
/// writes them out.
/// </summary>
public static class GameData
{
    public static void Save()
    {
        PlayerPrefs.Save();
    }

    private static bool GetBool(string key, bool defaultValue)
    {
        // Any nonzero stored int reads as true, so a stored 2 is true. The default applies only
        // when the key is missing.
        return PlayerPrefs.GetInt(key, defaultValue ? 1 : 0) != 0;
    }

    private static void SetBool(string key, bool value)
    {
        PlayerPrefs.SetInt(key, value ? 1 : 0);
    }

    private static long GetLong(string key, long defaultValue)
    {
        long value;
        // Missing or non-numeric text gives defaultValue.
        if (long.TryParse(PlayerPrefs.GetString(key, string.Empty), out value))
        {
            return value;
        }
        return defaultValue;
    }

    private static void SetLong(string key, long value)
    {
        // Stored as text so the full 64-bit range survives, which a PlayerPrefs int could not
        // hold.
        PlayerPrefs.SetString(key, value.ToString());
    }

    public static string Version
    {
        get { return PlayerPrefs.GetString("Version", string.Empty); }
        set { PlayerPrefs.SetString("Version", value); }
    }

    public static string MyFBImage
    {
        get { return PlayerPrefs.GetString("MyFBImage", string.Empty); }
        set { PlayerPrefs.SetString("MyFBImage", value); }
    }

    public static string LocalPlayerName
    {
        get { return PlayerPrefs.GetString("LocalPlayerName", string.Empty); }
        set { PlayerPrefs.SetString("LocalPlayerName", value); }
    }

    public static string CurrentLang
    {
        get { return PlayerPrefs.GetString("CurrentLang", "en"); }
        set
        {
            PlayerPrefs.SetString("CurrentLang", value);
            // Queues OnChangeLanguage on every set, even when the value is unchanged. Listeners
            // see it only when the queue is next processed.
            AppMgr.Instance.EventMgr.QueueSimpleEvent((uint)GameEvent.OnChangeLanguage);
        }
    }

    public static string LangNotEnoughGold
    {
        // Looks up the message by the current language code, which is 'en' when none is saved.
        get { return Lang.notEnoughGold[CurrentLang]; }
    }

    public static bool NoAds
    {
        get { return GetBool("NoAds", false); }
        set { SetBool("NoAds", value); }
    }

    public static bool IsFBLogin
    {
        get { return GetBool("IsFBLogin", false); }
        set { SetBool("IsFBLogin", value); }
    }

    public static bool Invite
    {
        get { return GetBool("Invite", true); }
        set { SetBool("Invite", value); }
    }

    public static bool FirstGame
    {
        get { return GetBool("FirstGame", true); }
        set { SetBool("FirstGame", value); }
    }

    public static bool IsRated
    {
        get { return GetBool("IsRated", false); }
        set { SetBool("IsRated", value); }
    }

    public static bool BgmSwitch
    {
        get { return GetBool("BgmSwitch", true); }
        set
        {
            SetBool("BgmSwitch", value);
            // Unlike the queued events of the other setters, this switches the music immediately.
            AppMgr.Instance.SoundMgr.SwitchBgm(value);
        }
    }

    public static bool SoundEffectSwitch
    {
        get { return GetBool("SoundEffectSwitch", true); }
        set { SetBool("SoundEffectSwitch", value); }
    }

    public static int Coins
    {
        get { return PlayerPrefs.GetInt("Coins", 0); }
        set
        {
            PlayerPrefs.SetInt("Coins", value);
            // Every write, including the reward-video payout, queues CoinNumChange. The value
            // reaches disk only on the next Save.
            AppMgr.Instance.EventMgr.QueueSimpleEvent((uint)GameEvent.CoinNumChange);
        }
    }

    public static int LocalPlayerAvatorId
    {
        get { return PlayerPrefs.GetInt("LocalPlayerAvatorId", 0); }
        set { PlayerPrefs.SetInt("LocalPlayerAvatorId", value); }
    }

    public static int LocalPlayerTrailColorId
    {
        get { return PlayerPrefs.GetInt("LocalPlayerTrailColorId", 0); }
        set { PlayerPrefs.SetInt("LocalPlayerTrailColorId", value); }
    }

    public static int ControlType
    {
        // global:: is needed because this property is itself named ControlType and would otherwise
        // hide the enum inside this class.
        get { return PlayerPrefs.GetInt("ControlType", (int)global::ControlType.Swipe); }
        set { PlayerPrefs.SetInt("ControlType", value); }
    }

    /// <summary>
    /// Minutes after install before the app-wall button shows.
    /// </summary>
    public static int AppWallDelayTime
    {
        get { return PlayerPrefs.GetInt("AppWallDelayTime", 0); }
        set { PlayerPrefs.SetInt("AppWallDelayTime", value); }
    }

    public static int AppWallRewardValue
    {
        get { return PlayerPrefs.GetInt("AppWallRewardValue", 50); }
        set { PlayerPrefs.SetInt("AppWallRewardValue", value); }
    }

    public static int AppWallRewardCount
    {
        get { return PlayerPrefs.GetInt("AppWallRewardCount", 3); }
        set { PlayerPrefs.SetInt("AppWallRewardCount", value); }
    }

    public static int AppWallTodayRewardCount
    {
        get { return PlayerPrefs.GetInt("AppWallTodayRewardCount", 0); }
        set { PlayerPrefs.SetInt("AppWallTodayRewardCount", value); }
    }

    public static int FBLoginRewardValue
    {
        get { return PlayerPrefs.GetInt("FBLoginRewardValue", 100); }
        set { PlayerPrefs.SetInt("FBLoginRewardValue", value); }
    }

    public static int AdmobNativeShowPR
    {
        get { return PlayerPrefs.GetInt("AdmobNativeShowPR", 50); }
        set { PlayerPrefs.SetInt("AdmobNativeShowPR", value); }
    }

    public static int LastShowMainRatingGuideDay
    {
        get { return PlayerPrefs.GetInt("LastShowMainRatingGuideDay", 0); }
        set { PlayerPrefs.SetInt("LastShowMainRatingGuideDay", value); }
    }

    public static int LastShowResultRatingGuideDay
    {
        get { return PlayerPrefs.GetInt("LastShowResultRatingGuideDay", 0); }
        set { PlayerPrefs.SetInt("LastShowResultRatingGuideDay", value); }
    }

    public static int GamePlayedSincedLastRatingShow
    {
        get { return PlayerPrefs.GetInt("GamePlayedSincedLastRatingShow", 0); }
        set { PlayerPrefs.SetInt("GamePlayedSincedLastRatingShow", value); }
    }

    public static int TodayResultRatingGuideCount
    {
        get { return PlayerPrefs.GetInt("TodayResultRatingGuideCount", 1); }
        set { PlayerPrefs.SetInt("TodayResultRatingGuideCount", value); }
    }

    public static int NextTimeShowRating
    {
        get { return PlayerPrefs.GetInt("NextTimeShowRating", 5); }
        set { PlayerPrefs.SetInt("NextTimeShowRating", value); }
    }

    public static int LastKills
    {
        get { return PlayerPrefs.GetInt("LastKills", 0); }
        set { PlayerPrefs.SetInt("LastKills", value); }
    }

    public static int GameWinTotalCoin
    {
        get { return PlayerPrefs.GetInt("GameWinTotalCoin", 0); }
        set { PlayerPrefs.SetInt("GameWinTotalCoin", value); }
    }

    /// <summary>
    /// Unix seconds of the first run; the first read saves the current time.
    /// </summary>
    public static long InstallTime
    {
        get
        {
            // The first read stores the current time and saves at once, so every later read
            // returns that same moment.
            if (!PlayerPrefs.HasKey("InstallTime"))
            {
                SetLong("InstallTime", DateUtils.GetSecondsByCurrentTime());
                Save();
            }
            // Returns 0 only if the stored text cannot be read as a long.
            return GetLong("InstallTime", 0);
        }
    }

    public static long AppWallDayFirstRewardTime
    {
        get { return GetLong("AppWallDayFirstRewardTime", 0); }
        set { SetLong("AppWallDayFirstRewardTime", value); }
    }

    public static float LastScoreClassic
    {
        get { return PlayerPrefs.GetFloat("LastScoreClassic", 0f); }
        set { PlayerPrefs.SetFloat("LastScoreClassic", value); }
    }

    public static float InfiniteBestScore
    {
        get { return PlayerPrefs.GetFloat("InfiniteBestScore", 0f); }
        set { PlayerPrefs.SetFloat("InfiniteBestScore", value); }
    }

    public static float LimitTimeBestScore
    {
        get { return PlayerPrefs.GetFloat("LimitTimeBestScore", 0f); }
        set { PlayerPrefs.SetFloat("LimitTimeBestScore", value); }
    }

    public static float ItemGameBestScore
    {
        get { return PlayerPrefs.GetFloat("ItemGameBestScore", 0f); }
        set { PlayerPrefs.SetFloat("ItemGameBestScore", value); }
    }

    /// <summary>
    /// Item levels, saved as "id:level" pairs joined by commas; an item never upgraded is level 1.
    /// Setting it saves at once.
    /// </summary>
    public static UserItemUpgradeData UserItemUpgradeData
    {
        get
        {
            var data = new UserItemUpgradeData();
            // Example: "3:2,5:4" gives item 3 at level 2 and item 5 at level 4. An empty string
            // splits into one empty piece, which the Length == 2 check skips.
            var pairs = PlayerPrefs.GetString("UserItemUpgradeData", string.Empty).Split(',');
            for (int i = 0; i < pairs.Length; i++)
            {
                var parts = pairs[i].Split(':');
                if (parts.Length == 2)
                {
                    // Non-numeric parts make int.Parse throw a FormatException. A repeated id
                    // keeps its last level.
                    data.UpgradMap[int.Parse(parts[0])] = int.Parse(parts[1]);
                }
            }
            // Every configured item missing from the saved text gets level 1. With config ids 1, 2
            // and 3 and saved text "2:3", the result is {2:3, 1:1, 3:1}. Saved ids that no longer
            // appear in the config are kept. Each read builds a new object, so changes persist
            // only when it is assigned back.
            var configs = ItemConfig.AllConfigs;
            for (int i = 0; i < configs.Count; i++)
            {
                if (!data.UpgradMap.ContainsKey(configs[i].Id))
                {
                    data.UpgradMap[configs[i].Id] = 1;
                }
            }
            return data;
        }
        set
        {
            var text = string.Empty;
            // Writes every entry, including the level-1 entries the getter filled in; for example,
            // {1:1, 2:3} becomes "1:1,2:3".
            foreach (var pair in value.UpgradMap)
            {
                if (text.Length > 0)
                {
                    text += ",";
                }
                text += pair.Key + ":" + pair.Value;
            }
            PlayerPrefs.SetString("UserItemUpgradeData", text);
            // Save writes all pending PlayerPrefs changes, not just this key.
            Save();
        }
    }
}
