// Stand-in for the Google Mobile Ads SDK's NativeExpressAdView (GoogleMobileAds.Api); no ad network is reached.
using System;

namespace GoogleMobileAds.Api
{
    public class NativeExpressAdView
    {
        public event EventHandler<EventArgs> OnAdLoaded;
        public event EventHandler<AdFailedToLoadEventArgs> OnAdFailedToLoad;
#pragma warning disable 67
        /// <summary>
        /// Never raised in this stub.
        /// </summary>
        public event EventHandler<EventArgs> OnAdClosed;
#pragma warning restore 67

        private string _adUnitId;
        private AdSize _size;

        /// <summary>
        /// position is ignored; the real view uses it to place itself on screen.
        /// </summary>
        public NativeExpressAdView(string adUnitId, AdSize adSize, AdPosition position)
        {
            _adUnitId = adUnitId;
            _size = adSize;
        }

        public void LoadAd(AdRequest request)
        {
            AdRequest.AnswerLoad(this, "native express ad " + _adUnitId, OnAdLoaded, OnAdFailedToLoad);
        }

        public void Show()
        {
            UnityEngine.Debug.Log("[GoogleMobileAds stand-in] shows native express view " + _adUnitId + " " + _size);
        }

        public void Hide()
        {
            UnityEngine.Debug.Log("[GoogleMobileAds stand-in] hides native express view " + _adUnitId);
        }
    }
}
