// Stand-in for the Facebook SDK's IGraphResult (Facebook.Unity); no Facebook service is reached.
namespace Facebook.Unity
{
    public interface IGraphResult : IResult
    {
    }
}
