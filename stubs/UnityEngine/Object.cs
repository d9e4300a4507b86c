// Stand-in for the Unity engine's Object base class (UnityEngine); not the real engine.
using System;
using System.Runtime.CompilerServices;

namespace UnityEngine
{
    /// <summary>
    /// Base of everything the engine owns. A destroyed object compares equal to null and is false
    /// as a bool, as in the engine.
    /// </summary>
    public class Object
    {
        private string objectName = string.Empty;
        internal bool destroyed;

        public virtual string name
        {
            get { return objectName; }
            set { objectName = value == null ? string.Empty : value; }
        }

        /// <summary>
        /// Builds a copy of a prefab from Resources.Load (the way Engine.Build does) or of a
        /// GameObject (its hierarchy, components and public fields), under parent, and Awakes it.
        /// </summary>
        public static Object Instantiate(Object original, Transform parent)
        {
            if (original == null)
            {
                throw new ArgumentException("The Object you want to instantiate is null.");
            }
            var prefab = original as Prefab;
            if (prefab != null)
            {
                return Wiring.Build(prefab.rootType, prefab.name + "(Clone)", parent, null);
            }
            var go = original as GameObject;
            if (go != null)
            {
                return Wiring.Clone(go, parent);
            }
            throw new ArgumentException("Instantiate takes a prefab from Resources.Load or a GameObject, not " + original.GetType().Name);
        }

        /// <summary>
        /// Destroys at once: a GameObject with its components and children, or a single component.
        /// </summary>
        public static void Destroy(Object obj)
        {
            if (obj == null)
            {
                return;
            }
            var go = obj as GameObject;
            if (go != null)
            {
                go.DestroyTree();
                Coroutine.DropStopped();
                return;
            }
            var component = obj as Component;
            if (component != null)
            {
                if (component is Transform)
                {
                    Debug.LogWarning("Destroying the transform component is not allowed; destroy its GameObject instead.");
                    return;
                }
                component.destroyed = true;
                component.gameObject.components.Remove(component);
                Coroutine.DropStopped();
                return;
            }
            obj.destroyed = true;
        }

        internal static bool IsDead(Object o)
        {
            return ReferenceEquals(o, null) || o.destroyed;
        }

        public static implicit operator bool(Object o)
        {
            return !IsDead(o);
        }

        public static bool operator ==(Object a, Object b)
        {
            var aDead = IsDead(a);
            var bDead = IsDead(b);
            if (aDead || bDead)
            {
                return aDead && bDead;
            }
            return ReferenceEquals(a, b);
        }

        public static bool operator !=(Object a, Object b)
        {
            return !(a == b);
        }

        public override bool Equals(object other)
        {
            if (ReferenceEquals(other, null))
            {
                return destroyed;
            }
            return ReferenceEquals(this, other);
        }

        public override int GetHashCode()
        {
            return RuntimeHelpers.GetHashCode(this);
        }
    }
}
