/*
 * Get attaches one listener per object and reuses it afterwards.
 */
using UnityEngine;
using UnityEngine.EventSystems;

/// <summary>
/// Hands a click on its object to onClick.
/// </summary>
public class UGUIEventListener : MonoBehaviour, IPointerClickHandler
{
    public delegate void VoidDelegate(GameObject go);

    public VoidDelegate onClick;

    /// <summary>
    /// Because the component is reused, assigning onClick replaces any delegate set earlier for
    /// that object.
    /// </summary>
    public static UGUIEventListener Get(GameObject go)
    {
        var listener = go.GetComponent<UGUIEventListener>();
        if (listener == null)
        {
            listener = go.AddComponent<UGUIEventListener>();
        }
        return listener;
    }

    public void OnPointerClick(PointerEventData eventData)
    {
        // A click with no delegate set does nothing.
        if (onClick != null)
        {
            onClick(gameObject);
        }
    }
}
