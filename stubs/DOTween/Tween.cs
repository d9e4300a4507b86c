// Stand-in for the DOTween library's Tween (DG.Tweening); plain in-memory tweens driven by TweenRunner.
// A tween starts on its first frame, advances by Time.deltaTime, and at the end sets its last value and calls
// its OnComplete callback once. A tween whose target was destroyed is dropped without completing.
namespace DG.Tweening
{
    public delegate void TweenCallback();

    public abstract class Tween
    {
        internal Ease ease = Ease.OutQuad;
        internal TweenCallback onComplete;

        private float _duration;
        private float _elapsed;
        private bool _started;
        private bool _finished;

        internal Tween(float duration)
        {
            _duration = duration;
        }

        // One frame; false once the tween is over and can be dropped.
        internal bool Advance(float deltaTime)
        {
            if (_finished)
            {
                return false;
            }
            if (!IsTargetAlive())
            {
                _finished = true;
                return false;
            }
            if (!_started)
            {
                _started = true;
                OnStart();
            }
            _elapsed = _elapsed + deltaTime;
            if (_elapsed >= _duration)
            {
                _elapsed = _duration;
                _finished = true;
                Apply(1f);
                if (onComplete != null)
                {
                    var callback = onComplete;
                    onComplete = null;
                    callback();
                }
                return false;
            }
            Apply(Evaluate(ease, _elapsed / _duration));
            return true;
        }

        internal abstract bool IsTargetAlive();

        internal abstract void OnStart();

        // position: 0 at the start, 1 at the end (eased).
        internal abstract void Apply(float position);

        private static float Evaluate(Ease ease, float t)
        {
            switch (ease)
            {
                case Ease.Linear:
                    return t;
                case Ease.InQuad:
                case Ease.InFlash:
                    return t * t;
                case Ease.OutQuad:
                case Ease.OutFlash:
                    return t * (2f - t);
                case Ease.InOutQuad:
                case Ease.InOutFlash:
                    if (t < 0.5f)
                    {
                        return 2f * t * t;
                    }
                    return 1f - 2f * (1f - t) * (1f - t);
                default:
                    return t;
            }
        }
    }
}
