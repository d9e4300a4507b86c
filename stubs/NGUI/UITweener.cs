// Stand-in for the NGUI library's UITweener: from PlayForward, each frame moves its factor by Time.deltaTime / duration
// up to 1, then it disables itself. Not abstract, so that fields typed UITweener can be built.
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
        _factor = duration > 0f ? _factor + Time.deltaTime / duration : 1f;
        if (_factor >= 1f)
        {
            _factor = 1f;
            _playing = false;
        }
        OnUpdate(_factor, !_playing);
        enabled = _playing;
    }
}
