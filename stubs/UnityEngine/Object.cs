// Stand-in for the Unity engine's Object base class (UnityEngine); not the real engine.
using System;
using System.Runtime.CompilerServices;

namespace UnityEngine
{
    // A destroyed object equals null and is false, as in the engine.
    public class Object
    {
        private string objectName = "";
        internal bool destroyed;

        public virtual string name
        {
            get { return objectName; }
            set { objectName = value == null ? "" : value; }
        }

        // Builds a prefab from Resources.Load the way Engine.Build does, under parent.
        public static Object Instantiate(Object original, Transform parent)
        {
            var prefab = original as Prefab;
            if (prefab == null)
            {
                throw new ArgumentException("Instantiate takes a prefab from Resources.Load, not " + original);
            }
            return Engine.Build(prefab.rootType, prefab.name + "(Clone)", parent, null);
        }

        // At once: a GameObject with its components and children, or one component.
        public static void Destroy(Object obj)
        {
            var go = obj as GameObject;
            var component = obj as Component;
            if (go != null)
            {
                go.DestroyTree();
            }
            else if (component != null && !(component is Transform))
            {
                component.destroyed = true;
                component.gameObject.components.Remove(component);
            }
            else if (!(obj is Component) && obj != null)
            {
                obj.destroyed = true;
            }
            Coroutine.DropStopped();
        }

        public static implicit operator bool(Object o)
        {
            return !ReferenceEquals(o, null) && !o.destroyed;
        }

        public static bool operator ==(Object a, Object b)
        {
            if (!a || !b)
            {
                return !a && !b;
            }
            return ReferenceEquals(a, b);
        }

        public static bool operator !=(Object a, Object b)
        {
            return !(a == b);
        }

        public override bool Equals(object other)
        {
            return ReferenceEquals(other, null) ? destroyed : ReferenceEquals(this, other);
        }

        public override int GetHashCode()
        {
            return RuntimeHelpers.GetHashCode(this);
        }
    }
}
