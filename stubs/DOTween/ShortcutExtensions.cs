// Stand-in for the DOTween library's ShortcutExtensions (DG.Tweening): Transform.DOLocalPath, along straight segments.
using UnityEngine;

namespace DG.Tweening
{
    public enum PathType
    {
        Linear,
        CatmullRom
    }

    public enum PathMode
    {
        Ignore,
        TopDown2D
    }

    public static class ShortcutExtensions
    {
        /// <summary>
        /// pathType and pathMode are ignored; paths are always straight segments.
        /// </summary>
        public static Tweener DOLocalPath(this Transform target, Vector3[] path, float duration,
            PathType pathType = PathType.Linear, PathMode pathMode = PathMode.Ignore)
        {
            var tween = new Tweener(target, path, duration);
            TweenRunner.Add(tween);
            return tween;
        }
    }
}
