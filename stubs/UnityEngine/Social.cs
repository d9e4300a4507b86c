// Stand-in for the Unity engine's Social leaderboard API (UnityEngine); not the real engine.
using System;
using System.Collections.Generic;
using UnityEngine.SocialPlatforms;

namespace UnityEngine
{
    /// <summary>
    /// In memory: keeps this device's reported scores per board, the best one per user, and
    /// answers them ranked, highest first. Callbacks run at once.
    /// </summary>
    public static class Social
    {
        private static readonly LocalUser user = new LocalUser();
        private static readonly Dictionary<string, List<Score>> boards = new Dictionary<string, List<Score>>();

        public static ILocalUser localUser
        {
            get { return user; }
        }

        public static void ReportScore(long score, string board, Action<bool> callback)
        {
            var entries = Board(board);
            Score mine = null;
            for (var i = 0; i < entries.Count; i++)
            {
                if (entries[i].userID == user.id)
                {
                    mine = entries[i];
                }
            }
            if (mine == null)
            {
                entries.Add(new Score(user.id, score, 0, Key(board)));
            }
            else if (score > mine.value)
            {
                entries[entries.IndexOf(mine)] = new Score(user.id, score, 0, Key(board));
            }
            if (callback != null)
            {
                callback(true);
            }
        }

        public static void LoadScores(string board, Action<IScore[]> callback)
        {
            var entries = Board(board);
            // Highest first; equal values keep the order they were first reported in.
            var sorted = new List<Score>();
            for (var i = 0; i < entries.Count; i++)
            {
                var at = sorted.Count;
                while (at > 0 && sorted[at - 1].value < entries[i].value)
                {
                    at--;
                }
                sorted.Insert(at, entries[i]);
            }
            var ranked = new IScore[sorted.Count];
            for (var i = 0; i < sorted.Count; i++)
            {
                ranked[i] = new Score(sorted[i].userID, sorted[i].value, i + 1, sorted[i].leaderboardID);
            }
            if (callback != null)
            {
                callback(ranked);
            }
        }

        public static void ShowAchievementsUI()
        {
            Debug.Log("Social.ShowAchievementsUI: would show the achievements screen");
        }

        internal static void ResetAll()
        {
            boards.Clear();
        }

        private static string Key(string board)
        {
            return board == null ? string.Empty : board;
        }

        private static List<Score> Board(string board)
        {
            List<Score> entries;
            if (!boards.TryGetValue(Key(board), out entries))
            {
                entries = new List<Score>();
                boards[Key(board)] = entries;
            }
            return entries;
        }
    }
}
