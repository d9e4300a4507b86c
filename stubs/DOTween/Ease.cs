// Stand-in for the DOTween library's Ease (DG.Tweening); plain in-memory tweens.
// The Flash eases are drawn as the matching quadratic curves (without the flashes).
namespace DG.Tweening
{
    public enum Ease
    {
        Linear,
        InQuad,
        OutQuad,
        InOutQuad,
        InFlash,
        OutFlash,
        InOutFlash
    }
}
