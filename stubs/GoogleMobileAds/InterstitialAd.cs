// Stand-in for the Google Mobile Ads SDK's InterstitialAd (GoogleMobileAds.Api); no ad network is reached.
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

        public InterstitialAd(string adUnitId)
        {
            _adUnitId = adUnitId;
        }

        public void LoadAd(AdRequest request)
        {
            _loaded = !AdRequest.NoFill;
            AdRequest.AnswerLoad(this, "interstitial " + _adUnitId, OnAdLoaded, OnAdFailedToLoad);
        }

        public bool IsLoaded()
        {
            return _loaded;
        }

        // A loaded ad is used up; the user closes it at once.
        public void Show()
        {
            if (!_loaded)
            {
                return;
            }
            _loaded = false;
            UnityEngine.Debug.Log("[GoogleMobileAds stand-in] shows interstitial " + _adUnitId);
            if (OnAdClosed != null)
            {
                OnAdClosed(this, EventArgs.Empty);
            }
        }
    }
}
