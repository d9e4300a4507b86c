// Stand-in for the Unity engine's Behaviour (UnityEngine); not the real engine.

namespace UnityEngine
{
    public class Behaviour : Component
    {
        public bool enabled = true;
    }
}
