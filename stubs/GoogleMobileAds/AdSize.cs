// Stand-in for the Google Mobile Ads SDK's AdSize (GoogleMobileAds.Api).
namespace GoogleMobileAds.Api
{
    public class AdSize
    {
        private string _text;

        public AdSize(int width, int height)
        {
            _text = width + "x" + height;
        }

        public override string ToString()
        {
            return _text;
        }
    }
}
