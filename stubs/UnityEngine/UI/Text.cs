// Stand-in for the Unity engine's UI Text (UnityEngine.UI); not the real engine.

namespace UnityEngine.UI
{
    /// <summary>
    /// Holds the string and font size; nothing is drawn.
    /// </summary>
    public class Text : MonoBehaviour
    {
        private string shown = string.Empty;
        private int size = 14;

        public string text
        {
            get { return shown; }
            set { shown = value; }
        }

        public int fontSize
        {
            get { return size; }
            set { size = value; }
        }
    }
}
