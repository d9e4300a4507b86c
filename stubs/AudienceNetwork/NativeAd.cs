// Stand-in for the Facebook Audience Network SDK's NativeAd (AudienceNetwork); no ad network is reached.
using System.Collections;
using UnityEngine;
using UnityEngine.UI;

namespace AudienceNetwork
{
    public delegate void NativeAdCallback();

    public delegate void NativeAdErrorCallback(string error);

    public class NativeAd
    {
        // Test switch: every LoadAd answers NativeAdDidFailWithError("No fill"); cleared on Engine.Resetting.
        public static bool NoFill;

        public NativeAdCallback NativeAdDidLoad { get; set; }
        public NativeAdErrorCallback NativeAdDidFailWithError { get; set; }
        public NativeAdCallback NativeAdWillLogImpression { get; set; }

        public string IconImageURL { get; private set; }
        public string CoverImageURL { get; private set; }
        public string Title { get; private set; }
        public string Body { get; private set; }
        public string SocialContext { get; private set; }
        public string CallToAction { get; private set; }
        public Sprite IconImage { get; private set; }
        public Sprite CoverImage { get; private set; }

        private string _placementId;
        private bool _impressionDue;
        private NativeAdHandler _handler;

        static NativeAd()
        {
            Engine.Resetting += OnEngineResetting;
        }

        private static void OnEngineResetting()
        {
            NoFill = false;
        }

        public NativeAd(string placementId)
        {
            _placementId = placementId;
        }

        /// <summary>
        /// The clickable buttons are ignored here, while the real SDK registers them for ad clicks.
        /// </summary>
        public void RegisterGameObjectForImpression(GameObject gameObject, params Button[] clickableButtons)
        {
            Dispose();
            _handler = gameObject.AddComponent<NativeAdHandler>();
            _handler.nativeAd = this;
        }

        /// <summary>
        /// Nothing is fetched: it answers at once with text built from the placement id, where the
        /// real SDK loads an ad over the network and calls back later.
        /// </summary>
        public void LoadAd()
        {
            if (NoFill)
            {
                Debug.Log("[AudienceNetwork stand-in] no fill for native ad " + _placementId);
                if (NativeAdDidFailWithError != null)
                {
                    NativeAdDidFailWithError("No fill");
                }
                return;
            }
            var ad = "Ad " + _placementId;
            Title = ad;
            Body = ad + " body";
            SocialContext = ad + " social context";
            CallToAction = ad + " action";
            IconImageURL = "https://example.invalid/audience-network/" + _placementId + "/icon.png";
            CoverImageURL = "https://example.invalid/audience-network/" + _placementId + "/cover.png";
            _impressionDue = true;
            Debug.Log("[AudienceNetwork stand-in] loaded blank native ad " + _placementId);
            if (NativeAdDidLoad != null)
            {
                NativeAdDidLoad();
            }
        }

        /// <summary>
        /// The url is ignored and a blank 8 by 8 sprite is made, where the real SDK downloads the
        /// image.
        /// </summary>
        public IEnumerator LoadIconImage(string url)
        {
            IconImage = Sprite.Create(new Texture2D(8, 8), new Rect(0, 0, 8, 8), new Vector2(0.5f, 0.5f));
            yield break;
        }

        public IEnumerator LoadCoverImage(string url)
        {
            CoverImage = Sprite.Create(new Texture2D(16, 9), new Rect(0, 0, 16, 9), new Vector2(0.5f, 0.5f));
            yield break;
        }

        public void Dispose()
        {
            if (_handler)
            {
                _handler.nativeAd = null;
            }
        }

        // Called by the NativeAdHandler while its object is active: the impression, once per load.
        internal void ReportVisible()
        {
            if (_impressionDue)
            {
                _impressionDue = false;
                Debug.Log("[AudienceNetwork stand-in] impression of native ad " + _placementId);
                if (NativeAdWillLogImpression != null)
                {
                    NativeAdWillLogImpression();
                }
            }
        }
    }
}
