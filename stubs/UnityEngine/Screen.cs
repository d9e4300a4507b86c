// Stand-in for the Unity engine's Screen (UnityEngine); not the real engine.

namespace UnityEngine
{
    /// <summary>
    /// A fixed portrait phone screen.
    /// </summary>
    public static class Screen
    {
        public static int width
        {
            get { return 1080; }
        }

        public static int height
        {
            get { return 1920; }
        }
    }
}
