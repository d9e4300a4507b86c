// Stand-in for the Unity engine's Rect (UnityEngine); not the real engine.

namespace UnityEngine
{
    public struct Rect
    {
        private float rx;
        private float ry;
        private float rwidth;
        private float rheight;

        public Rect(float x, float y, float width, float height)
        {
            rx = x;
            ry = y;
            rwidth = width;
            rheight = height;
        }

        public float x
        {
            get { return rx; }
            set { rx = value; }
        }

        public float y
        {
            get { return ry; }
            set { ry = value; }
        }

        public float width
        {
            get { return rwidth; }
            set { rwidth = value; }
        }

        public float height
        {
            get { return rheight; }
            set { rheight = value; }
        }
    }
}
