// Stand-in for the Unity engine's GameObject (UnityEngine); not the real engine.
using System.Collections.Generic;

namespace UnityEngine
{
    /// <summary>
    /// Each GameObject adds itself to Engine.objects when made and leaves it when destroyed; unlike
    /// Unity, SetActive and Destroy send no OnEnable, OnDisable or OnDestroy messages.
    /// </summary>
    public sealed class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        private readonly Transform ownTransform = new Transform();
        private bool active = true;
        public string tag = "Untagged";

        public GameObject(string name)
        {
            this.name = name;
            ownTransform.owner = this;
            components.Add(ownTransform);
            Engine.objects.Add(this);
        }

        public Transform transform
        {
            get { return ownTransform; }
        }

        public bool activeSelf
        {
            get { return active; }
        }

        public bool activeInHierarchy
        {
            get { return !destroyed && active && (ownTransform.parent == null || ownTransform.parent.gameObject.activeInHierarchy); }
        }

        // Inactive, its coroutines and its children's stop.
        public void SetActive(bool value)
        {
            active = value;
            if (!value)
            {
                Coroutine.DropStopped();
            }
        }

        // Calls Awake at once.
        public T AddComponent<T>() where T : Component
        {
            var component = Engine.Attach(this, typeof(T));
            Messages.Call(component, "Awake");
            return (T)component;
        }

        // The first component assignable to T, else null.
        public T GetComponent<T>()
        {
            foreach (var c in components)
            {
                if (c is T)
                {
                    return (T)(object)c;
                }
            }
            return default(T);
        }

        // An active live object with that name (the first made), else null.
        public static GameObject Find(string name)
        {
            foreach (var go in Engine.objects)
            {
                // A name containing '/' is compared whole here, while Unity's Find reads it as a
                // path through the hierarchy.
                if (go.name == name && go.activeInHierarchy)
                {
                    return go;
                }
            }
            return null;
        }

        // Calls methodName (any access, with one parameter or none) on every MonoBehaviour here.
        public void SendMessage(string methodName, object value)
        {
            foreach (var c in components.ToArray())
            {
                object result;
                if (c is MonoBehaviour && !Messages.Invoke(c, methodName, new object[] { value }, out result))
                {
                    Messages.Invoke(c, methodName, new object[0], out result);
                }
            }
        }

        internal void DestroyTree()
        {
            ownTransform.Detach();
            MarkDestroyed();
        }

        private void MarkDestroyed()
        {
            destroyed = true;
            foreach (var c in components)
            {
                c.destroyed = true;
            }
            foreach (var child in ownTransform.children)
            {
                child.gameObject.MarkDestroyed();
            }
            Engine.objects.Remove(this);
        }
    }
}
