// Stand-in for the Google Mobile Ads SDK's InterstitialAd (GoogleMobileAds.Api); no ad network is reached.
// A load answers at once (see AdRequest.NoFill). Show of a loaded ad logs that it is shown, the ad is used up,
// and OnAdClosed is raised as the user closes it.
using System;

namespace GoogleMobileAds.Api
{
    public class InterstitialAd
    {
        public event EventHandler<EventArgs> OnAdLoaded;
        public event EventHandler<AdFailedToLoadEventArgs> OnAdFailedToLoad;
        public event EventHandler<EventArgs> OnAdClosed;

        private string _adUnitId;
        private bool _loaded;
        private bool _destroyed;

        public InterstitialAd(string adUnitId)
        {
            _adUnitId = adUnitId;
        }

        public void LoadAd(AdRequest request)
        {
            if (_destroyed)
            {
                UnityEngine.Debug.LogWarning("[GoogleMobileAds stand-in] LoadAd on a destroyed interstitial " + _adUnitId);
                return;
            }
            AdRequest.AnswerLoad(this, "interstitial", _adUnitId, OnAdLoaded, OnAdFailedToLoad, out _loaded);
        }

        public bool IsLoaded()
        {
            return _loaded;
        }

        public void Show()
        {
            if (!_loaded)
            {
                UnityEngine.Debug.LogWarning("[GoogleMobileAds stand-in] interstitial " + _adUnitId + " is not loaded; nothing shown");
                return;
            }
            _loaded = false;
            UnityEngine.Debug.Log("[GoogleMobileAds stand-in] shows interstitial " + _adUnitId + " (blank); the user closes it");
            if (OnAdClosed != null)
            {
                OnAdClosed(this, EventArgs.Empty);
            }
        }

        public void Destroy()
        {
            _loaded = false;
            _destroyed = true;
        }
    }
}
