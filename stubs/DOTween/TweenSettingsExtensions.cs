// Stand-in for the DOTween library's TweenSettingsExtensions (DG.Tweening): SetEase and OnComplete.
namespace DG.Tweening
{
    // InFlash is drawn as a quadratic ease-in, without the flashes.
    public enum Ease
    {
        Linear,
        InFlash
    }

    public static class TweenSettingsExtensions
    {
        public static T SetEase<T>(this T tween, Ease ease) where T : Tween
        {
            tween.ease = ease;
            return tween;
        }

        public static T OnComplete<T>(this T tween, TweenCallback action) where T : Tween
        {
            tween.onComplete = action;
            return tween;
        }
    }
}
