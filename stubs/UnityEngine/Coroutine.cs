// Stand-in for the Unity engine's Coroutine and its scheduler (UnityEngine); not the real engine.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    // Yielded by another coroutine, that one waits until this has finished. Each coroutine keeps
    // its own wait, so WaitForSeconds objects can be shared.
    public sealed class Coroutine
    {
        private static readonly List<Coroutine> running = new List<Coroutine>();

        internal MonoBehaviour owner;
        private IEnumerator routine;
        private bool done;
        private object waitFor;
        private int yieldFrame;
        private double waitUntil;

        internal static Coroutine Start(MonoBehaviour owner, IEnumerator routine)
        {
            if (owner == null || !owner.gameObject.activeInHierarchy)
            {
                Debug.LogError("Coroutine couldn't be started because the game object is inactive or destroyed.");
                return null;
            }
            var coroutine = new Coroutine();
            coroutine.owner = owner;
            coroutine.routine = routine;
            running.Add(coroutine);
            coroutine.Step();
            return coroutine;
        }

        // Drops the coroutines whose object is destroyed or inactive, as the engine stops them.
        internal static void DropStopped()
        {
            foreach (var coroutine in running.ToArray())
            {
                if (!coroutine.OwnerRunning())
                {
                    coroutine.Drop();
                }
            }
        }

        internal static void Clear()
        {
            foreach (var coroutine in running)
            {
                coroutine.done = true;
            }
            running.Clear();
        }

        // The coroutine part of a frame: resumes every coroutine whose wait is over.
        internal static void RunFrame()
        {
            foreach (var coroutine in running.ToArray())
            {
                if (coroutine.done)
                {
                    continue;
                }
                if (!coroutine.OwnerRunning())
                {
                    coroutine.Drop();
                }
                else if (coroutine.IsReady())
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
            var other = waitFor as Coroutine;
            if (Engine.frameCount <= yieldFrame)
            {
                return false;
            }
            if (waitFor is WaitForSeconds)
            {
                return Engine.now + 1e-6 >= waitUntil;
            }
            return other == null || other.done;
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
                // As in the engine: logged, and the coroutine ends.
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
            var nested = waitFor as IEnumerator;
            if (wait != null)
            {
                waitUntil = Engine.now + Engine.ToSeconds(wait.seconds);
            }
            else if (nested != null)
            {
                // Runs as a coroutine of the same behaviour, and this one waits for it.
                waitFor = Start(owner, nested);
            }
        }

        private void Finish()
        {
            Drop();
            // Coroutines waiting on this one go on at once, in the same frame.
            foreach (var waiter in running.ToArray())
            {
                if (!waiter.done && ReferenceEquals(waiter.waitFor, this) && waiter.OwnerRunning())
                {
                    waiter.Step();
                }
            }
        }

        internal void Drop()
        {
            done = true;
            running.Remove(this);
        }
    }
}
