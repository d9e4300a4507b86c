// Stand-in for the DOTween library's ShortcutExtensions (DG.Tweening): the Transform.DOLocalPath shortcut.
using UnityEngine;

namespace DG.Tweening
{
    public static class ShortcutExtensions
    {
        public static Tweener DOLocalPath(this Transform target, Vector3[] path, float duration,
            PathType pathType = PathType.Linear, PathMode pathMode = PathMode.Full3D)
        {
            var tween = new Tweener(target, path, duration);
            TweenRunner.Add(tween);
            return tween;
        }
    }
}
