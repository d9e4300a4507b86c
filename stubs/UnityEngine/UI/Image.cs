// Stand-in for the Unity engine's UI Image (UnityEngine.UI); not the real engine.

namespace UnityEngine.UI
{
    /// <summary>
    /// Holds what would be drawn: sprite, overrideSprite (kept apart, each as set), color and
    /// fill amount (held between 0 and 1).
    /// </summary>
    public class Image : MonoBehaviour
    {
        private Sprite baseSprite;
        private Sprite shownOverride;
        private Color tint = new Color(1f, 1f, 1f, 1f);
        private float fill = 1f;

        public Sprite sprite
        {
            get { return baseSprite; }
            set { baseSprite = value; }
        }

        public Sprite overrideSprite
        {
            get { return shownOverride; }
            set { shownOverride = value; }
        }

        public Color color
        {
            get { return tint; }
            set { tint = value; }
        }

        public float fillAmount
        {
            get { return fill; }
            set { fill = Mathf.Clamp(value, 0f, 1f); }
        }
    }
}
