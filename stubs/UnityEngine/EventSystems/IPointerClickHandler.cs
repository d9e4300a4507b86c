// Stand-in for the Unity engine's IPointerClickHandler (UnityEngine.EventSystems); not the real engine.

namespace UnityEngine.EventSystems
{
    /// <summary>
    /// Engine.Click(go) calls OnPointerClick on the components of go that have it.
    /// </summary>
    public interface IPointerClickHandler : IEventSystemHandler
    {
        void OnPointerClick(PointerEventData eventData);
    }
}
