// Stand-in for the Unity engine's UI ScrollRect (UnityEngine.UI); not the real engine.

namespace UnityEngine.UI
{
    /// <summary>
    /// Only there to be referenced and found; it does nothing.
    /// </summary>
    public class ScrollRect : MonoBehaviour
    {
    }
}
