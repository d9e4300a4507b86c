// Stand-in for the Unity engine's Time (UnityEngine); not the real engine.

namespace UnityEngine
{
    public static class Time
    {
        public static float deltaTime
        {
            get { return Engine.deltaTime; }
        }

        public static float fixedDeltaTime
        {
            get { return 0.02f; }
        }
    }
}
