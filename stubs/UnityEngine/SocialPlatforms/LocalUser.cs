// Stand-in for the Unity engine's local social user (UnityEngine.SocialPlatforms); not the real engine.

namespace UnityEngine.SocialPlatforms
{
    /// <summary>
    /// The one user of this device: id "local", name "Player", always signed in.
    /// </summary>
    internal class LocalUser : ILocalUser
    {
        public string id
        {
            get { return "local"; }
        }

        public string userName
        {
            get { return "Player"; }
        }

        public bool authenticated
        {
            get { return true; }
        }
    }
}
