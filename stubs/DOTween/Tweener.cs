// Stand-in for the DOTween library's Tweener (DG.Tweening): here a path tween of a Transform's localPosition.
// The path runs from the localPosition at the tween's first frame through the given points, along straight
// segments, by length.
using System.Collections.Generic;
using UnityEngine;

namespace DG.Tweening
{
    public class Tweener : Tween
    {
        private Transform _target;
        private Vector3[] _waypoints;
        private List<Vector3> _points = new List<Vector3>();
        private List<float> _lengths = new List<float>();
        private float _totalLength;

        internal Tweener(Transform target, Vector3[] waypoints, float duration)
            : base(duration)
        {
            _target = target;
            _waypoints = waypoints != null ? (Vector3[])waypoints.Clone() : new Vector3[0];
        }

        internal override bool IsTargetAlive()
        {
            return _target;
        }

        internal override void OnStart()
        {
            _points.Clear();
            _lengths.Clear();
            _points.Add(_target.localPosition);
            for (int i = 0; i < _waypoints.Length; i++)
            {
                _points.Add(_waypoints[i]);
            }
            _totalLength = 0f;
            for (int i = 1; i < _points.Count; i++)
            {
                var length = Vector3.Distance(_points[i - 1], _points[i]);
                _lengths.Add(length);
                _totalLength = _totalLength + length;
            }
        }

        internal override void Apply(float position)
        {
            var last = _points[_points.Count - 1];
            if (position >= 1f || _totalLength <= 0f)
            {
                _target.localPosition = position >= 1f || _points.Count == 1 ? last : _points[0];
                return;
            }
            var distance = position * _totalLength;
            for (int i = 0; i < _lengths.Count; i++)
            {
                var length = _lengths[i];
                if (distance <= length && length > 0f)
                {
                    var from = _points[i];
                    var to = _points[i + 1];
                    _target.localPosition = from + (to - from) * (distance / length);
                    return;
                }
                distance = distance - length;
            }
            _target.localPosition = last;
        }
    }
}
