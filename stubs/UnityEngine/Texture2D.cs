// Stand-in for the Unity engine's Texture2D (UnityEngine); not the real engine.
using System;

namespace UnityEngine
{
    public class Texture2D : Object
    {
        public readonly int width;
        public readonly int height;
        private readonly Color[] pixels;

        public Texture2D(int width, int height)
        {
            this.width = width;
            this.height = height;
            pixels = new Color[width * height];
        }

        public Texture2D(int width, int height, TextureFormat format, bool mipmap) : this(width, height)
        {
        }

        // Outside the image: clamped on read, ignored on write.
        public Color GetPixel(int x, int y)
        {
            return pixels[Math.Max(0, Math.Min(y, height - 1)) * width + Math.Max(0, Math.Min(x, width - 1))];
        }

        public void SetPixel(int x, int y, Color color)
        {
            if (x >= 0 && y >= 0 && x < width && y < height)
            {
                pixels[y * width + x] = color;
            }
        }

        public void Apply()
        {
        }
    }
}
