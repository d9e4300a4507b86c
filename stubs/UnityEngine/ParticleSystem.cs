// Stand-in for the Unity engine's ParticleSystem (UnityEngine); not the real engine.

namespace UnityEngine
{
    public class ParticleSystem : Component
    {
        public void Play(bool withChildren = true)
        {
        }

        public void Stop(bool withChildren = true, ParticleSystemStopBehavior stopBehavior = ParticleSystemStopBehavior.StopEmitting)
        {
        }
    }
}
