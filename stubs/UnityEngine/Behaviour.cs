// Stand-in for the Unity engine's Behaviour (UnityEngine); not the real engine.

namespace UnityEngine
{
    public class Behaviour : Component
    {
        private bool isEnabled = true;

        public bool enabled
        {
            get { return isEnabled; }
            set { isEnabled = value; }
        }
    }
}
