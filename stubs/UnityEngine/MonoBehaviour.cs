// Stand-in for the Unity engine's MonoBehaviour (UnityEngine); not the real engine.
using System.Collections;

namespace UnityEngine
{
    /// <summary>
    /// Engine.Tick calls the messages Start, Update and FixedUpdate (any access, found by
    /// reflection); Awake runs when the component is added or built.
    /// </summary>
    public class MonoBehaviour : Behaviour
    {
        internal bool started;

        /// <summary>
        /// Runs the routine's first step at once; later steps run in Engine.Tick. Like the engine,
        /// refuses (logs an error, returns null) when the object is inactive.
        /// </summary>
        public Coroutine StartCoroutine(IEnumerator routine)
        {
            return Coroutine.Start(this, routine);
        }

        public void StopCoroutine(Coroutine c)
        {
            Coroutine.Stop(this, c);
        }

        public void StopAllCoroutines()
        {
            Coroutine.StopAll(this);
        }
    }
}
