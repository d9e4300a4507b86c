// Stand-in for the Unity engine's Transform (UnityEngine); not the real engine.
using System.Collections.Generic;

namespace UnityEngine
{
    /// <summary>
    /// Position, rotation and scale relative to the parent, and the list of children.
    /// </summary>
    public class Transform : Component
    {
        private Transform parentTransform;
        private readonly List<Transform> children = new List<Transform>();
        private Vector3 localPos = new Vector3(0f, 0f, 0f);
        private Quaternion localRot = Quaternion.identity;
        private Vector3 localScl = new Vector3(1f, 1f, 1f);

        internal Transform()
        {
        }

        public Transform parent
        {
            get { return parentTransform; }
        }

        /// <summary>
        /// Moves this under p (null: to the root), keeping its world position, rotation and scale.
        /// </summary>
        public void SetParent(Transform p)
        {
            var worldPosition = position;
            var worldRotation = rotation;
            var worldScale = LossyScale();
            if (!SetParentKeepLocal(p))
            {
                return;
            }
            rotation = worldRotation;
            position = worldPosition;
            if (parentTransform == null)
            {
                localScl = worldScale;
            }
            else
            {
                localScl = Divide(worldScale, parentTransform.LossyScale());
            }
        }

        internal bool SetParentKeepLocal(Transform p)
        {
            if (p == null)
            {
                // A destroyed parent counts as none.
                p = null;
            }
            for (var t = p; !ReferenceEquals(t, null); t = t.parentTransform)
            {
                if (ReferenceEquals(t, this))
                {
                    Debug.LogError("SetParent: " + name + " cannot become a child of itself or of its own child.");
                    return false;
                }
            }
            Detach();
            parentTransform = p;
            if (!ReferenceEquals(p, null))
            {
                p.children.Add(this);
            }
            return true;
        }

        internal void Detach()
        {
            if (!ReferenceEquals(parentTransform, null))
            {
                parentTransform.children.Remove(this);
            }
            parentTransform = null;
        }

        internal Transform[] Children()
        {
            return children.ToArray();
        }

        public int childCount
        {
            get { return children.Count; }
        }

        public Transform GetChild(int index)
        {
            return children[index];
        }

        /// <summary>
        /// A descendant by path of child names, "a/b"; null when there is none.
        /// </summary>
        public Transform Find(string path)
        {
            var names = path.Split('/');
            var current = this;
            for (var i = 0; i < names.Length; i++)
            {
                Transform next = null;
                for (var j = 0; j < current.children.Count; j++)
                {
                    if (current.children[j].name == names[i])
                    {
                        next = current.children[j];
                        break;
                    }
                }
                if (next == null)
                {
                    return null;
                }
                current = next;
            }
            return current;
        }

        public Vector3 localPosition
        {
            get { return localPos; }
            set { localPos = value; }
        }

        public Quaternion localRotation
        {
            get { return localRot; }
            set { localRot = value; }
        }

        public Vector3 localScale
        {
            get { return localScl; }
            set { localScl = value; }
        }

        public Vector3 position
        {
            get
            {
                if (parentTransform == null)
                {
                    return localPos;
                }
                return parentTransform.ToWorld(localPos);
            }
            set
            {
                if (parentTransform == null)
                {
                    localPos = value;
                }
                else
                {
                    localPos = parentTransform.ToLocal(value);
                }
            }
        }

        public Quaternion rotation
        {
            get
            {
                if (parentTransform == null)
                {
                    return localRot;
                }
                return parentTransform.rotation * localRot;
            }
            set
            {
                if (parentTransform == null)
                {
                    localRot = value;
                }
                else
                {
                    localRot = Quaternion.Inverse(parentTransform.rotation) * value;
                }
            }
        }

        public Vector3 forward
        {
            get { return rotation * new Vector3(0f, 0f, 1f); }
        }

        /// <summary>
        /// Turns so that forward points at worldPosition, with the world up as up.
        /// </summary>
        public void LookAt(Vector3 worldPosition)
        {
            var direction = worldPosition - position;
            if (direction.magnitude < 1e-6f)
            {
                return;
            }
            rotation = Quaternion.LookRotation(direction, new Vector3(0f, 1f, 0f));
        }

        /// <summary>
        /// Turns position and rotation by angle degrees about the axis through point.
        /// </summary>
        public void RotateAround(Vector3 point, Vector3 axis, float angle)
        {
            var turn = Quaternion.AngleAxis(angle, axis);
            position = point + turn * (position - point);
            rotation = turn * rotation;
        }

        private Vector3 ToWorld(Vector3 local)
        {
            var p = localPos + localRot * Scale(localScl, local);
            if (parentTransform == null)
            {
                return p;
            }
            return parentTransform.ToWorld(p);
        }

        private Vector3 ToLocal(Vector3 world)
        {
            var p = world;
            if (parentTransform != null)
            {
                p = parentTransform.ToLocal(world);
            }
            return Divide(Quaternion.Inverse(localRot) * (p - localPos), localScl);
        }

        private Vector3 LossyScale()
        {
            var scale = localScl;
            for (var t = parentTransform; t != null; t = t.parentTransform)
            {
                scale = Scale(t.localScl, scale);
            }
            return scale;
        }

        private static Vector3 Scale(Vector3 a, Vector3 b)
        {
            return new Vector3(a.x * b.x, a.y * b.y, a.z * b.z);
        }

        private static Vector3 Divide(Vector3 a, Vector3 b)
        {
            return new Vector3(SafeDivide(a.x, b.x), SafeDivide(a.y, b.y), SafeDivide(a.z, b.z));
        }

        private static float SafeDivide(float a, float b)
        {
            if (b == 0f)
            {
                return 0f;
            }
            return a / b;
        }
    }
}
