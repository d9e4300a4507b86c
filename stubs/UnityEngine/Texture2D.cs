// Stand-in for the Unity engine's Texture2D (UnityEngine); not the real engine.

namespace UnityEngine
{
    /// <summary>
    /// An image held as an array of colors; new pixels are clear. Coordinates outside the image
    /// are clamped on read and ignored on write.
    /// </summary>
    public class Texture2D : Texture
    {
        private readonly Color[] pixels;

        public Texture2D(int width, int height)
        {
            pixelWidth = width < 0 ? 0 : width;
            pixelHeight = height < 0 ? 0 : height;
            pixels = new Color[pixelWidth * pixelHeight];
        }

        public Texture2D(int width, int height, TextureFormat format, bool mipmap) : this(width, height)
        {
        }

        internal static Texture2D Blank(string name)
        {
            var texture = new Texture2D(8, 8);
            texture.name = name;
            return texture;
        }

        public Color GetPixel(int x, int y)
        {
            if (pixels.Length == 0)
            {
                return Color.clear;
            }
            x = Mathf.Clamp(x, 0, pixelWidth - 1);
            y = Mathf.Clamp(y, 0, pixelHeight - 1);
            return pixels[y * pixelWidth + x];
        }

        public void SetPixel(int x, int y, Color color)
        {
            if (x < 0 || y < 0 || x >= pixelWidth || y >= pixelHeight)
            {
                return;
            }
            pixels[y * pixelWidth + x] = color;
        }

        /// <summary>
        /// Uploads to the graphics card in the engine; nothing to do here.
        /// </summary>
        public void Apply()
        {
        }
    }
}
