// Stand-in for the Unity engine's SpriteRenderer (UnityEngine); not the real engine.

namespace UnityEngine
{
    public class SpriteRenderer : Component
    {
        private Sprite shown;

        // A property, so that building does not give it a placeholder.
        public Sprite sprite
        {
            get { return shown; }
            set { shown = value; }
        }
    }
}
