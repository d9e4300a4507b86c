// Stand-in for the Unity engine's BoxCollider (UnityEngine); not the real engine.

namespace UnityEngine
{
    public class BoxCollider : Collider
    {
        public Vector3 size = new Vector3(1f, 1f, 1f);
    }
}
