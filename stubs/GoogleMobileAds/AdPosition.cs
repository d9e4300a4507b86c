// Stand-in for the Google Mobile Ads SDK's AdPosition (GoogleMobileAds.Api); no ad network is reached.
namespace GoogleMobileAds.Api
{
    public enum AdPosition
    {
        Top,
        Bottom,
        Center
    }
}
