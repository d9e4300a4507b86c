// Stand-in for the Facebook SDK's IResult (Facebook.Unity); no Facebook service is reached.
using System.Collections.Generic;

namespace Facebook.Unity
{
    public interface IResult
    {
        string Error { get; }
        string RawResult { get; }
        bool Cancelled { get; }
        IDictionary<string, object> ResultDictionary { get; }
    }
}
