// Stand-in for the NGUI library's UITweener; plain in-memory tween, not abstract so that fields typed UITweener
// can be built. A tweener waits until PlayForward; then each Update adds Time.deltaTime / duration to its factor
// and calls OnUpdate(factor, isFinished); at factor 1 it stops and disables itself. ResetToBeginning puts the
// factor back to 0 and samples it. The base class animates nothing.
using UnityEngine;

public class UITweener : MonoBehaviour
{
    public float duration = 1f;

    private float _factor;
    private bool _playing;

    public void ResetToBeginning()
    {
        _factor = 0f;
        OnUpdate(0f, false);
    }

    public void PlayForward()
    {
        _playing = true;
        enabled = true;
    }

    protected virtual void OnUpdate(float factor, bool isFinished)
    {
    }

    private void Update()
    {
        if (!_playing)
        {
            return;
        }
        if (duration > 0f)
        {
            _factor = _factor + Time.deltaTime / duration;
        }
        else
        {
            _factor = 1f;
        }
        if (_factor >= 1f)
        {
            _factor = 1f;
            _playing = false;
            OnUpdate(1f, true);
            enabled = false;
            return;
        }
        OnUpdate(_factor, false);
    }
}
