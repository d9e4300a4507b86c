/*
 * Drives the whole game through scripted clicks, events and waits, then reads which screens show,
 * their texts and what GameData saved. The constructor closes the help screen that a fresh player
 * sees, so each test starts at the main menu. The tests cover starting each mode, the timed clock,
 * the death screen and its auto-respawn, the result screen's coin sum and fly-home, best-score
 * keeping and both rating prompts.
 */
using entityFramework;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>
/// Starting the modes, the timed-mode clock, the death and result screens and the rating prompts.
/// </summary>
public class GameFlowTests : SceneTest
{
    public GameFlowTests()
    {
        Run("click HelpView/CloseBtn");
    }

    [Fact]
    public void EachStartButtonHidesTheMenuAndStartsItsMode()
    {
        GameData.LocalPlayerName = "Ann";
        Run("click MainMenu/StartGameBtn");
        Assert.False(Showing("MainMenu"));
        Assert.False(Showing("LimitTimeGameView"));
        Assert.Equal("Ann", Game.Instance.LocalPlayer.Name);

        // A mode is left by firing PlayerExit for it, waiting for the result screen and
        // confirming, which brings back the menu before the next start button is clicked.
        Run("event PlayerExit Infinite", "wait 3", "click ResultView/ConfirmBtn", "click MainMenu/StartLimitTimeBtn");
        Assert.True(Showing("LimitTimeGameView"));
        // Both timed modes start at three minutes, and one second of waiting takes the clock to
        // 02:59.
        Assert.Equal("03:00", Text("LimitTimeGameView/TimeText"));
        Run("wait 1");
        Assert.Equal("02:59", Text("LimitTimeGameView/TimeText"));
        Assert.False(Showing("ItemTipView"));

        Run("event PlayerExit LimitTime", "wait 3", "click ResultView/ConfirmBtn", "click MainMenu/StartItemGameBtn");
        Assert.Equal("03:00", Text("LimitTimeGameView/TimeText"));
        // Only the item mode shows the tip view, starting its countdown at 10.
        Assert.True(Showing("ItemTipView"));
        Assert.Equal("props will occur in 10", Text("ItemTipView/TipText"));
    }

    [Fact]
    public void ClockReachingZeroEndsTheGameWithTheResult()
    {
        var revived = 0;
        AppMgr.Instance.EventMgr.AddListener((uint)GameEvent.GameRevived, (e) => revived++);
        // The death at 177 s opens the death screen, and the clock reaches 180 s three seconds
        // later, before the five-second auto-respawn. The game therefore ends on ResultView and no
        // revive fires.
        Run("click MainMenu/StartLimitTimeBtn", "wait 177", "event PlayerDead 12.3 4 LimitTime", "wait 6");
        Assert.False(Showing("LimitTimeGameView"));
        Assert.True(Showing("ResultView"));
        Assert.Equal(0, revived);
    }

    [Fact]
    public void DeathScreenSettlesThenShowsScoreKillsAndItsButtons()
    {
        Run("click MainMenu/StartLimitTimeBtn", "event PlayerDead 12.3 4 LimitTime");
        Assert.True(Showing("LimitTimeGameResultView"));
        // Right after death the screen shows its loading object and hides the buttons. After 2.5 s
        // it shows the score as a percent, the kill count and both buttons.
        Assert.True(Active("LimitTimeGameResultView/LoadDataObj"));
        Assert.False(Active("LimitTimeGameResultView/ExitBtn"));
        Run("wait 2.5");
        Assert.Equal("12.3%", Text("LimitTimeGameResultView/LastScoreText"));
        Assert.Equal("4", Text("LimitTimeGameResultView/LastKillText"));
        Assert.True(Active("LimitTimeGameResultView/ExitBtn"));
        Assert.True(Active("LimitTimeGameResultView/RespawnBtn"));

        var revived = 0;
        AppMgr.Instance.EventMgr.AddListener((uint)GameEvent.GameRevived, (e) => revived++);
        Run("click LimitTimeGameResultView/RespawnBtn", "wait 6");
        Assert.False(Showing("LimitTimeGameResultView"));
        Assert.Equal(1, revived);
    }

    [Fact]
    public void NoAdsDeathScreenShowsTheScoreOnTheBarAtOnce()
    {
        // With NoAds set there is no settle wait: the exit button is active at once and the
        // progress bar already holds 12.3.
        GameData.NoAds = true;
        Run("click MainMenu/StartLimitTimeBtn", "event PlayerDead 12.3 4 LimitTime");
        Assert.True(Active("LimitTimeGameResultView/ExitBtn"));
        Assert.Equal(12.3f, Find("LimitTimeGameResultView/ScoreProgress").GetComponent<FilledProgressBar>().Value, 3);
    }

    [Fact]
    public void LeftAloneTheTimedDeathScreenRespawnsAfterFiveSeconds()
    {
        var revived = 0;
        AppMgr.Instance.EventMgr.AddListener((uint)GameEvent.GameRevived, (e) => revived++);
        Run("click MainMenu/StartLimitTimeBtn", "event PlayerDead 12.3 4 LimitTime", "wait 3");
        // Three seconds into the five-second countdown the text reads 2. Another 2.5 s passes five
        // seconds, so the screen closes, one revive fires and the timed game view returns.
        Assert.Equal("2", Text("LimitTimeGameResultView/AutoSpawnTimeText"));
        Assert.True(Showing("LimitTimeGameResultView"));
        Run("wait 2.5");
        Assert.False(Showing("LimitTimeGameResultView"));
        Assert.Equal(1, revived);
        Assert.True(Showing("LimitTimeGameView"));
    }

    [Fact]
    public void ExitShowsTheResultAndConfirmFliesTheCoinsHome()
    {
        // The position of child 2 of the coin object is recorded first, so the end can check that
        // the fly-home puts it back.
        var start = Find("ResultView/TweenGoldObj").transform.GetChild(2).localPosition;
        Run("click MainMenu/StartLimitTimeBtn", "event PlayerDead 12.3 4 LimitTime", "wait 2.5",
            "click LimitTimeGameResultView/ExitBtn", "wait 3");
        Assert.True(Showing("ResultView"));
        Assert.False(Showing("LimitTimeGameView"));
        // The coin sum is score times 10 plus kills times 50: 12.3 x 10 = 123 and 4 x 50 = 200
        // give +323.
        Assert.Equal("12.3%   x   10", Text("ResultView/LastScore"));
        Assert.Equal("4   x   50", Text("ResultView/LastKill"));
        Assert.Equal("+323", Text("ResultView/TotalCoin"));
        Assert.Equal(12.3f, GameData.LimitTimeBestScore);
        Assert.True(Active("ResultView/ConfirmBtn"));

        Run("click ResultView/ConfirmBtn");
        Assert.True(Showing("MainMenu"));
        Assert.True(Active("ResultView/TweenGoldObj"));
        // Coins are added only when the fly-home ends: 0 right after confirming, then 323 after
        // 1.2 s, with the coin object hidden again.
        Assert.Equal(0, GameData.Coins);
        Run("wait 1.2");
        Assert.Equal(323, GameData.Coins);
        Assert.False(Active("ResultView/TweenGoldObj"));
        Assert.Equal(start, Find("ResultView/TweenGoldObj").transform.GetChild(2).localPosition);
    }

    [Fact]
    public void ALowerScoreKeepsTheBestScore()
    {
        GameData.InfiniteBestScore = 50f;
        Run("click MainMenu/StartGameBtn", "event PlayerDead 12.3 4 Infinite", "event PlayerExit Infinite", "wait 3");
        // The same 12.3 and 4 kills give +162 in endless mode rather than the timed mode's 323.
        // The stored best of 50 stays because 12.3 is lower.
        Assert.Equal("+162", Text("ResultView/TotalCoin"));
        Assert.Equal(50f, GameData.InfiniteBestScore);
    }

    private void PlayGame()
    {
        // Plays one endless round and leaves it on the result screen without confirming.
        Run("click MainMenu/StartGameBtn", "event PlayerExit Infinite", "wait 3");
    }

    [Fact]
    public void FifthResultAsksForARatingAndNoHidesItForTheDay()
    {
        // Four rounds pass with no prompt. The fifth result shows the rating view, and no
        // interstitial is printed with it.
        for (int i = 0; i < 4; i++)
        {
            PlayGame();
            Assert.False(Showing("ResultRatingView"));
            Run("click ResultView/ConfirmBtn");
        }
        var output = Output("click MainMenu/StartGameBtn", "event PlayerExit Infinite", "wait 3");
        Assert.True(Showing("ResultRatingView"));
        Assert.DoesNotContain("shows interstitial", output);
        Run("click ResultRatingView/NoBtn");
        Assert.False(Showing("ResultRatingView"));
        // After No, ten more rounds bring no rating prompt.
        for (int i = 0; i < 10; i++)
        {
            Run("click ResultView/ConfirmBtn");
            PlayGame();
        }
        Assert.False(Showing("ResultRatingView"));
    }

    [Fact]
    public void YesRatesAndNeitherPromptShowsAgain()
    {
        // Setting the count to 4 makes the next result the fifth, so the prompt shows at once.
        GameData.GamePlayedSincedLastRatingShow = 4;
        PlayGame();
        Assert.True(Showing("ResultRatingView"));
        // Yes opens a URL and marks the game rated. After that, neither the menu prompt nor the
        // result prompt shows, even with these counters changed.
        Assert.Contains("OpenURL", Output("click ResultRatingView/YesBtn"));
        Assert.True(GameData.IsRated);
        Run("click ResultView/ConfirmBtn");
        Assert.False(Showing("RatingGuideView"));
        GameData.NextTimeShowRating = 1;
        GameData.TodayResultRatingGuideCount = 1;
        PlayGame();
        Assert.False(Showing("ResultRatingView"));
    }

    [Fact]
    public void MenuRatingPromptShowsOnReturnAtMostOnceADay()
    {
        // The first return to the menu after a round shows the menu rating prompt. After No, the
        // next return does not show it.
        PlayGame();
        Run("click ResultView/ConfirmBtn");
        Assert.True(Showing("RatingGuideView"));
        Run("click RatingGuideView/NoBtn");
        Assert.False(Showing("RatingGuideView"));
        PlayGame();
        Run("click ResultView/ConfirmBtn");
        Assert.False(Showing("RatingGuideView"));
    }

    [Fact]
    public void ItemModeCountsDownToAnItemAndBlinks()
    {
        // Five seconds into the ten-second countdown the tip reads 5. At 10 s the item appears and
        // the text blinks, toggling its enabled flag within 0.5 s. About five seconds later the
        // countdown restarts at 10, and leaving the game keeps that text.
        Run("click MainMenu/StartItemGameBtn", "wait 5");
        Assert.Equal("props will occur in 5", Text("ItemTipView/TipText"));
        Run("wait 5");
        Assert.Equal("Props has occured!!!", Text("ItemTipView/TipText"));
        var text = Find("ItemTipView/TipText").GetComponent<Text>();
        var shown = text.enabled;
        Run("wait 0.5");
        Assert.NotEqual(shown, text.enabled);
        Run("wait 0.6");
        Assert.Equal("Props has occured!!!", text.text);
        Run("wait 4");
        Assert.Equal("props will occur in 10", text.text);
        Run("event PlayerExit Item", "wait 3");
        Assert.Equal("props will occur in 10", text.text);
    }
}
