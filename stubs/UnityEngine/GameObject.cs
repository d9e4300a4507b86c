// Stand-in for the Unity engine's GameObject (UnityEngine); not the real engine.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public sealed class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        private readonly Transform ownTransform;
        private bool active = true;
        private string tagName = "Untagged";

        public GameObject(string name)
        {
            this.name = name;
            ownTransform = new Transform();
            ownTransform.owner = this;
            components.Add(ownTransform);
            Engine.Register(this);
        }

        public Transform transform
        {
            get { return ownTransform; }
        }

        public string tag
        {
            get { return tagName; }
            set { tagName = value; }
        }

        public bool activeSelf
        {
            get { return active; }
        }

        public bool activeInHierarchy
        {
            get
            {
                if (destroyed || !active)
                {
                    return false;
                }
                var parent = ownTransform.parent;
                if (parent == null)
                {
                    return true;
                }
                return parent.gameObject.activeInHierarchy;
            }
        }

        public void SetActive(bool value)
        {
            active = value;
            if (!value)
            {
                Coroutine.DropStopped();
            }
        }

        internal void SetActiveQuietly(bool value)
        {
            active = value;
        }

        /// <summary>
        /// Adds the component and calls its Awake at once.
        /// </summary>
        public T AddComponent<T>() where T : Component
        {
            return (T)AddComponent(typeof(T));
        }

        public Component AddComponent(Type t)
        {
            var component = Wiring.Attach(this, t);
            var behaviour = component as MonoBehaviour;
            if (behaviour != null)
            {
                Messages.Call(behaviour, "Awake");
            }
            return component;
        }

        /// <summary>
        /// The first component assignable to T, else null.
        /// </summary>
        public T GetComponent<T>()
        {
            for (var i = 0; i < components.Count; i++)
            {
                if (components[i] is T)
                {
                    return (T)(object)components[i];
                }
            }
            return default(T);
        }

        public Component GetComponent(Type t)
        {
            for (var i = 0; i < components.Count; i++)
            {
                if (t.IsInstanceOfType(components[i]))
                {
                    return components[i];
                }
            }
            return null;
        }

        public T[] GetComponents<T>()
        {
            var found = new List<T>();
            for (var i = 0; i < components.Count; i++)
            {
                if (components[i] is T)
                {
                    found.Add((T)(object)components[i]);
                }
            }
            return found.ToArray();
        }

        /// <summary>
        /// An active live object with that name (the first made), else null.
        /// </summary>
        public static GameObject Find(string name)
        {
            var objects = Engine.Objects;
            for (var i = 0; i < objects.Count; i++)
            {
                if (objects[i].name == name && objects[i].activeInHierarchy)
                {
                    return objects[i];
                }
            }
            return null;
        }

        /// <summary>
        /// Calls methodName (any access, with one parameter, or with none) on every MonoBehaviour
        /// of this object.
        /// </summary>
        public void SendMessage(string methodName, object value)
        {
            var received = false;
            var snapshot = components.ToArray();
            var args = new object[] { value };
            for (var i = 0; i < snapshot.Length; i++)
            {
                var behaviour = snapshot[i] as MonoBehaviour;
                if (behaviour == null)
                {
                    continue;
                }
                object result;
                if (Messages.Invoke(behaviour, methodName, args, out result))
                {
                    received = true;
                }
                else if (Messages.Invoke(behaviour, methodName, Messages.NoArgs, out result))
                {
                    received = true;
                }
            }
            if (!received)
            {
                Debug.LogWarning("SendMessage " + methodName + " has no receiver on " + name);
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
            for (var i = 0; i < components.Count; i++)
            {
                components[i].destroyed = true;
            }
            var children = ownTransform.Children();
            for (var i = 0; i < children.Length; i++)
            {
                children[i].gameObject.MarkDestroyed();
            }
            Engine.Unregister(this);
        }
    }
}
