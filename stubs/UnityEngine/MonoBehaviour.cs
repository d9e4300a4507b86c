// Stand-in for the Unity engine's MonoBehaviour (UnityEngine); not the real engine.
using System.Collections;

namespace UnityEngine
{
    public class MonoBehaviour : Behaviour
    {
        internal bool started;

        // Runs the first step at once, the rest in Engine.Tick; refused (null) while the object is inactive.
        public Coroutine StartCoroutine(IEnumerator routine)
        {
            return Coroutine.Start(this, routine);
        }

        public void StopCoroutine(Coroutine c)
        {
            if (c != null && c.owner == this)
            {
                c.Drop();
            }
        }
    }
}
