// Stand-in for the Unity engine's ILocalUser (UnityEngine.SocialPlatforms); not the real engine.

namespace UnityEngine.SocialPlatforms
{
    public interface ILocalUser
    {
        string id { get; }
    }
}
