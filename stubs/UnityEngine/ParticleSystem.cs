// Stand-in for the Unity engine's ParticleSystem (UnityEngine); not the real engine.

namespace UnityEngine
{
    /// <summary>
    /// Only whether it is playing; no particles. withChildren also plays or stops the particle
    /// systems of the children.
    /// </summary>
    public class ParticleSystem : Component
    {
        private bool playing;

        public bool isPlaying
        {
            get { return playing; }
        }

        public void Play(bool withChildren = true)
        {
            SetPlaying(transform, true, withChildren);
        }

        public void Stop(bool withChildren = true, ParticleSystemStopBehavior stopBehavior = ParticleSystemStopBehavior.StopEmitting)
        {
            SetPlaying(transform, false, withChildren);
        }

        private static void SetPlaying(Transform t, bool value, bool withChildren)
        {
            var systems = t.gameObject.GetComponents<ParticleSystem>();
            for (var i = 0; i < systems.Length; i++)
            {
                systems[i].playing = value;
            }
            if (!withChildren)
            {
                return;
            }
            for (var i = 0; i < t.childCount; i++)
            {
                SetPlaying(t.GetChild(i), value, true);
            }
        }
    }
}
