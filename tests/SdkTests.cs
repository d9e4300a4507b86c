/*
 * Drives Facebook login, friend challenges, store purchases, the leaderboard and achievements
 * through the scene commands, with short waits for the answers. It checks GameData, screen state
 * and printed output. The constructor closes the help screen so each test starts at the main menu.
 * FB.CancelNextLogin and GooglePlayStore.AnswerPaidForTests choose how the login and the store
 * answer.
 */
using System.Collections.Generic;
using Facebook.Unity;
using GooglePlayBilling;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>
/// Facebook login and challenges, purchases, the leaderboard and achievements.
/// </summary>
public class SdkTests : SceneTest
{
    public SdkTests()
    {
        Run("click HelpView/CloseBtn");
    }

    [Fact]
    public void FacebookLoginShowsNameAndPhotoAndPaysTheRewardOnce()
    {
        // A login pays 100 coins, shows the shortened name and the photo, and swaps the login
        // button for the info button. It also saves lastgetme as a value other than "0".
        Run("click MainMenu/FaceBookLoginBtn", "wait 0.1");
        Assert.True(GameData.IsFBLogin);
        Assert.Equal(100, GameData.Coins);
        Assert.Equal("Stand-i...", Text("MainMenu/MeNameText"));
        Assert.NotNull(Find("MainMenu/MePhotoImage").GetComponent<Image>().sprite);
        Assert.True(Active("MainMenu/FaceBookInfoBtn"));
        Assert.False(Active("MainMenu/FaceBookLoginBtn"));
        Assert.NotEqual("0", PlayerPrefs.GetString("lastgetme"));
    }

    [Fact]
    public void CancelledLoginChangesNothing()
    {
        // A cancelled login leaves the player logged out with no coins and the login button still
        // showing.
        FB.CancelNextLogin = true;
        Run("click MainMenu/FaceBookLoginBtn", "wait 0.1");
        Assert.False(GameData.IsFBLogin);
        Assert.Equal(0, GameData.Coins);
        Assert.True(Active("MainMenu/FaceBookLoginBtn"));
    }

    [Fact]
    public void ChallengeLogsInOpensTheRequestDialogAndReturnsToTheMenu()
    {
        // Challenging while logged out logs in first and pays the 100-coin reward. The second
        // challenge skips the login dialog, and coins stay at 100.
        var output = Output("click MainMenu/ChallengeFriendsBtn", "wait 0.1");
        Assert.True(GameData.IsFBLogin);
        Assert.Contains("app request dialog", output);
        Assert.True(Showing("MainMenu"));
        Assert.Equal(100, GameData.Coins);

        output = Output("click MainMenu/ChallengeFriendsBtn", "wait 0.1");
        Assert.Contains("app request dialog", output);
        Assert.DoesNotContain("login dialog", output);
        Assert.Equal(100, GameData.Coins);

        // The challenge button on the result screen also opens the request dialog and leads back
        // to the menu.
        output = Output("click MainMenu/StartGameBtn", "event PlayerExit Infinite", "wait 3",
            "click ResultView/FbChallengeBtn", "wait 0.1");
        Assert.Contains("app request dialog", output);
        Assert.False(Showing("ResultView"));
        Assert.True(Showing("MainMenu"));
    }

    [Fact]
    public void PurchasesStayUnboughtUnlessTheStoreAnswersPaid()
    {
        // Without a paid answer from the store, neither no-ads nor the first gold product takes
        // effect. Once paid answers are on, product 1 adds 3500 coins, and no-ads is set with its
        // button hidden.
        Run("click MainMenu/NoAdBtn", "click MainMenu/ShopBtn", "click ShopView/ChooseTag/Tags1");
        Engine.Click(Find("GoldShopView/ContentTrans").transform.GetChild(0).gameObject);
        Run("wait 0.1");
        Assert.False(GameData.NoAds);
        Assert.Equal(0, GameData.Coins);

        GooglePlayStore.AnswerPaidForTests(true);
        Engine.Click(Find("GoldShopView/ContentTrans").transform.GetChild(1).gameObject);
        Run("wait 0.1");
        Assert.Equal(3500, GameData.Coins);
        Run("click ShopView/CloseBtn", "click MainMenu/NoAdBtn");
        Assert.True(GameData.NoAds);
        Assert.False(Active("MainMenu/NoAdBtn"));
    }

    [Fact]
    public void LeaderboardShowsTheBestScoreOfEachModeAndNoRankWithout()
    {
        GameData.InfiniteBestScore = 12.3f;
        Run("click MainMenu/RankBtn", "wait 0.1");
        Assert.True(Showing("LeaderBoardView"));
        Assert.False(Showing("NetLoadingView"));
        // With only the endless best score set, tab 0 lists one row at rank 1 showing 12.3%. Tab 1
        // has no score, so it shows No Rank and no rows.
        Assert.Equal("1", Text("LeaderBoardView/LocalRank"));
        Assert.Equal("12.3%", Text("LeaderBoardView/ContentTrans/Item0/UserScore"));
        Assert.False(Active("LeaderBoardView/ContentTrans/Item1"));

        Run("click LeaderBoardView/ChooseTag/Tags1", "wait 0.1");
        Assert.Equal("No Rank", Text("LeaderBoardView/LocalRank"));
        Assert.False(Active("LeaderBoardView/ContentTrans/Item0"));

        Run("click LeaderBoardView/CloseBtn");
        Assert.True(Showing("MainMenu"));
    }

    private void SendRows(List<LeaderboardData> rows)
    {
        // Queues a GetFinalRankList event carrying the rows, then waits 0.1 s so an update
        // dispatches it and the leaderboard redraws.
        AppMgr.Instance.EventMgr.QueueEvent(new ParamEvent<List<LeaderboardData>>((uint)GameEvent.GetFinalRankList, rows));
        Run("wait 0.1");
    }

    [Fact]
    public void LeaderboardFillsItsThirtySlotsAndFindsTheLocalRankBeyond()
    {
        Run("click MainMenu/RankBtn", "wait 0.1");
        var rows = new List<LeaderboardData>();
        // Forty rows put the local player at rank 35. Slot Item29 shows p30, and LocalRank still
        // reads 35 from a row past the slots. An empty list then clears the rows and shows No
        // Rank.
        for (int i = 1; i <= 40; i++)
        {
            var row = new LeaderboardData();
            row.Rank = i;
            row.UserName = "p" + i;
            row.UserScore = 50 - i;
            row.IsLocal = i == 35;
            rows.Add(row);
        }
        SendRows(rows);
        Assert.Equal("35", Text("LeaderBoardView/LocalRank"));
        Assert.Equal("p30", Text("LeaderBoardView/ContentTrans/Item29/UserName"));
        Assert.True(Active("LeaderBoardView/ContentTrans/Item29"));

        SendRows(new List<LeaderboardData>());
        Assert.Equal("No Rank", Text("LeaderBoardView/LocalRank"));
        Assert.False(Active("LeaderBoardView/ContentTrans/Item0"));
    }

    [Fact]
    public void AchievementsOpenThePlatformScreenAndTheMenuComesBack()
    {
        // Achievements print a line about the platform screen and leave the menu showing.
        var output = Output("click MainMenu/AchievementBtn", "wait 0.1");
        Assert.Contains("chievement", output);
        Assert.True(Showing("MainMenu"));
    }
}
