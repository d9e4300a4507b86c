// Stand-in for the Unity engine's Texture (UnityEngine); not the real engine.

namespace UnityEngine
{
    public class Texture : Object
    {
        internal int pixelWidth;
        internal int pixelHeight;

        protected Texture()
        {
        }

        public int width
        {
            get { return pixelWidth; }
        }

        public int height
        {
            get { return pixelHeight; }
        }
    }
}
