/*
 * Drives the game with scripted steps ("click", "event", "wait", "key") and checks what reaches
 * the player: coins, button states, screen text, and the "shows"/"hides" lines in the log output.
 * Tests that need another ad outcome call Engine.Reset, set a stub's NoFill switch and then
 * Program.Start, so the switch is in place before the game asks for its first ads. Vungle.NoFill,
 * for example, makes every loadAd report no fill. The last two tests call AdUtils.TypeShowAd and
 * AdmobSdk directly and do not use the scene.
 */
using System;
using System.Collections.Generic;
using AssemblyCSharpMVpass;
using AudienceNetwork;
using GoogleMobileAds.Api;
using UnityEngine;
using Xunit;

/// <summary>
/// Reward videos, the result's double-coin ad, the interstitial, the native ad panel and the app wall.
/// </summary>
public class AdTests : SceneTest
{
    /// <summary>
    /// Plays a game of the given mode to its result screen.
    /// </summary>
    private void PlayToResult(string mode)
    {
        // Both modes pass through LimitTimeGameResultView before ResultView. The waits let the
        // engine clock run between steps, so the timed screen changes can happen.
        Run("click HelpView/CloseBtn", "click MainMenu/" + (mode == "Infinite" ? "StartGameBtn" : "StartLimitTimeBtn"),
            "event PlayerDead 10.0 2 " + mode, "wait 3", "click LimitTimeGameResultView/ExitBtn", "wait 3");
    }

    [Fact]
    public void RewardButtonShowsOnceTheAdLoadedAndPaysThreeHundredCoins()
    {
        Assert.True(Active("MainMenu/RewardAdBtn"));
        Assert.Equal("X300", Text("MainMenu/RewardAdBtn/RewardText"));
        Run("click MainMenu/RewardAdBtn");
        Assert.Equal(300, GameData.Coins);
        // Checked again after the payout, although the stub's playAd removed the ad it played from
        // its available list.
        Assert.True(Active("MainMenu/RewardAdBtn"));
    }

    [Fact]
    public void RewardButtonStaysHiddenWithoutAnAd()
    {
        // Engine.Reset clears Vungle.NoFill, so the switch is set after the reset and before
        // Program.Start, when the game loads its ads.
        Engine.Reset();
        Vungle.NoFill = true;
        Program.Start();
        Assert.False(Active("MainMenu/RewardAdBtn"));
        // With no fill the stub has nothing to play, so even a direct AskForVideo event must leave
        // the coins at 0.
        Run("event AskForVideo 1");
        Assert.Equal(0, GameData.Coins);
    }

    [Fact]
    public void ResultAdDoublesTheTotalOnce()
    {
        PlayToResult("Infinite");
        Assert.True(Showing("ResultView"));
        Assert.Equal("+100", Text("ResultView/TotalCoin"));
        Run("click ResultView/AdBtn");
        Assert.Equal("+200", Text("ResultView/TotalCoin"));
        Assert.False(Active("ResultView/AdBtn"));
        // A second reward event after the doubling must not double again: +200 stays, not +400.
        Run("event RewardedAdShowed 2");
        Assert.Equal("+200", Text("ResultView/TotalCoin"));
        // The doubled total is only shown so far; nothing is paid until the result is confirmed.
        Assert.Equal(0, GameData.Coins);
        // After confirming, the 1.5 s wait lets the payout arrive: 0 + 200 coins.
        Run("click ResultView/ConfirmBtn", "wait 1.5");
        Assert.Equal(200, GameData.Coins);
    }

    [Fact]
    public void ResultWithoutRatingPromptBringsTheInterstitialUnlessNoAds()
    {
        // Output returns the log text written during these steps, so the interstitial is detected
        // by its log line.
        var output = Output("click MainMenu/StartGameBtn", "event PlayerExit Infinite", "wait 1");
        Assert.True(Showing("ResultView"));
        Assert.Contains("shows interstitial", output);

        // Set straight on GameData between two games without a restart, so the second result
        // screen must read the flag at that point, not at start-up.
        GameData.NoAds = true;
        output = Output("click ResultView/ConfirmBtn", "click MainMenu/StartGameBtn", "event PlayerExit Infinite", "wait 1");
        Assert.True(Showing("ResultView"));
        Assert.DoesNotContain("shows interstitial", output);
    }

    [Fact]
    public void AfterADeathTheNativePanelShowsTheFacebookAd()
    {
        Assert.False(Showing("FacebookNativeView"));
        Run("click MainMenu/StartGameBtn", "event PlayerDead 5.0 1 Infinite");
        Assert.True(Showing("FacebookNativeView"));
        Assert.True(Active("FacebookNativeView/FaceBookViewGameObject"));
        Assert.False(Active("FacebookNativeView/LocalViewGameObject"));
        // The title is matched against the placement id text, not against fixed ad copy.
        Assert.Contains("YOUR_FACEBOOK_PLACEMENT_ID", Text("FacebookNativeView/AdTitle"));
    }

    /// <summary>
    /// Starts with no Facebook fill, the given fills of AdMob and Mobvista and the AdMob share.
    /// </summary>
    private string StartWithoutFacebookFill(bool admob, bool mobvista, int admobShare)
    {
        // Reset comes first and Program.Start last, so the three NoFill switches and the share are
        // in place before the game requests its native ads. The returned text covers one game up
        // to the first death.
        Engine.Reset();
        NativeAd.NoFill = true;
        AdRequest.NoFill = !admob;
        MVNativeAdsUnity.NoFill = !mobvista;
        GameData.AdmobNativeShowPR = admobShare;
        Program.Start();
        return Output("click HelpView/CloseBtn", "click MainMenu/StartGameBtn", "event PlayerDead 5.0 1 Infinite");
    }

    [Fact]
    public void WithoutFacebookFillThePanelFallsBackByTheAdmobShare()
    {
        Assert.Contains("shows native express view", StartWithoutFacebookFill(true, true, 100));
        Assert.False(Showing("FacebookNativeView"));

        // With a share of -1 AdMob is not chosen, so the panel is shown in its Facebook view while
        // Facebook has no fill. Its title is only checked to be non-empty.
        Assert.DoesNotContain("shows native express view", StartWithoutFacebookFill(true, true, -1));
        Assert.True(Showing("FacebookNativeView"));
        Assert.True(Active("FacebookNativeView/FaceBookViewGameObject"));
        Assert.False(string.IsNullOrEmpty(Text("FacebookNativeView/AdTitle")));
        // The result screen gets the AdMob ad that is left, and it stays until the result closes.
        var output = Output("wait 2.5", "click LimitTimeGameResultView/ExitBtn", "wait 3");
        // LastIndexOf gives -1 when a text is missing, so this fails if no show is logged at all.
        // It passes only when the latest show comes after every hide.
        Assert.True(output.LastIndexOf("shows native express view") > output.LastIndexOf("hides native express view"));
        Assert.Contains("hides native express view", Output("click ResultView/ConfirmBtn"));

        // With no fill from any network, the panel falls back to its local view.
        StartWithoutFacebookFill(false, false, 50);
        Assert.True(Showing("FacebookNativeView"));
        Assert.True(Active("FacebookNativeView/LocalViewGameObject"));
        Assert.False(Active("FacebookNativeView/FaceBookViewGameObject"));
    }

    [Fact]
    public void AppWallPaysUpToItsDailyCountThenShowsHot()
    {
        Run("click HelpView/CloseBtn");
        Assert.True(Active("MainMenu/MvAdBtn"));
        Assert.Equal("+50", Text("MainMenu/hotTipText"));
        Run("click MainMenu/MvAdBtn", "click MainMenu/MvAdBtn");
        Assert.Equal(100, GameData.Coins);
        // 50 coins a click: two clicks give 100 and a third gives 150. After that the tip turns to
        // HOT and a fourth click pays nothing.
        Run("click MainMenu/MvAdBtn");
        Assert.Equal(150, GameData.Coins);
        Assert.Equal("HOT", Text("MainMenu/hotTipText"));
        Run("click MainMenu/MvAdBtn");
        Assert.Equal(150, GameData.Coins);
    }

    [Fact]
    public void TypeShowAdRefusesIncompleteOrUnknownParameters()
    {
        var shown = new List<string>();
        var handlers = new Dictionary<string, Action<string>>();
        handlers["RewardAd"] = (id) => shown.Add(id);
        Assert.False(AdUtils.TypeShowAd("", handlers));
        Assert.False(AdUtils.TypeShowAd("not json", handlers));
        Assert.False(AdUtils.TypeShowAd("{\"AdPlacementId\":\"p\"}", handlers));
        Assert.False(AdUtils.TypeShowAd("{\"AdType\":\"RewardAd\"}", handlers));
        // This one is well-formed JSON, but no handler is registered for BannerAd, so it is
        // refused like the malformed inputs.
        Assert.False(AdUtils.TypeShowAd("{\"AdType\":\"BannerAd\",\"AdPlacementId\":\"p\"}", handlers));
        // None of the refusals reached a handler. The valid call below passes the placement id "p"
        // to the RewardAd handler.
        Assert.Empty(shown);
        Assert.True(AdUtils.TypeShowAd("{\"AdType\":\"RewardAd\",\"AdPlacementId\":\"p\"}", handlers));
        Assert.Equal(new[] { "p" }, shown);
    }

    [Fact]
    public void LoadedButNotShownAdsAreNotRequestedAgain()
    {
        var sdk = new AdmobSdk();
        var loaded = 0;
        sdk.OnNativeAdLoaded += () => loaded++;
        sdk.Init("{\"InterstitialAd\":\"inter\",\"NativeAd\":\"native\"}");
        sdk.LoadNativeAd();
        // A second load while the first native ad is loaded and not yet shown must not raise
        // OnNativeAdLoaded again.
        sdk.LoadNativeAd();
        Assert.Equal(1, loaded);
        sdk.HideNativeAd();
        // After HideNativeAd, a new load goes through, so the count reaches 2.
        sdk.LoadNativeAd();
        Assert.Equal(2, loaded);

        sdk.LoadInterstitialAd("inter");
        Assert.Contains("Load not show", CaptureLog(() => sdk.LoadInterstitialAd("inter")));
        sdk.ShowInterstitialAd("inter");
        // Once the interstitial has been shown, reloading it no longer logs the "Load not show"
        // warning.
        Assert.DoesNotContain("Load not show", CaptureLog(() => sdk.LoadInterstitialAd("inter")));
    }

    private string CaptureLog(Action action)
    {
        // Swaps Console.Error for a string writer while action runs. The finally puts the old
        // writer back even if action throws, so later output is not swallowed.
        var old = Console.Error;
        var writer = new System.IO.StringWriter();
        Console.SetError(writer);
        try
        {
            action();
        }
        finally
        {
            Console.SetError(old);
        }
        return writer.ToString();
    }
}
