// Stand-in for the Facebook SDK's ILoginResult (Facebook.Unity).
namespace Facebook.Unity
{
    public interface ILoginResult : IResult
    {
    }
}
