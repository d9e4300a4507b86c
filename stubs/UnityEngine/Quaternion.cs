// Stand-in for the Unity engine's Quaternion (UnityEngine); not the real engine.
// Left-handed with y up, as in the engine: turning (10,0,0) by 90 degrees about y gives (0,0,-10).
using System;

namespace UnityEngine
{
    public struct Quaternion
    {
        public float x;
        public float y;
        public float z;
        public float w;

        internal Quaternion(float x, float y, float z, float w)
        {
            this.x = x;
            this.y = y;
            this.z = z;
            this.w = w;
        }

        public static Quaternion identity
        {
            get { return new Quaternion(0f, 0f, 0f, 1f); }
        }

        public static Quaternion AngleAxis(float angle, Vector3 axis)
        {
            var n = axis.normalized;
            var half = angle * Math.PI / 360.0;
            var s = (float)Math.Sin(half);
            return new Quaternion(n.x * s, n.y * s, n.z * s, (float)Math.Cos(half));
        }

        // Forward (z) along forward, no roll: a turn about y, then a tilt about x.
        public static Quaternion LookRotation(Vector3 forward)
        {
            var f = forward.normalized;
            var yaw = (float)(Math.Atan2(f.x, f.z) * 180.0 / Math.PI);
            var pitch = (float)(-Math.Asin(Math.Max(-1.0, Math.Min(1.0, f.y))) * 180.0 / Math.PI);
            return AngleAxis(yaw, new Vector3(0f, 1f, 0f)) * AngleAxis(pitch, new Vector3(1f, 0f, 0f));
        }

        // For the unit quaternions used here, the conjugate.
        public static Quaternion Inverse(Quaternion q)
        {
            return new Quaternion(-q.x, -q.y, -q.z, q.w);
        }

        // a after b.
        public static Quaternion operator *(Quaternion a, Quaternion b)
        {
            return new Quaternion(
                a.w * b.x + a.x * b.w + a.y * b.z - a.z * b.y,
                a.w * b.y - a.x * b.z + a.y * b.w + a.z * b.x,
                a.w * b.z + a.x * b.y - a.y * b.x + a.z * b.w,
                a.w * b.w - a.x * b.x - a.y * b.y - a.z * b.z);
        }

        public static Vector3 operator *(Quaternion q, Vector3 v)
        {
            // v + 2w(u x v) + 2u x (u x v), u the vector part.
            var u = new Vector3(q.x, q.y, q.z);
            var uv = Vector3.Cross(u, v);
            return v + uv * (2f * q.w) + Vector3.Cross(u, uv) * 2f;
        }
    }
}
