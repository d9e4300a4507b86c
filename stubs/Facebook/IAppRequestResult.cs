// Stand-in for the Facebook SDK's IAppRequestResult (Facebook.Unity); no Facebook service is reached.
using System.Collections.Generic;

namespace Facebook.Unity
{
    public interface IAppRequestResult : IResult
    {
        string RequestID { get; }
        IEnumerable<string> To { get; }
    }
}
