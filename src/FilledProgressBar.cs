using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// A bar whose Value, a percentage from 0 to 100, is shown as the fill of FillImage.
/// </summary>
public class FilledProgressBar : MonoBehaviour
{
    public Image FillImage;

    private float _value;

    public float Value
    {
        get
        {
            return _value;
        }
        set
        {
            _value = value;
            FillImage.fillAmount = Mathf.Clamp(value / 100f, 0f, 1f);
        }
    }
}
