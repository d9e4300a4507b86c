// Stand-in for the Unity engine's WaitForSeconds (UnityEngine); not the real engine.
// It holds only the length, so one object may be yielded many times, by many coroutines.

namespace UnityEngine
{
    public sealed class WaitForSeconds
    {
        internal readonly float seconds;

        public WaitForSeconds(float seconds)
        {
            this.seconds = seconds;
        }
    }
}
