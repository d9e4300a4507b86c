// Stand-in for the Unity engine's WWW web request (UnityEngine); not the real engine.
// No network here: done at once, and texture is a blank 8x8 image; an empty address is an error.

namespace UnityEngine
{
    public class WWW
    {
        public readonly Texture2D texture = new Texture2D(8, 8);
        public readonly string error;

        public WWW(string url)
        {
            if (string.IsNullOrEmpty(url))
            {
                error = "empty URL";
            }
        }

        // Nothing was downloaded, so t stays as it is.
        public void LoadImageIntoTexture(Texture2D t)
        {
        }

        // Nothing is held, so nothing to release.
        public void Dispose()
        {
        }
    }
}
