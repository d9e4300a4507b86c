// Stand-in for the Unity engine's ParticleSystemStopBehavior (UnityEngine); not the real engine.

namespace UnityEngine
{
    public enum ParticleSystemStopBehavior
    {
        StopEmittingAndClear = 0,
        StopEmitting = 1
    }
}
