// Stand-in for the DOTween library's PathMode (DG.Tweening); plain in-memory tweens.
// The mode only matters to look-ahead orientation, which the stand-in does not do.
namespace DG.Tweening
{
    public enum PathMode
    {
        Ignore,
        Full3D,
        TopDown2D,
        Sidescroller2D
    }
}
