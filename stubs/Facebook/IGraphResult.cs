// Stand-in for the Facebook SDK's IGraphResult (Facebook.Unity).
namespace Facebook.Unity
{
    public interface IGraphResult : IResult
    {
    }
}
