// Stand-in for the Unity engine's leaderboard score (UnityEngine.SocialPlatforms); not the real engine.

namespace UnityEngine.SocialPlatforms
{
    internal class Score : IScore
    {
        private readonly long scoreValue;

        internal Score(long value)
        {
            scoreValue = value;
        }

        public string userID
        {
            get { return Social.localUser.id; }
        }

        public long value
        {
            get { return scoreValue; }
        }

        public int rank
        {
            get { return 1; }
        }
    }
}
