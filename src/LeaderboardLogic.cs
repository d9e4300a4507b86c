/*
 * Answers two events through Unity's Social API, once Init has registered them. GetLeaderboard
 * carries a GameType: that mode's best score from GameData is reported to the board GameConfig
 * maps the type to. GetLeaderboardData carries a board id and a row count: the board's scores are
 * loaded and turned into up to that many rows, which are queued back as a GetFinalRankList event.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SocialPlatforms;

/// <summary>
/// Reports the player's best score of a mode to that mode's leaderboard and loads leaderboards.
/// Scores go to the platform in tenths of a percent.
/// </summary>
public static class LeaderboardLogic
{
    public static void Init()
    {
        AppMgr.Instance.EventMgr.AddListener((uint)GameEvent.GetLeaderboard, OnGetLeaderboard);
        AppMgr.Instance.EventMgr.AddListener((uint)GameEvent.GetLeaderboardData, OnGetLeaderboardData);
    }

    private static float BestScore(GameType type)
    {
        switch (type)
        {
            case GameType.LimitTime:
                return GameData.LimitTimeBestScore;
            case GameType.Item:
                return GameData.ItemGameBestScore;
            default:
                return GameData.InfiniteBestScore;
        }
    }

    private static void OnGetLeaderboard(IEventData obj)
    {
        var type = (obj as ParamEvent<GameType>).GetParam();
        var score = BestScore(type);
        // A mode with no positive best score reports nothing.
        if (score <= 0)
        {
            return;
        }
        var board = GameConfig.LeaderBoardIdMap[type];
        // The score is multiplied by 10 and rounded, e.g. 12.34 gives 123.
        Social.ReportScore((long)System.Math.Round(score * 10), board, (success) =>
        {
            Debug.Log("report score to " + board + ": " + success);
        });
    }

    private static void OnGetLeaderboardData(IEventData obj)
    {
        var param = obj as ParamListEvent;
        var board = param.GetParam<string>(0);
        var count = param.GetParam<int>(1);
        Social.LoadScores(board, (scores) =>
        {
            var list = new List<LeaderboardData>();
            var localId = Social.localUser.id;
            // Stops at the requested count or at the end of the returned scores, so a count of 0
            // gives an empty list.
            for (int i = 0; i < scores.Length && i < count; i++)
            {
                var data = new LeaderboardData();
                data.Rank = scores[i].rank;
                data.IsLocal = scores[i].userID == localId;
                // Other players are shown by their user id, not by a name.
                data.UserName = data.IsLocal ? GameData.LocalPlayerName : scores[i].userID;
                // Undoes the reporting scale, e.g. 123 gives 12.3.
                data.UserScore = scores[i].value / 10f;
                list.Add(data);
            }
            AppMgr.Instance.EventMgr.QueueEvent(new ParamEvent<List<LeaderboardData>>((uint)GameEvent.GetFinalRankList, list));
        });
    }
}
