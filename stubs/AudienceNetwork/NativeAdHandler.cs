// Stand-in for the Facebook Audience Network SDK's NativeAdHandler (AudienceNetwork): reports its ad as seen.
using UnityEngine;

namespace AudienceNetwork
{
    public class NativeAdHandler : MonoBehaviour
    {
        internal NativeAd nativeAd;

        private void Update()
        {
            if (nativeAd != null)
            {
                nativeAd.ReportVisible();
            }
        }
    }
}
