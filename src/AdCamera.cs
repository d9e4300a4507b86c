/*
 * Keeps the camera aimed at the target's starting position and turns it 5 degrees about the world
 * Y axis through that point whenever the touch pad's vertical input changes.
 */
using UnityEngine;

public class AdCamera : MonoBehaviour
{
    private Vector3 point;
    public SimpleTouchPad touchPad;

    private float currentTranslation;
    public float rotationSpeed = 10;
    public float speed = 10;
    public GameObject target;

    private void Start()
    {
        point = target.transform.position;
        transform.LookAt(point);
    }

    private void FixedUpdate()
    {
        var direction = touchPad.GetDirection();
        var translation = direction.y * speed;
        if (currentTranslation != translation)
        {
            currentTranslation = translation;
            // Turns only when the value changes, so held input gives one 5-degree step; a y of
            // exactly 0 turns +5.
            transform.RotateAround(point, new Vector3(0, 1, 0), 5*(direction.y >= 0 ? 1 : -1));
        }
    }
}
