// Stand-in for the Unity engine's AudioSource (UnityEngine); not the real engine.
// Plays nothing: Play and Stop log what they would do.

namespace UnityEngine
{
    public class AudioSource : Behaviour
    {
        public AudioClip clip;
        public bool loop;
        private bool playing;

        public bool isPlaying
        {
            get { return playing; }
        }

        public void Play()
        {
            playing = true;
            Debug.Log("AudioSource.Play: " + ClipName() + (loop ? " (loop)" : "") + " on " + name);
        }

        public void Stop()
        {
            playing = false;
            Debug.Log("AudioSource.Stop: " + ClipName() + " on " + name);
        }

        private string ClipName()
        {
            return clip == null ? "no clip" : clip.name;
        }
    }
}
