// Stand-in for the Facebook SDK's app request result (Facebook.Unity); no Facebook service is reached.
using System.Collections.Generic;

namespace Facebook.Unity
{
    public class AppRequestResult : ResultBase, IAppRequestResult
    {
        private string _requestId;
        private List<string> _to;

        public AppRequestResult(IDictionary<string, object> resultDictionary, string error, bool cancelled,
            string requestId, List<string> to)
            : base(resultDictionary, error, cancelled)
        {
            _requestId = requestId;
            _to = to != null ? to : new List<string>();
        }

        public string RequestID
        {
            get { return _requestId; }
        }

        public IEnumerable<string> To
        {
            get { return _to; }
        }
    }
}
