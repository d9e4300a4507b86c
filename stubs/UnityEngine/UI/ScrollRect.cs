// Stand-in for the Unity engine's UI ScrollRect (UnityEngine.UI); not the real engine.

namespace UnityEngine.UI
{
    public class ScrollRect : MonoBehaviour
    {
    }
}
