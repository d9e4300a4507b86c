// Stand-in for the Unity engine's WWW web request (UnityEngine); not the real engine.

namespace UnityEngine
{
    /// <summary>
    /// A request that is done at once and fails: there is no network here. texture is a blank
    /// 8x8 image.
    /// </summary>
    public class WWW : CustomYieldInstruction
    {
        private readonly string requestUrl;
        private Texture2D blank;

        public WWW(string url)
        {
            requestUrl = url;
        }

        public override bool keepWaiting
        {
            get { return false; }
        }

        public bool isDone
        {
            get { return true; }
        }

        public string error
        {
            get { return "No network in this stand-in engine: " + requestUrl + " was not fetched."; }
        }

        public Texture2D texture
        {
            get
            {
                if (blank == null)
                {
                    blank = new Texture2D(8, 8);
                }
                return blank;
            }
        }

        /// <summary>
        /// Nothing was downloaded, so t stays as it is.
        /// </summary>
        public void LoadImageIntoTexture(Texture2D t)
        {
        }
    }
}
