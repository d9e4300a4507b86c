// Stand-in for the Unity engine's PointerEventData (UnityEngine.EventSystems); not the real engine.

namespace UnityEngine.EventSystems
{
    /// <summary>
    /// Where the pointer is, in screen pixels.
    /// </summary>
    public class PointerEventData
    {
        private Vector2 pointerPosition;

        public PointerEventData()
        {
        }

        public Vector2 position
        {
            get { return pointerPosition; }
            set { pointerPosition = value; }
        }
    }
}
