// Stand-in for the Facebook SDK's ILoginResult (Facebook.Unity); no Facebook service is reached.
namespace Facebook.Unity
{
    public interface ILoginResult : IResult
    {
        AccessToken AccessToken { get; }
    }
}
