// Stand-in for the DOTween library's Tween (DG.Tweening): the settings the extensions set.
namespace DG.Tweening
{
    public delegate void TweenCallback();

    public abstract class Tween
    {
        internal Ease ease;
        internal TweenCallback onComplete;
    }
}
