// Stand-in for the Unity engine's SpriteRenderer (UnityEngine); not the real engine.

namespace UnityEngine
{
    /// <summary>
    /// Holds the sprite; nothing is drawn.
    /// </summary>
    public class SpriteRenderer : Component
    {
        private Sprite shown;

        public Sprite sprite
        {
            get { return shown; }
            set { shown = value; }
        }
    }
}
