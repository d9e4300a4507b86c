using System;
using UnityEngine;
using UnityEngine.EventSystems;

/// <summary>
/// An on/off button: Init calls the callback of the starting state, each click flips the state
/// and calls the other.
/// </summary>
public class StateBtn : MonoBehaviour, IPointerClickHandler
{
    private bool _isOn;
    private Action<GameObject> _onOpen;
    private Action<GameObject> _onClose;

    public void Init(bool isOn, Action<GameObject> onOpen, Action<GameObject> onClose)
    {
        _onOpen = onOpen;
        _onClose = onClose;
        SetState(isOn);
    }

    public void OnPointerClick(PointerEventData eventData)
    {
        SetState(!_isOn);
    }

    private void SetState(bool isOn)
    {
        _isOn = isOn;
        var callback = isOn ? _onOpen : _onClose;
        if (callback != null)
        {
            callback(gameObject);
        }
    }
}
