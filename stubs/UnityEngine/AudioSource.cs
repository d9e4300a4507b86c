// Stand-in for the Unity engine's AudioSource (UnityEngine); not the real engine.

namespace UnityEngine
{
    /// <summary>
    /// Plays nothing: Play and Stop log what they would do and set isPlaying.
    /// </summary>
    public class AudioSource : Behaviour
    {
        private AudioClip sourceClip;
        private bool looping;
        private float sourceVolume = 1f;
        private bool playing;

        public AudioClip clip
        {
            get { return sourceClip; }
            set { sourceClip = value; }
        }

        public bool loop
        {
            get { return looping; }
            set { looping = value; }
        }

        public float volume
        {
            get { return sourceVolume; }
            set { sourceVolume = Mathf.Clamp(value, 0f, 1f); }
        }

        public bool isPlaying
        {
            get { return playing; }
        }

        public void Play()
        {
            playing = true;
            Debug.Log("AudioSource.Play: " + ClipName() + (looping ? " (loop)" : string.Empty) + " on " + name);
        }

        public void Stop()
        {
            playing = false;
            Debug.Log("AudioSource.Stop: " + ClipName() + " on " + name);
        }

        private string ClipName()
        {
            if (sourceClip == null)
            {
                return "no clip";
            }
            return sourceClip.name;
        }
    }
}
