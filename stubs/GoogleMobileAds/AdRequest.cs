// Stand-in for the Google Mobile Ads SDK's AdRequest and AdRequest.Builder (GoogleMobileAds.Api); no ad network is reached.
using System;

namespace GoogleMobileAds.Api
{
    public class AdRequest
    {
        // Test switch: every LoadAd answers OnAdFailedToLoad ("No fill"); cleared on Engine.Resetting.
        public static bool NoFill;

        static AdRequest()
        {
            UnityEngine.Engine.Resetting += OnEngineResetting;
        }

        private static void OnEngineResetting()
        {
            NoFill = false;
        }

        internal static void AnswerLoad(object ad, string what, EventHandler<EventArgs> onLoaded,
            EventHandler<AdFailedToLoadEventArgs> onFailed)
        {
            UnityEngine.Debug.Log("[GoogleMobileAds stand-in] " + (NoFill ? "no fill for " : "loaded blank ") + what);
            if (NoFill && onFailed != null)
            {
                var args = new AdFailedToLoadEventArgs();
                args.Message = "No fill";
                onFailed(ad, args);
            }
            else if (!NoFill && onLoaded != null)
            {
                onLoaded(ad, EventArgs.Empty);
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
