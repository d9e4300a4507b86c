// Stand-in for the Facebook SDK's result base class (Facebook.Unity): a plain IResult; no Facebook service is reached.
// RawResult is the JSON text of ResultDictionary.
using System.Collections.Generic;
using System.Text.Json;

namespace Facebook.Unity
{
    public class ResultBase : IResult
    {
        private string _error;
        private string _rawResult;
        private bool _cancelled;
        private IDictionary<string, object> _resultDictionary;

        public ResultBase(IDictionary<string, object> resultDictionary, string error, bool cancelled)
        {
            _resultDictionary = resultDictionary;
            _error = error;
            _cancelled = cancelled;
            if (resultDictionary != null)
            {
                _rawResult = JsonSerializer.Serialize(resultDictionary);
            }
        }

        public string Error
        {
            get { return _error; }
        }

        public string RawResult
        {
            get { return _rawResult; }
        }

        public bool Cancelled
        {
            get { return _cancelled; }
        }

        public IDictionary<string, object> ResultDictionary
        {
            get { return _resultDictionary; }
        }

        public override string ToString()
        {
            return string.Format("{0}: Error={1} Cancelled={2} RawResult={3}", GetType().Name, _error, _cancelled, _rawResult);
        }
    }
}
