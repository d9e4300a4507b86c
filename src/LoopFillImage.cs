using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The loading spinner: fills FillImage round and round, once every Period seconds.
/// </summary>
public class LoopFillImage : MonoBehaviour
{
    public Image FillImage;
    public float Period = 1f;

    private void Update()
    {
        var fill = FillImage.fillAmount + Time.deltaTime / Period;
        if (fill > 1f)
        {
            fill = fill - 1f;
        }
        FillImage.fillAmount = fill;
    }
}
