// Stand-in for the Facebook Audience Network SDK's NativeAd (AudienceNetwork); no ad network is reached.
// LoadAd answers at once: NativeAdDidLoad with placeholder text made from the placement id ("Ad " + id ...) and
// placeholder image URLs, or NativeAdDidFailWithError("No fill") while the test switch NativeAd.NoFill (static,
// default false) is set. NoFill is cleared on Engine.Resetting. LoadIconImage / LoadCoverImage set blank sprites.
using System.Collections;
using UnityEngine;
using UnityEngine.UI;

namespace AudienceNetwork
{
    public delegate void NativeAdCallback();

    public delegate void NativeAdErrorCallback(string error);

    public class NativeAd
    {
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
        private bool _loaded;
        private bool _disposed;
        private bool _impressionLogged;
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

        public void RegisterGameObjectForImpression(GameObject gameObject, params Button[] clickableButtons)
        {
            if (gameObject == null)
            {
                Debug.LogWarning("[AudienceNetwork stand-in] RegisterGameObjectForImpression without an object");
                return;
            }
            if (_handler)
            {
                _handler.Detach(this);
            }
            _handler = gameObject.AddComponent<NativeAdHandler>();
            _handler.Attach(this);
        }

        public void LoadAd()
        {
            if (_disposed)
            {
                Debug.LogWarning("[AudienceNetwork stand-in] LoadAd on a disposed native ad " + _placementId);
                return;
            }
            if (NoFill)
            {
                _loaded = false;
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
            IconImage = null;
            CoverImage = null;
            _impressionLogged = false;
            _loaded = true;
            Debug.Log("[AudienceNetwork stand-in] loaded blank native ad " + _placementId);
            if (NativeAdDidLoad != null)
            {
                NativeAdDidLoad();
            }
        }

        public IEnumerator LoadIconImage(string url)
        {
            IconImage = BlankSprite(8, 8);
            yield break;
        }

        public IEnumerator LoadCoverImage(string url)
        {
            CoverImage = BlankSprite(16, 9);
            yield break;
        }

        public void Dispose()
        {
            if (_handler)
            {
                _handler.Detach(this);
            }
            _handler = null;
            _disposed = true;
            _loaded = false;
            NativeAdDidLoad = null;
            NativeAdDidFailWithError = null;
            NativeAdWillLogImpression = null;
        }

        // Called by the NativeAdHandler while its object is shown: the first time after a load counts as the impression.
        internal void ReportVisible()
        {
            if (!_loaded || _impressionLogged)
            {
                return;
            }
            _impressionLogged = true;
            Debug.Log("[AudienceNetwork stand-in] impression of native ad " + _placementId);
            if (NativeAdWillLogImpression != null)
            {
                NativeAdWillLogImpression();
            }
        }

        private static Sprite BlankSprite(int width, int height)
        {
            var texture = new Texture2D(width, height);
            return Sprite.Create(texture, new Rect(0, 0, width, height), new Vector2(0.5f, 0.5f));
        }
    }
}
