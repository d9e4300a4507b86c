// Stand-in for the Unity engine's IPointerDownHandler (UnityEngine.EventSystems); not the real engine.

namespace UnityEngine.EventSystems
{
    public interface IPointerDownHandler
    {
        void OnPointerDown(PointerEventData eventData);
    }
}
