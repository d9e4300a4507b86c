// Stand-in for the Google Mobile Ads SDK's BannerView (GoogleMobileAds.Api); the game never makes one.
namespace GoogleMobileAds.Api
{
    public class BannerView
    {
        public void Show()
        {
            UnityEngine.Debug.Log("[GoogleMobileAds stand-in] shows banner");
        }

        public void Destroy()
        {
        }
    }
}
