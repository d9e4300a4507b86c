// Stand-in for the Unity engine's Collider (UnityEngine); not the real engine.

namespace UnityEngine
{
    /// <summary>
    /// No physics here: Engine.TriggerEnter/TriggerExit say when two colliders meet.
    /// </summary>
    public class Collider : Component
    {
        private bool isEnabled = true;

        public bool enabled
        {
            get { return isEnabled; }
            set { isEnabled = value; }
        }
    }
}
