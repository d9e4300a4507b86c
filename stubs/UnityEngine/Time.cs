// Stand-in for the Unity engine's Time (UnityEngine); not the real engine.

namespace UnityEngine
{
    /// <summary>
    /// The clock Engine.Tick moves; it starts at 0.
    /// </summary>
    public static class Time
    {
        public static float time
        {
            get { return (float)Engine.now; }
        }

        public static float deltaTime
        {
            get { return Engine.deltaTime; }
        }

        public static float fixedDeltaTime
        {
            get { return 0.02f; }
        }

        public static int frameCount
        {
            get { return Engine.frameCount; }
        }
    }
}
