// Stand-in for the Google Mobile Ads SDK's AdPosition (GoogleMobileAds.Api).
namespace GoogleMobileAds.Api
{
    public enum AdPosition
    {
        Center
    }
}
