// Stand-in for the Unity engine's Collider (UnityEngine); not the real engine.
// No physics here: Engine.TriggerEnter/TriggerExit say when two colliders meet.

namespace UnityEngine
{
    public class Collider : Component
    {
        public bool enabled = true;
    }
}
