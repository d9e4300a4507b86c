// Stand-in for the Unity engine's KeyCode (UnityEngine); not the real engine.

namespace UnityEngine
{
    public enum KeyCode
    {
        None = 0,
        Escape = 27
    }
}
