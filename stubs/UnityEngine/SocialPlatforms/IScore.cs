// Stand-in for the Unity engine's IScore (UnityEngine.SocialPlatforms); not the real engine.

namespace UnityEngine.SocialPlatforms
{
    public interface IScore
    {
        string userID { get; }
        long value { get; }
        int rank { get; }
    }
}
