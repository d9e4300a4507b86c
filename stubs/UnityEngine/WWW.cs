// Stand-in for the Unity engine's WWW web request (UnityEngine); not the real engine.
// No network here: done at once, and texture is a blank 8x8 image.

namespace UnityEngine
{
    public class WWW
    {
        public readonly Texture2D texture = new Texture2D(8, 8);

        public WWW(string url)
        {
        }

        // Nothing was downloaded, so t stays as it is.
        public void LoadImageIntoTexture(Texture2D t)
        {
        }
    }
}
