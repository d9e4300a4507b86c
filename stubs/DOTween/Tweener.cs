// Stand-in for the DOTween library's Tweener (DG.Tweening): a path tween of a Transform's localPosition.
using UnityEngine;

namespace DG.Tweening
{
    public class Tweener : Tween
    {
        private Transform _target;
        private Vector3[] _points;
        private float _duration;
        private float _elapsed;
        private bool _started;

        internal Tweener(Transform target, Vector3[] path, float duration)
        {
            _target = target;
            _points = new Vector3[path.Length + 1];
            path.CopyTo(_points, 1);
            _duration = duration;
        }

        // One frame: from the localPosition at the first frame through the points, by length; false once over
        // (OnComplete is called once at the end, not when the target was destroyed).
        internal bool Advance(float deltaTime)
        {
            if (!_target)
            {
                return false;
            }
            if (!_started)
            {
                _started = true;
                _points[0] = _target.localPosition;
            }
            _elapsed = _elapsed + deltaTime;
            var finished = _elapsed >= _duration;
            var t = finished ? 1f : _elapsed / _duration;
            if (ease == Ease.InFlash)
            {
                t = t * t;
            }
            var distance = 0f;
            for (int i = 1; i < _points.Length; i++)
            {
                distance = distance + Vector3.Distance(_points[i - 1], _points[i]);
            }
            distance = distance * t;
            var position = _points[_points.Length - 1];
            for (int i = 1; i < _points.Length; i++)
            {
                var length = Vector3.Distance(_points[i - 1], _points[i]);
                if (distance < length)
                {
                    position = _points[i - 1] + (_points[i] - _points[i - 1]) * (distance / length);
                    break;
                }
                distance = distance - length;
            }
            _target.localPosition = position;
            if (!finished)
            {
                return true;
            }
            var callback = onComplete;
            onComplete = null;
            if (callback != null)
            {
                callback();
            }
            return false;
        }
    }
}
