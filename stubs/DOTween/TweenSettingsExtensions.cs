// Stand-in for the DOTween library's TweenSettingsExtensions (DG.Tweening): SetEase and OnComplete.
namespace DG.Tweening
{
    public static class TweenSettingsExtensions
    {
        public static T SetEase<T>(this T tween, Ease ease) where T : Tween
        {
            if (tween != null)
            {
                tween.ease = ease;
            }
            return tween;
        }

        public static T OnComplete<T>(this T tween, TweenCallback action) where T : Tween
        {
            if (tween != null)
            {
                tween.onComplete = action;
            }
            return tween;
        }
    }
}
