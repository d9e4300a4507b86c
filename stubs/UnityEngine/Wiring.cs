// Stand-in for the Unity engine's scene and prefab loading (UnityEngine); not the real engine.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    /// <summary>
    /// Builds objects the way a scene or prefab would hold them, and copies GameObjects for
    /// Instantiate.
    /// </summary>
    internal static class Wiring
    {
        private const int ArrayLength = 3;

        internal static GameObject Build(Type rootType, string name, Transform parent, Action<GameObject> beforeAwake)
        {
            CheckComponentType(rootType);
            var go = new GameObject(name);
            if (parent != null)
            {
                go.transform.SetParentKeepLocal(parent);
            }
            var built = new List<Component>();
            var root = Attach(go, rootType);
            built.Add(root);
            Wire(root, built, new List<Component>());
            if (beforeAwake != null)
            {
                beforeAwake(go);
            }
            AwakeAll(built);
            return go;
        }

        internal static Component AddWired(GameObject go, Type type)
        {
            CheckComponentType(type);
            var built = new List<Component>();
            var component = Attach(go, type);
            built.Add(component);
            Wire(component, built, new List<Component>());
            AwakeAll(built);
            return component;
        }

        /// <summary>
        /// Adds a component of that type to go, without calling Awake.
        /// </summary>
        internal static Component Attach(GameObject go, Type type)
        {
            CheckComponentType(type);
            if (type == typeof(Transform))
            {
                return go.transform;
            }
            if (type.IsAbstract)
            {
                throw new ArgumentException("Cannot add a component of the abstract type " + type.Name);
            }
            var component = (Component)Activator.CreateInstance(type, true);
            component.owner = go;
            go.components.Add(component);
            return component;
        }

        private static void CheckComponentType(Type type)
        {
            if (type == null || !typeof(Component).IsAssignableFrom(type))
            {
                throw new ArgumentException("Not a component type: " + (type == null ? "null" : type.FullName));
            }
        }

        private static void AwakeAll(List<Component> built)
        {
            for (var i = 0; i < built.Count; i++)
            {
                var behaviour = built[i] as MonoBehaviour;
                if (behaviour != null)
                {
                    Messages.Call(behaviour, "Awake");
                }
            }
        }

        /// <summary>
        /// Fills the public instance fields of component: path holds the components being built
        /// above it.
        /// </summary>
        private static void Wire(Component component, List<Component> built, List<Component> path)
        {
            path.Add(component);
            var fields = component.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance);
            for (var i = 0; i < fields.Length; i++)
            {
                var field = fields[i];
                if (NotSerialized(field))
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

        /// <summary>
        /// Read-only and [NonSerialized] fields are not part of a saved object.
        /// </summary>
        private static bool NotSerialized(FieldInfo field)
        {
            return field.IsInitOnly || field.IsDefined(typeof(NonSerializedAttribute), false);
        }

        private static bool IsWired(Type type)
        {
            if (type == typeof(GameObject) || type == typeof(Sprite) || type == typeof(Texture2D))
            {
                return true;
            }
            return typeof(Component).IsAssignableFrom(type) && !type.IsAbstract;
        }

        private static object MakeValue(Type type, string name, Component owner, List<Component> built, List<Component> path)
        {
            if (type.IsArray)
            {
                var elementType = type.GetElementType();
                if (!IsWired(elementType))
                {
                    return null;
                }
                var array = Array.CreateInstance(elementType, ArrayLength);
                for (var i = 0; i < ArrayLength; i++)
                {
                    array.SetValue(MakeValue(elementType, name + i, owner, built, path), i);
                }
                return array;
            }
            if (!IsWired(type))
            {
                return null;
            }
            if (type == typeof(Sprite))
            {
                return Sprite.Blank(name);
            }
            if (type == typeof(Texture2D))
            {
                return Texture2D.Blank(name);
            }
            if (type != typeof(GameObject))
            {
                // A field of a type being built above refers back to it, instead of nesting without end.
                for (var i = path.Count - 1; i >= 0; i--)
                {
                    if (type.IsInstanceOfType(path[i]))
                    {
                        return path[i];
                    }
                }
            }
            var child = new GameObject(name);
            child.transform.SetParentKeepLocal(owner.transform);
            if (type == typeof(GameObject))
            {
                return child;
            }
            if (type == typeof(Transform))
            {
                return child.transform;
            }
            var component = Attach(child, type);
            built.Add(component);
            Wire(component, built, path);
            return component;
        }

        /// <summary>
        /// Copies original's hierarchy (names, tags, active states, local transforms, components),
        /// copies public fields with references inside the hierarchy pointing at the copies, then
        /// calls Awake on the copies.
        /// </summary>
        internal static GameObject Clone(GameObject original, Transform parent)
        {
            var map = new Dictionary<Object, Object>();
            var originals = new List<Component>();
            var copies = new List<Component>();
            var copy = CloneTree(original, parent, original.name + "(Clone)", map, originals, copies);
            if (parent == null)
            {
                copy.transform.position = original.transform.position;
                copy.transform.rotation = original.transform.rotation;
            }
            for (var i = 0; i < originals.Count; i++)
            {
                CopyFields(originals[i], copies[i], map);
            }
            AwakeAll(copies);
            return copy;
        }

        private static GameObject CloneTree(GameObject source, Transform parent, string name, Dictionary<Object, Object> map, List<Component> originals, List<Component> copies)
        {
            var go = new GameObject(name);
            go.tag = source.tag;
            var from = source.transform;
            var to = go.transform;
            if (parent != null)
            {
                to.SetParentKeepLocal(parent);
            }
            to.localPosition = from.localPosition;
            to.localRotation = from.localRotation;
            to.localScale = from.localScale;
            map[source] = go;
            map[from] = to;
            var components = source.components.ToArray();
            for (var i = 0; i < components.Length; i++)
            {
                if (components[i] is Transform)
                {
                    continue;
                }
                var component = Attach(go, components[i].GetType());
                map[components[i]] = component;
                originals.Add(components[i]);
                copies.Add(component);
            }
            var children = from.Children();
            for (var i = 0; i < children.Length; i++)
            {
                CloneTree(children[i].gameObject, to, children[i].gameObject.name, map, originals, copies);
            }
            go.SetActiveQuietly(source.activeSelf);
            return go;
        }

        private static void CopyFields(Component from, Component to, Dictionary<Object, Object> map)
        {
            var fields = from.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance);
            for (var i = 0; i < fields.Length; i++)
            {
                if (NotSerialized(fields[i]))
                {
                    continue;
                }
                fields[i].SetValue(to, Remap(fields[i].GetValue(from), map));
            }
        }

        private static object Remap(object value, Dictionary<Object, Object> map)
        {
            var engineObject = value as Object;
            if (!ReferenceEquals(engineObject, null))
            {
                Object mapped;
                if (map.TryGetValue(engineObject, out mapped))
                {
                    return mapped;
                }
                return value;
            }
            var array = value as Array;
            if (array != null && array.Rank == 1)
            {
                var copy = (Array)array.Clone();
                for (var i = 0; i < copy.Length; i++)
                {
                    copy.SetValue(Remap(copy.GetValue(i), map), i);
                }
                return copy;
            }
            return value;
        }
    }
}
