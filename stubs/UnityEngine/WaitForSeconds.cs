// Stand-in for the Unity engine's WaitForSeconds (UnityEngine); not the real engine.

namespace UnityEngine
{
    /// <summary>
    /// Yielded, the coroutine goes on once that much game time has passed. It holds only the
    /// length, so one object may be yielded many times and by many coroutines.
    /// </summary>
    public sealed class WaitForSeconds : YieldInstruction
    {
        internal readonly float seconds;

        public WaitForSeconds(float seconds)
        {
            this.seconds = seconds;
        }
    }
}
