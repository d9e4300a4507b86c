// Stand-in for the Unity engine's Transform (UnityEngine); not the real engine.
using System.Collections.Generic;

namespace UnityEngine
{
    public class Transform : Component
    {
        private Transform parentTransform;
        internal readonly List<Transform> children = new List<Transform>();
        public Vector3 localPosition;
        /// <summary>
        /// Internal here, unlike Unity, where localRotation is public and settable from game code.
        /// </summary>
        internal Quaternion localRotation = Quaternion.identity;
        public Vector3 localScale = new Vector3(1f, 1f, 1f);

        internal Transform()
        {
        }

        /// <summary>
        /// Read-only in this stub, unlike Unity, where assigning parent reparents the transform and
        /// keeps its world position as SetParent does.
        /// </summary>
        public Transform parent
        {
            get { return parentTransform; }
        }

        // Keeps the world position, rotation and scale.
        public void SetParent(Transform p)
        {
            var worldPosition = position;
            var worldRotation = rotation;
            var worldScale = LossyScale();
            SetParentKeepLocal(p);
            rotation = worldRotation;
            position = worldPosition;
            localScale = parentTransform == null ? worldScale : Divide(worldScale, parentTransform.LossyScale());
        }

        internal void SetParentKeepLocal(Transform p)
        {
            Detach();
            // A destroyed parent counts as none.
            if (p != null)
            {
                parentTransform = p;
                p.children.Add(this);
            }
        }

        internal void Detach()
        {
            if (!ReferenceEquals(parentTransform, null))
            {
                parentTransform.children.Remove(this);
            }
            parentTransform = null;
        }

        public int childCount
        {
            get { return children.Count; }
        }

        public Transform GetChild(int index)
        {
            return children[index];
        }

        // A descendant by path of child names, "a/b"; null when there is none.
        public Transform Find(string path)
        {
            var current = this;
            foreach (var part in path.Split('/'))
            {
                var next = current;
                current = null;
                foreach (var child in next.children)
                {
                    if (child.name == part)
                    {
                        current = child;
                        break;
                    }
                }
                if (current == null)
                {
                    return null;
                }
            }
            return current;
        }

        public Vector3 position
        {
            get { return parentTransform == null ? localPosition : parentTransform.ToWorld(localPosition); }
            set { localPosition = parentTransform == null ? value : parentTransform.ToLocal(value); }
        }

        public Quaternion rotation
        {
            get { return parentTransform == null ? localRotation : parentTransform.rotation * localRotation; }
            set { localRotation = parentTransform == null ? value : Quaternion.Inverse(parentTransform.rotation) * value; }
        }

        public Vector3 forward
        {
            get { return rotation * new Vector3(0f, 0f, 1f); }
        }

        // Forward to worldPosition, with the world up as up.
        public void LookAt(Vector3 worldPosition)
        {
            var direction = worldPosition - position;
            if (direction.magnitude > 1e-6f)
            {
                rotation = Quaternion.LookRotation(direction);
            }
        }

        // Turns position and rotation by angle degrees about the axis through point.
        public void RotateAround(Vector3 point, Vector3 axis, float angle)
        {
            var turn = Quaternion.AngleAxis(angle, axis);
            position = point + turn * (position - point);
            rotation = turn * rotation;
        }

        private Vector3 ToWorld(Vector3 local)
        {
            var p = localPosition + localRotation * Scale(localScale, local);
            return parentTransform == null ? p : parentTransform.ToWorld(p);
        }

        private Vector3 ToLocal(Vector3 world)
        {
            var p = parentTransform == null ? world : parentTransform.ToLocal(world);
            return Divide(Quaternion.Inverse(localRotation) * (p - localPosition), localScale);
        }

        private Vector3 LossyScale()
        {
            return parentTransform == null ? localScale : Scale(parentTransform.LossyScale(), localScale);
        }

        private static Vector3 Scale(Vector3 a, Vector3 b)
        {
            return new Vector3(a.x * b.x, a.y * b.y, a.z * b.z);
        }

        // 0 where b is 0.
        private static Vector3 Divide(Vector3 a, Vector3 b)
        {
            return new Vector3(b.x == 0f ? 0f : a.x / b.x, b.y == 0f ? 0f : a.y / b.y, b.z == 0f ? 0f : a.z / b.z);
        }
    }
}
