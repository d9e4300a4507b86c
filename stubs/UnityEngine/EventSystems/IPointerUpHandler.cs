// Stand-in for the Unity engine's IPointerUpHandler (UnityEngine.EventSystems); not the real engine.

namespace UnityEngine.EventSystems
{
    public interface IPointerUpHandler
    {
        void OnPointerUp(PointerEventData eventData);
    }
}
