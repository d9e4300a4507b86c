// Stand-in for the Unity engine's player loop, for hosts and tests (UnityEngine); not the real engine.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine.EventSystems;

namespace UnityEngine
{
    // What the engine does on its own, driven by hand: building objects as a scene would, frames,
    // clicks, key presses, trigger contacts, and a full reset between tests.
    public static class Engine
    {
        internal static double now;
        internal static float deltaTime;
        internal static int frameCount;
        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly List<KeyCode> keysDown = new List<KeyCode>();
        private static readonly List<KeyCode> pendingKeys = new List<KeyCode>();

        // Raised by Reset after everything is cleared, so stand-ins with static state clear theirs.
        public static event Action Resetting;

        // Makes an object carrying a rootType component as a scene or prefab would: each public
        // instance field of type GameObject, of a component type or an array of those gets a
        // child named after the field (arrays: 3, named NAME0..NAME2) with that component, wired
        // the same way; Sprite and Texture2D fields (and arrays of them) get blank placeholders.
        // Then beforeAwake(root), then Awake on every built component, root first.
        public static GameObject Build(Type rootType, string name, Transform parent, Action<GameObject> beforeAwake)
        {
            var go = new GameObject(name);
            go.transform.SetParentKeepLocal(parent);
            var built = new List<Component>();
            Wire(Attach(go, rootType), built, new List<Component>());
            if (beforeAwake != null)
            {
                beforeAwake(go);
            }
            AwakeAll(built);
            return go;
        }

        // Adds a component to go, wires its fields as Build does, then Awakes what it built.
        public static Component AddWired(GameObject go, Type type)
        {
            var built = new List<Component>();
            var component = Attach(go, type);
            Wire(component, built, new List<Component>());
            AwakeAll(built);
            return component;
        }

        internal static Component Attach(GameObject go, Type type)
        {
            if (type == typeof(Transform))
            {
                return go.transform;
            }
            var component = (Component)Activator.CreateInstance(type, true);
            component.owner = go;
            go.components.Add(component);
            return component;
        }

        private static void AwakeAll(List<Component> built)
        {
            foreach (var component in built)
            {
                Messages.Call(component, "Awake");
            }
        }

        // Fills the public fields of component (read-only and [NonSerialized] ones are not saved);
        // path holds the components being built above it.
        private static void Wire(Component component, List<Component> built, List<Component> path)
        {
            built.Add(component);
            path.Add(component);
            foreach (var field in component.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance))
            {
                if (field.IsInitOnly || field.IsDefined(typeof(NonSerializedAttribute), false))
                {
                    continue;
                }
                var value = MakeValue(field.FieldType, field.Name, component, built, path);
                if (value != null)
                {
                    field.SetValue(component, value);
                }
            }
            path.RemoveAt(path.Count - 1);
        }

        private static object MakeValue(Type type, string name, Component owner, List<Component> built, List<Component> path)
        {
            var elementType = type.IsArray ? type.GetElementType() : type;
            if (elementType != typeof(GameObject) && elementType != typeof(Sprite) && elementType != typeof(Texture2D)
                && (!typeof(Component).IsAssignableFrom(elementType) || elementType.IsAbstract))
            {
                return null;
            }
            if (type.IsArray)
            {
                var array = Array.CreateInstance(elementType, 3);
                for (var i = 0; i < 3; i++)
                {
                    array.SetValue(MakeValue(elementType, name + i, owner, built, path), i);
                }
                return array;
            }
            if (type == typeof(Sprite) || type == typeof(Texture2D))
            {
                return Resources.Placeholder(type, name);
            }
            // A field of a type being built above refers back to it, instead of nesting without end.
            for (var i = path.Count - 1; i >= 0 && type != typeof(GameObject); i--)
            {
                if (type.IsInstanceOfType(path[i]))
                {
                    return path[i];
                }
            }
            var child = new GameObject(name);
            child.transform.SetParentKeepLocal(owner.transform);
            if (type == typeof(GameObject))
            {
                return child;
            }
            var component = Attach(child, type);
            if (component != child.transform)
            {
                Wire(component, built, path);
            }
            return component;
        }

        // One frame of seconds: for each active object, in the order made, each enabled
        // MonoBehaviour gets Start (once), Update and FixedUpdate; then the coroutines whose
        // wait is over go on.
        public static void Tick(float seconds)
        {
            now += ToSeconds(seconds);
            deltaTime = seconds;
            frameCount++;
            keysDown.AddRange(pendingKeys);
            pendingKeys.Clear();
            foreach (var go in objects.ToArray())
            {
                if (go.activeInHierarchy)
                {
                    foreach (var component in go.components.ToArray())
                    {
                        var behaviour = component as MonoBehaviour;
                        if (behaviour != null)
                        {
                            RunBehaviour(behaviour);
                        }
                    }
                }
            }
            Coroutine.RunFrame();
            keysDown.Clear();
        }

        private static void RunBehaviour(MonoBehaviour behaviour)
        {
            if (Runs(behaviour) && !behaviour.started)
            {
                behaviour.started = true;
                object result;
                Messages.Invoke(behaviour, "Start", new object[0], out result);
                var routine = result as IEnumerator;
                if (routine != null)
                {
                    behaviour.StartCoroutine(routine);
                }
            }
            if (Runs(behaviour))
            {
                Messages.Call(behaviour, "Update");
            }
            if (Runs(behaviour))
            {
                Messages.Call(behaviour, "FixedUpdate");
            }
        }

        private static bool Runs(MonoBehaviour behaviour)
        {
            return behaviour != null && behaviour.enabled && behaviour.gameObject.activeInHierarchy;
        }

        // A tap on go: if it is active, calls OnPointerClick on its enabled IPointerClickHandler
        // components. Says whether any was called.
        public static bool Click(GameObject go)
        {
            var clicked = false;
            if (go == null || !go.activeInHierarchy)
            {
                return false;
            }
            foreach (var component in go.components.ToArray())
            {
                var handler = component as IPointerClickHandler;
                var behaviour = component as Behaviour;
                if (handler == null || !component || (behaviour != null && !behaviour.enabled))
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

        // Input.GetKeyDown(key) is true during the next Tick only.
        public static void PressKey(KeyCode key)
        {
            pendingKeys.Add(key);
        }

        // The host says when colliders meet: OnTriggerEnter(other) to target's behaviours.
        public static void TriggerEnter(GameObject target, Collider other)
        {
            Send(target, "OnTriggerEnter", other);
        }

        public static void TriggerExit(GameObject target, Collider other)
        {
            Send(target, "OnTriggerExit", other);
        }

        private static void Send(GameObject target, string message, object arg)
        {
            if (target == null)
            {
                return;
            }
            foreach (var component in target.components.ToArray())
            {
                if (component is MonoBehaviour)
                {
                    Messages.Call(component, message, arg);
                }
            }
        }

        // Destroys every object, clears PlayerPrefs (and its file), time, frame count, key
        // presses, coroutines, loaded placeholders and Social scores, then raises Resetting.
        public static void Reset()
        {
            foreach (var go in objects.ToArray())
            {
                Object.Destroy(go);
            }
            objects.Clear();
            Coroutine.Clear();
            now = 0;
            deltaTime = 0f;
            frameCount = 0;
            pendingKeys.Clear();
            keysDown.Clear();
            PlayerPrefs.ResetAll();
            Resources.placeholders.Clear();
            Social.best.Clear();
            if (Resetting != null)
            {
                Resetting();
            }
        }

        // A float length of time as the decimal number it was written as (0.02f is 0.02), so
        // that sums of frames meet waits exactly.
        internal static double ToSeconds(float seconds)
        {
            return Math.Abs(seconds) < 1e15f ? (double)(decimal)seconds : seconds;
        }
    }
}
