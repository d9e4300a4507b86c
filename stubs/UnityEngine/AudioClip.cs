// Stand-in for the Unity engine's AudioClip (UnityEngine); not the real engine.

namespace UnityEngine
{
    public class AudioClip : Object
    {
    }
}
