// Stand-in for the Unity engine's IDragHandler (UnityEngine.EventSystems); not the real engine.

namespace UnityEngine.EventSystems
{
    public interface IDragHandler
    {
        void OnDrag(PointerEventData eventData);
    }
}
