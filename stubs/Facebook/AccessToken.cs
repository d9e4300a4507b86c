// Stand-in for the Facebook SDK's AccessToken (Facebook.Unity); no Facebook service is reached.
namespace Facebook.Unity
{
    public class AccessToken
    {
        private string _userId;

        public AccessToken(string userId)
        {
            _userId = userId;
        }

        public string UserId
        {
            get { return _userId; }
        }
    }
}
