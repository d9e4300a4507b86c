// Stand-in for the Unity engine's UI Text (UnityEngine.UI); not the real engine.

namespace UnityEngine.UI
{
    public class Text : MonoBehaviour
    {
        public string text = "";
        public int fontSize = 14;
    }
}
