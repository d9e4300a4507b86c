// Stand-in for the Unity engine's Coroutine and its scheduler (UnityEngine); not the real engine.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    /// <summary>
    /// A running coroutine. Yielded by another coroutine, that one waits until this has finished.
    /// Each coroutine keeps its own wait (start frame and end time), so WaitForSeconds objects
    /// can be shared.
    /// </summary>
    public sealed class Coroutine : YieldInstruction
    {
        private const double TimeEpsilon = 1e-6;
        private static readonly List<Coroutine> running = new List<Coroutine>();

        private readonly MonoBehaviour owner;
        private readonly IEnumerator routine;
        private bool done;
        private object waitFor;
        private int yieldFrame;
        private double waitUntil;

        private Coroutine(MonoBehaviour owner, IEnumerator routine)
        {
            this.owner = owner;
            this.routine = routine;
        }

        internal static Coroutine Start(MonoBehaviour owner, IEnumerator routine)
        {
            if (routine == null)
            {
                Debug.LogError("StartCoroutine: the routine is null.");
                return null;
            }
            if (owner == null || !owner.gameObject.activeInHierarchy)
            {
                Debug.LogError("Coroutine couldn't be started because the game object is inactive or destroyed.");
                return null;
            }
            var coroutine = new Coroutine(owner, routine);
            running.Add(coroutine);
            coroutine.Step();
            return coroutine;
        }

        internal static void Stop(MonoBehaviour owner, Coroutine coroutine)
        {
            if (coroutine != null && ReferenceEquals(coroutine.owner, owner))
            {
                coroutine.Drop();
            }
        }

        internal static void StopAll(MonoBehaviour owner)
        {
            var snapshot = running.ToArray();
            for (var i = 0; i < snapshot.Length; i++)
            {
                if (ReferenceEquals(snapshot[i].owner, owner))
                {
                    snapshot[i].Drop();
                }
            }
        }

        /// <summary>
        /// Drops the coroutines whose object is destroyed or inactive, as the engine stops them.
        /// </summary>
        internal static void DropStopped()
        {
            var snapshot = running.ToArray();
            for (var i = 0; i < snapshot.Length; i++)
            {
                if (!snapshot[i].OwnerRunning())
                {
                    snapshot[i].Drop();
                }
            }
        }

        internal static void Clear()
        {
            for (var i = 0; i < running.Count; i++)
            {
                running[i].done = true;
            }
            running.Clear();
        }

        /// <summary>
        /// The coroutine part of a frame: resumes every coroutine whose wait is over.
        /// </summary>
        internal static void RunFrame()
        {
            var snapshot = running.ToArray();
            for (var i = 0; i < snapshot.Length; i++)
            {
                var coroutine = snapshot[i];
                if (coroutine.done)
                {
                    continue;
                }
                if (!coroutine.OwnerRunning())
                {
                    coroutine.Drop();
                    continue;
                }
                if (coroutine.IsReady())
                {
                    coroutine.Step();
                }
            }
        }

        private bool OwnerRunning()
        {
            return owner != null && owner.gameObject.activeInHierarchy;
        }

        private bool IsReady()
        {
            // Whatever was yielded, the coroutine goes on in a later frame than the one it yielded in.
            if (Engine.frameCount <= yieldFrame)
            {
                return false;
            }
            if (waitFor is WaitForSeconds)
            {
                return Engine.now + TimeEpsilon >= waitUntil;
            }
            var custom = waitFor as CustomYieldInstruction;
            if (custom != null)
            {
                return !custom.keepWaiting;
            }
            var other = waitFor as Coroutine;
            if (other != null)
            {
                return other.done;
            }
            return true;
        }

        private void Step()
        {
            bool more;
            try
            {
                more = routine.MoveNext();
            }
            catch (Exception e)
            {
                // As in the engine: the exception is logged and the coroutine ends.
                Drop();
                Debug.LogError(e);
                return;
            }
            if (done)
            {
                // It stopped itself.
                return;
            }
            if (!more)
            {
                Finish();
                return;
            }
            yieldFrame = Engine.frameCount;
            waitFor = routine.Current;
            var wait = waitFor as WaitForSeconds;
            if (wait != null)
            {
                waitUntil = Engine.now + Engine.ToSeconds(wait.seconds);
                return;
            }
            if (waitFor is CustomYieldInstruction || waitFor is Coroutine)
            {
                return;
            }
            var nested = waitFor as IEnumerator;
            if (nested != null)
            {
                // A yielded IEnumerator runs as a coroutine of the same behaviour, and this one waits for it.
                waitFor = Start(owner, nested);
            }
        }

        private void Finish()
        {
            Drop();
            // Coroutines waiting on this one go on at once, in the same frame.
            var snapshot = running.ToArray();
            for (var i = 0; i < snapshot.Length; i++)
            {
                var waiter = snapshot[i];
                if (!waiter.done && ReferenceEquals(waiter.waitFor, this) && waiter.OwnerRunning())
                {
                    waiter.Step();
                }
            }
        }

        private void Drop()
        {
            done = true;
            running.Remove(this);
        }
    }
}
