using UnityEngine;

/// <summary>
/// A screen. Show and Hide switch ViewObject only, so the screen's own object stays active and
/// its Update and coroutines go on while hidden.
/// </summary>
public class BaseUiView : MonoBehaviour
{
    public GameObject ViewObject;

    protected virtual void Show()
    {
        ViewObject.SetActive(true);
    }

    protected virtual void Hide()
    {
        ViewObject.SetActive(false);
    }
}
