// Stand-in for the Unity engine's UI Button (UnityEngine.UI); not the real engine.

namespace UnityEngine.UI
{
    public class Button : MonoBehaviour
    {
    }
}
