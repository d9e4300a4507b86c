// Stand-in for the Unity engine's UI Image (UnityEngine.UI); not the real engine.

namespace UnityEngine.UI
{
    public class Image : MonoBehaviour
    {
        private Sprite baseSprite;
        private Sprite shownOverride;
        private float fill = 1f;
        public Color color = new Color(1f, 1f, 1f, 1f);

        // Properties, so that building does not give them placeholders.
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

        // Held between 0 and 1.
        public float fillAmount
        {
            get { return fill; }
            set { fill = Mathf.Clamp(value, 0f, 1f); }
        }
    }
}
