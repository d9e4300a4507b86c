// Stand-in for the Unity engine's Input (UnityEngine); not the real engine.

namespace UnityEngine
{
    public static class Input
    {
        /// <summary>
        /// True during the Engine.Tick that follows Engine.PressKey(key).
        /// </summary>
        public static bool GetKeyDown(KeyCode key)
        {
            return Engine.IsKeyDown(key);
        }
    }
}
