// Stand-in for the Unity engine's leaderboard score (UnityEngine.SocialPlatforms); not the real engine.
using System.Globalization;

namespace UnityEngine.SocialPlatforms
{
    internal class Score : IScore
    {
        private readonly string user;
        private readonly long scoreValue;
        private readonly int scoreRank;
        private readonly string board;

        internal Score(string userID, long value, int rank, string leaderboardID)
        {
            user = userID;
            scoreValue = value;
            scoreRank = rank;
            board = leaderboardID;
        }

        public string userID
        {
            get { return user; }
        }

        public long value
        {
            get { return scoreValue; }
        }

        public int rank
        {
            get { return scoreRank; }
        }

        public string leaderboardID
        {
            get { return board; }
        }

        public string formattedValue
        {
            get { return scoreValue.ToString(CultureInfo.InvariantCulture); }
        }
    }
}
