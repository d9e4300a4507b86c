using UnityEngine;
using UnityEngine.EventSystems;

/// <summary>
/// A touch area: GetDirection is the normalized direction of the drag in progress, zero once
/// released.
/// </summary>
public class SimpleTouchPad : MonoBehaviour, IPointerDownHandler, IDragHandler, IPointerUpHandler
{
    private Vector2 _origin;
    private Vector2 _direction;

    public void OnPointerDown(PointerEventData eventData)
    {
        _origin = eventData.position;
        _direction = Vector2.zero;
    }

    public void OnDrag(PointerEventData eventData)
    {
        _direction = (eventData.position - _origin).normalized;
    }

    public void OnPointerUp(PointerEventData eventData)
    {
        _direction = Vector2.zero;
    }

    public Vector2 GetDirection()
    {
        return _direction;
    }
}
