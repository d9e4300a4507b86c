// Stand-in for the Facebook SDK's result classes (Facebook.Unity), one class for login, graph and app request results.
using System.Collections.Generic;
using System.Text.Json;

namespace Facebook.Unity
{
    public class ResultBase : ILoginResult, IGraphResult, IAppRequestResult
    {
        private string _error;
        private bool _cancelled;
        private IDictionary<string, object> _resultDictionary;

        public ResultBase(IDictionary<string, object> resultDictionary, string error, bool cancelled)
        {
            _resultDictionary = resultDictionary;
            _error = error;
            _cancelled = cancelled;
        }

        public string Error
        {
            get { return _error; }
        }

        /// <summary>
        /// Rebuilt from the dictionary on each read, where the real SDK keeps the response text it
        /// received.
        /// </summary>
        public string RawResult
        {
            get { return JsonSerializer.Serialize(_resultDictionary); }
        }

        public bool Cancelled
        {
            get { return _cancelled; }
        }

        public IDictionary<string, object> ResultDictionary
        {
            get { return _resultDictionary; }
        }
    }
}
