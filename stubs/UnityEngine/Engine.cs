// Stand-in for the Unity engine's player loop, for hosts and tests (UnityEngine); not the real engine.
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.EventSystems;

namespace UnityEngine
{
    /// <summary>
    /// What the engine does on its own, driven by hand: building objects as a scene would,
    /// frames, clicks, key presses, trigger contacts, and a full reset between tests.
    /// </summary>
    public static class Engine
    {
        internal static double now;
        internal static float deltaTime;
        internal static int frameCount;

        private static readonly List<GameObject> objects = new List<GameObject>();
        private static readonly List<KeyCode> pendingKeys = new List<KeyCode>();
        private static readonly List<KeyCode> keysDown = new List<KeyCode>();

        /// <summary>
        /// Raised by Reset after everything is cleared, so stand-ins with static state clear theirs.
        /// </summary>
        public static event Action Resetting;

        /// <summary>
        /// The live GameObjects in the order they were made.
        /// </summary>
        public static List<GameObject> Objects
        {
            get { return objects; }
        }

        public static GameObject Build(Type rootType, string name)
        {
            return Build(rootType, name, null, null);
        }

        /// <summary>
        /// Makes an object carrying a rootType component as a scene or prefab would: each public
        /// instance field of type GameObject, of a component type or an array of those gets a
        /// child named after the field (arrays: 3, named NAME0..NAME2) with that component, wired
        /// the same way; Sprite and Texture2D fields (and arrays of them) get blank placeholders.
        /// Then beforeAwake(root), then Awake on every built component, root first.
        /// </summary>
        public static GameObject Build(Type rootType, string name, Transform parent, Action<GameObject> beforeAwake)
        {
            return Wiring.Build(rootType, name, parent, beforeAwake);
        }

        /// <summary>
        /// Adds a component to go, wires its fields as Build does, then Awakes what it built.
        /// </summary>
        public static Component AddWired(GameObject go, Type type)
        {
            return Wiring.AddWired(go, type);
        }

        /// <summary>
        /// One frame of seconds: for each active object, in the order made, each enabled
        /// MonoBehaviour gets Start (once), Update and FixedUpdate; then the coroutines whose
        /// wait is over go on.
        /// </summary>
        public static void Tick(float seconds)
        {
            now += ToSeconds(seconds);
            deltaTime = seconds;
            frameCount++;
            keysDown.Clear();
            keysDown.AddRange(pendingKeys);
            pendingKeys.Clear();
            try
            {
                var snapshot = objects.ToArray();
                for (var i = 0; i < snapshot.Length; i++)
                {
                    if (!snapshot[i].activeInHierarchy)
                    {
                        continue;
                    }
                    var components = snapshot[i].components.ToArray();
                    for (var j = 0; j < components.Length; j++)
                    {
                        var behaviour = components[j] as MonoBehaviour;
                        if (behaviour != null)
                        {
                            RunBehaviour(behaviour);
                        }
                    }
                }
                Coroutine.RunFrame();
            }
            finally
            {
                keysDown.Clear();
            }
        }

        private static void RunBehaviour(MonoBehaviour behaviour)
        {
            if (!Runs(behaviour))
            {
                return;
            }
            if (!behaviour.started)
            {
                behaviour.started = true;
                object result;
                Messages.Invoke(behaviour, "Start", Messages.NoArgs, out result);
                var routine = result as IEnumerator;
                if (routine != null)
                {
                    behaviour.StartCoroutine(routine);
                }
                if (!Runs(behaviour))
                {
                    return;
                }
            }
            Messages.Call(behaviour, "Update");
            if (!Runs(behaviour))
            {
                return;
            }
            Messages.Call(behaviour, "FixedUpdate");
        }

        private static bool Runs(MonoBehaviour behaviour)
        {
            return behaviour != null && behaviour.enabled && behaviour.gameObject.activeInHierarchy;
        }

        /// <summary>
        /// A tap on go: if it is active, calls OnPointerClick on its enabled IPointerClickHandler
        /// components. Says whether any was called.
        /// </summary>
        public static bool Click(GameObject go)
        {
            if (go == null || !go.activeInHierarchy)
            {
                return false;
            }
            var clicked = false;
            var components = go.components.ToArray();
            for (var i = 0; i < components.Length; i++)
            {
                var handler = components[i] as IPointerClickHandler;
                if (handler == null || !components[i])
                {
                    continue;
                }
                var behaviour = components[i] as Behaviour;
                if (behaviour != null && !behaviour.enabled)
                {
                    continue;
                }
                clicked = true;
                try
                {
                    handler.OnPointerClick(new PointerEventData());
                }
                catch (Exception e)
                {
                    // As the engine's event system does: logged, and the other handlers still run.
                    Debug.LogError(e);
                }
            }
            return clicked;
        }

        /// <summary>
        /// Input.GetKeyDown(key) is true during the next Tick only.
        /// </summary>
        public static void PressKey(KeyCode key)
        {
            pendingKeys.Add(key);
        }

        /// <summary>
        /// Sends OnTriggerEnter(other) to target's behaviours: the host says when colliders meet.
        /// </summary>
        public static void TriggerEnter(GameObject target, Collider other)
        {
            SendToBehaviours(target, "OnTriggerEnter", other);
        }

        public static void TriggerExit(GameObject target, Collider other)
        {
            SendToBehaviours(target, "OnTriggerExit", other);
        }

        private static void SendToBehaviours(GameObject target, string message, object arg)
        {
            if (target == null)
            {
                return;
            }
            var components = target.components.ToArray();
            for (var i = 0; i < components.Length; i++)
            {
                var behaviour = components[i] as MonoBehaviour;
                if (behaviour != null)
                {
                    Messages.Call(behaviour, message, arg);
                }
            }
        }

        /// <summary>
        /// Destroys every object, clears PlayerPrefs (and its file), time, frame count, key
        /// presses, coroutines, loaded placeholders and Social scores, then raises Resetting.
        /// </summary>
        public static void Reset()
        {
            var snapshot = objects.ToArray();
            for (var i = 0; i < snapshot.Length; i++)
            {
                Object.Destroy(snapshot[i]);
            }
            objects.Clear();
            Coroutine.Clear();
            now = 0;
            deltaTime = 0f;
            frameCount = 0;
            pendingKeys.Clear();
            keysDown.Clear();
            PlayerPrefs.ResetAll();
            Resources.ClearCache();
            Social.ResetAll();
            var handler = Resetting;
            if (handler != null)
            {
                handler();
            }
        }

        internal static void Register(GameObject go)
        {
            objects.Add(go);
        }

        internal static void Unregister(GameObject go)
        {
            objects.Remove(go);
        }

        internal static bool IsKeyDown(KeyCode key)
        {
            return keysDown.Contains(key);
        }

        /// <summary>
        /// A float length of time as the decimal number it was written as (0.02f is 0.02), so
        /// that sums of frames meet waits exactly.
        /// </summary>
        internal static double ToSeconds(float seconds)
        {
            if (float.IsNaN(seconds) || float.IsInfinity(seconds) || Math.Abs(seconds) > 1e15f)
            {
                return seconds;
            }
            return (double)(decimal)seconds;
        }
    }
}
