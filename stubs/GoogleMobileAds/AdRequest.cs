// Stand-in for the Google Mobile Ads SDK's AdRequest and AdRequest.Builder (GoogleMobileAds.Api); no ad network is reached.
// Test switch: AdRequest.NoFill (static, default false). While it is set, every LoadAd of an InterstitialAd,
// NativeExpressAdView or BannerView reports OnAdFailedToLoad ("No fill") instead of loading. Cleared on Engine.Resetting.
using System;

namespace GoogleMobileAds.Api
{
    public class AdRequest
    {
        public static bool NoFill;

        static AdRequest()
        {
            UnityEngine.Engine.Resetting += OnEngineResetting;
        }

        private static void OnEngineResetting()
        {
            NoFill = false;
        }

        private AdRequest()
        {
        }

        // Answers a load at once: the loaded callback, or the failed one while NoFill is set.
        internal static void AnswerLoad(object sender, string kind, string adUnitId, EventHandler<EventArgs> onLoaded,
            EventHandler<AdFailedToLoadEventArgs> onFailed, out bool loaded)
        {
            if (NoFill)
            {
                loaded = false;
                UnityEngine.Debug.Log("[GoogleMobileAds stand-in] no fill for " + kind + " " + adUnitId);
                if (onFailed != null)
                {
                    var args = new AdFailedToLoadEventArgs();
                    args.Message = "No fill";
                    onFailed(sender, args);
                }
                return;
            }
            loaded = true;
            UnityEngine.Debug.Log("[GoogleMobileAds stand-in] loaded blank " + kind + " for unit " + adUnitId);
            if (onLoaded != null)
            {
                onLoaded(sender, EventArgs.Empty);
            }
        }

        public class Builder
        {
            public AdRequest Build()
            {
                return new AdRequest();
            }
        }
    }
}
