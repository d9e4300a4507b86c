// Stand-in for the Unity engine's PointerEventData (UnityEngine.EventSystems); not the real engine.

namespace UnityEngine.EventSystems
{
    public class PointerEventData
    {
        // In screen pixels.
        public Vector2 position;
    }
}
