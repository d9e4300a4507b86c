// Stand-in for the Unity engine's Rigidbody (UnityEngine); not the real engine.
// No physics here: the position is the transform's, and MovePosition moves at once.

namespace UnityEngine
{
    public class Rigidbody : Component
    {
        public Vector3 position
        {
            get { return transform.position; }
            set { transform.position = value; }
        }

        public void MovePosition(Vector3 position)
        {
            transform.position = position;
        }
    }
}
