// Stand-in for the Unity engine's AudioClip (UnityEngine); not the real engine.

namespace UnityEngine
{
    /// <summary>
    /// A named clip without sound.
    /// </summary>
    public class AudioClip : Object
    {
        private AudioClip()
        {
        }

        internal static AudioClip Blank(string name)
        {
            var clip = new AudioClip();
            clip.name = name;
            return clip;
        }
    }
}
