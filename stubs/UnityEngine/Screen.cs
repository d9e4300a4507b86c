// Stand-in for the Unity engine's Screen (UnityEngine); not the real engine.

namespace UnityEngine
{
    public static class Screen
    {
        public static int width
        {
            get { return 1080; }
        }
    }
}
