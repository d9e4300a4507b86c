// Stand-in for the Unity engine's CustomYieldInstruction (UnityEngine); not the real engine.
using System.Collections;

namespace UnityEngine
{
    /// <summary>
    /// Yielded, the coroutine waits while keepWaiting is true.
    /// </summary>
    public abstract class CustomYieldInstruction : IEnumerator
    {
        public abstract bool keepWaiting { get; }

        public object Current
        {
            get { return null; }
        }

        public bool MoveNext()
        {
            return keepWaiting;
        }

        public void Reset()
        {
        }
    }
}
