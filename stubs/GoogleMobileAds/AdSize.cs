// Stand-in for the Google Mobile Ads SDK's AdSize (GoogleMobileAds.Api); no ad network is reached.
namespace GoogleMobileAds.Api
{
    public class AdSize
    {
        private int _width;
        private int _height;

        public AdSize(int width, int height)
        {
            _width = width;
            _height = height;
        }

        public int Width
        {
            get { return _width; }
        }

        public int Height
        {
            get { return _height; }
        }

        public override string ToString()
        {
            return _width + "x" + _height;
        }
    }
}
