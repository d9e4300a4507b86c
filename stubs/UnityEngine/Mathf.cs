// Stand-in for the Unity engine's Mathf (UnityEngine); not the real engine.

namespace UnityEngine
{
    public static class Mathf
    {
        public static float Clamp(float value, float min, float max)
        {
            return value < min ? min : value > max ? max : value;
        }
    }
}
