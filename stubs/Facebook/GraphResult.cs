// Stand-in for the Facebook SDK's graph API result (Facebook.Unity); no Facebook service is reached.
using System.Collections.Generic;

namespace Facebook.Unity
{
    public class GraphResult : ResultBase, IGraphResult
    {
        public GraphResult(IDictionary<string, object> resultDictionary, string error)
            : base(resultDictionary, error, false)
        {
        }
    }
}
