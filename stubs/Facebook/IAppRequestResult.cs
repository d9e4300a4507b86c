// Stand-in for the Facebook SDK's IAppRequestResult (Facebook.Unity).
namespace Facebook.Unity
{
    public interface IAppRequestResult : IResult
    {
    }
}
