// Stand-in for the Facebook SDK's login result (Facebook.Unity); no Facebook service is reached.
using System.Collections.Generic;

namespace Facebook.Unity
{
    public class LoginResult : ResultBase, ILoginResult
    {
        private AccessToken _accessToken;

        public LoginResult(IDictionary<string, object> resultDictionary, string error, bool cancelled, AccessToken accessToken)
            : base(resultDictionary, error, cancelled)
        {
            _accessToken = accessToken;
        }

        public AccessToken AccessToken
        {
            get { return _accessToken; }
        }
    }
}
