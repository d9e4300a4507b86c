// Stand-in for the Facebook Audience Network SDK's NativeAdHandler (AudienceNetwork); no ad network is reached.
// Added by NativeAd.RegisterGameObjectForImpression; while its object is active it reports the ad as seen, which
// logs the impression once per load.
using UnityEngine;

namespace AudienceNetwork
{
    public class NativeAdHandler : MonoBehaviour
    {
        private NativeAd _nativeAd;

        internal void Attach(NativeAd nativeAd)
        {
            _nativeAd = nativeAd;
        }

        internal void Detach(NativeAd nativeAd)
        {
            if (_nativeAd == nativeAd)
            {
                _nativeAd = null;
            }
        }

        private void Update()
        {
            if (_nativeAd != null)
            {
                _nativeAd.ReportVisible();
            }
        }
    }
}
