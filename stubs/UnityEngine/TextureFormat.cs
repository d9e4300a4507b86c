// Stand-in for the Unity engine's TextureFormat (UnityEngine); not the real engine.

namespace UnityEngine
{
    public enum TextureFormat
    {
        RGBA32 = 4
    }
}
