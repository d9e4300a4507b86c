// Stand-in for the Unity engine's Sprite (UnityEngine); not the real engine.

namespace UnityEngine
{
    public class Sprite : Object
    {
        private Texture2D spriteTexture;
        private Rect spriteRect;

        private Sprite()
        {
        }

        public static Sprite Create(Texture2D texture, Rect rect, Vector2 pivot)
        {
            var sprite = new Sprite();
            sprite.spriteTexture = texture;
            sprite.spriteRect = rect;
            return sprite;
        }

        /// <summary>
        /// A placeholder: that name, on a blank 8x8 texture.
        /// </summary>
        internal static Sprite Blank(string name)
        {
            var sprite = Create(Texture2D.Blank(name), new Rect(0f, 0f, 8f, 8f), new Vector2(0.5f, 0.5f));
            sprite.name = name;
            return sprite;
        }

        public Texture2D texture
        {
            get { return spriteTexture; }
        }

        public Rect rect
        {
            get { return spriteRect; }
        }
    }
}
