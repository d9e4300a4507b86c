// Stand-in for the Unity engine's BoxCollider (UnityEngine); not the real engine.

namespace UnityEngine
{
    public class BoxCollider : Collider
    {
        private Vector3 boxSize = new Vector3(1f, 1f, 1f);

        public Vector3 size
        {
            get { return boxSize; }
            set { boxSize = value; }
        }
    }
}
