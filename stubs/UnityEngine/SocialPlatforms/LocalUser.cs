// Stand-in for the Unity engine's local social user (UnityEngine.SocialPlatforms); not the real engine.

namespace UnityEngine.SocialPlatforms
{
    internal class LocalUser : ILocalUser
    {
        public string id
        {
            get { return "local"; }
        }
    }
}
