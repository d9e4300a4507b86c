// Stand-in for the Unity engine's IPointerClickHandler (UnityEngine.EventSystems); not the real engine.

namespace UnityEngine.EventSystems
{
    public interface IPointerClickHandler
    {
        void OnPointerClick(PointerEventData eventData);
    }
}
