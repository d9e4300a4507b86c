// Stand-in for the Unity engine's UI GridLayoutGroup (UnityEngine.UI); not the real engine.

namespace UnityEngine.UI
{
    public class GridLayoutGroup : MonoBehaviour
    {
    }
}
