// Stand-in for the Unity engine's IEventSystemHandler (UnityEngine.EventSystems); not the real engine.

namespace UnityEngine.EventSystems
{
    public interface IEventSystemHandler
    {
    }
}
