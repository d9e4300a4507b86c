// Stand-in for the Mobvista SDK's MVNativeAdsUnity and MVAdCategory (AssemblyCSharpMVpass); no ad network is reached.
using UnityEngine;

namespace AssemblyCSharpMVpass
{
    public enum MVAdCategory
    {
        MV_AD_CATEGORY_ALL
    }

    public class MVNativeAdsUnity
    {
        // Test switch: every load answers "onAdLoadError"; cleared on Engine.Resetting.
        public static bool NoFill;

        private string _unitId;

        static MVNativeAdsUnity()
        {
            Engine.Resetting += OnEngineResetting;
        }

        private static void OnEngineResetting()
        {
            NoFill = false;
        }

        /// <summary>
        /// Only unitId is kept; fbPlacementId, adsNum, autoCacheImage, category and templates
        /// change nothing here, and a load yields one placeholder ad whatever adsNum is.
        /// </summary>
        public void InitNativeAdsInUnity(string unitId, string fbPlacementId, int adsNum, bool autoCacheImage,
            MVAdCategory category, MVTemplate[] templates)
        {
            _unitId = unitId;
        }

        // Answers as the SDK does, by SendMessage to the object named "nativeBridge": one placeholder ad, or an error.
        public void LoadNativeAdsInUnity()
        {
            var bridge = GameObject.Find("nativeBridge");
            if (bridge == null)
            {
                Debug.LogWarning("[Mobvista stand-in] no active nativeBridge object; the answer is lost");
                return;
            }
            if (NoFill)
            {
                Debug.Log("[Mobvista stand-in] no fill for unit " + _unitId);
                bridge.SendMessage("onAdLoadError", "no fill");
                return;
            }
            var campaign = new MVCampaign();
            var ad = "Ad " + _unitId;
            campaign.appName = ad;
            campaign.appDesc = ad + " description";
            campaign.adCall = ad + " action";
            campaign.iconUrl = "https://example.invalid/mobvista/" + _unitId + "/icon.png";
            campaign.imageUrl = "https://example.invalid/mobvista/" + _unitId + "/image.png";
            var wrapper = new MVCampaignArrayWrapper();
            wrapper.objects = new MVCampaign[] { campaign };
            Debug.Log("[Mobvista stand-in] loaded a blank native ad for unit " + _unitId);
            bridge.SendMessage("callback_android_data", JsonUtility.ToJson(wrapper));
        }

        public void RegisterViewForAndroid(int x, int y, int width, int height, int index)
        {
            Debug.Log("[Mobvista stand-in] native ad " + index + " of unit " + _unitId + " shown");
        }

        public void UnRegisterViewForAndroid(int index)
        {
        }
    }
}
