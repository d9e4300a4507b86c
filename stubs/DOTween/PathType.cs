// Stand-in for the DOTween library's PathType (DG.Tweening); plain in-memory tweens.
// The stand-in moves along straight segments for both types.
namespace DG.Tweening
{
    public enum PathType
    {
        Linear,
        CatmullRom
    }
}
