// Stand-in for the Unity engine's Input (UnityEngine); not the real engine.

namespace UnityEngine
{
    public static class Input
    {
        // True during the Engine.Tick that follows Engine.PressKey(key).
        public static bool GetKeyDown(KeyCode key)
        {
            return Engine.keysDown.Contains(key);
        }
    }
}
