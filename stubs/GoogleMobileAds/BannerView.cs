// Stand-in for the Google Mobile Ads SDK's BannerView (GoogleMobileAds.Api); no ad network is reached.
// A load answers at once (see AdRequest.NoFill); Show and Hide log what the banner would do.
using System;

namespace GoogleMobileAds.Api
{
    public class BannerView
    {
        public event EventHandler<EventArgs> OnAdLoaded;
        public event EventHandler<AdFailedToLoadEventArgs> OnAdFailedToLoad;
        // Raised by the real banner when the user comes back from the ad; the stand-in never raises it.
#pragma warning disable 67
        public event EventHandler<EventArgs> OnAdClosed;
#pragma warning restore 67

        private string _adUnitId;
        private AdSize _size;
        private AdPosition _position;
        private bool _loaded;
        private bool _destroyed;

        public BannerView(string adUnitId, AdSize adSize, AdPosition position)
        {
            _adUnitId = adUnitId;
            _size = adSize;
            _position = position;
        }

        public void LoadAd(AdRequest request)
        {
            if (_destroyed)
            {
                UnityEngine.Debug.LogWarning("[GoogleMobileAds stand-in] LoadAd on a destroyed banner " + _adUnitId);
                return;
            }
            AdRequest.AnswerLoad(this, "banner", _adUnitId, OnAdLoaded, OnAdFailedToLoad, out _loaded);
        }

        public void Show()
        {
            UnityEngine.Debug.Log("[GoogleMobileAds stand-in] shows banner " + _adUnitId + " " + _size + " at " + _position
                + (_loaded ? " (blank ad)" : " (empty, nothing loaded)"));
        }

        public void Hide()
        {
            UnityEngine.Debug.Log("[GoogleMobileAds stand-in] hides banner " + _adUnitId);
        }

        public void Destroy()
        {
            _loaded = false;
            _destroyed = true;
        }
    }
}
