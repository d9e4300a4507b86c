// Stand-in for the Unity engine's Social leaderboard API (UnityEngine); not the real engine.
using System;
using System.Collections.Generic;
using UnityEngine.SocialPlatforms;

namespace UnityEngine
{
    // In memory: the best score reported on this device per board, the only and so first one. Callbacks run at once.
    public static class Social
    {
        private static readonly ILocalUser user = new LocalUser();
        internal static readonly Dictionary<string, long> best = new Dictionary<string, long>();

        public static ILocalUser localUser
        {
            get { return user; }
        }

        public static void ReportScore(long score, string board, Action<bool> callback)
        {
            long old;
            if (!best.TryGetValue(board, out old) || score > old)
            {
                best[board] = score;
            }
            if (callback != null)
            {
                callback(true);
            }
        }

        public static void LoadScores(string board, Action<IScore[]> callback)
        {
            long value;
            var scores = best.TryGetValue(board, out value) ? new IScore[] { new Score(value) } : new IScore[0];
            if (callback != null)
            {
                callback(scores);
            }
        }

        public static void ShowAchievementsUI()
        {
            Debug.Log("Social.ShowAchievementsUI: would show the achievements screen");
        }
    }
}
