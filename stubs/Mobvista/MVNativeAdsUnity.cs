// Stand-in for the Mobvista SDK's MVNativeAdsUnity (AssemblyCSharpMVpass); no ad network is reached.
// LoadNativeAdsInUnity answers at once the way the real SDK does, by GameObject.Find("nativeBridge").SendMessage:
// "callback_android_data" with {"objects":[MVCampaign...]} (placeholder text and URLs made from the unit id), or
// "onAdLoadError" with a message. Test switch: MVNativeAdsUnity.NoFill (static, default false): while it is set,
// every load answers "onAdLoadError". NoFill is cleared on Engine.Resetting.
using System.Collections.Generic;
using UnityEngine;

namespace AssemblyCSharpMVpass
{
    public class MVNativeAdsUnity
    {
        public static bool NoFill;

        private const string BridgeName = "nativeBridge";

        private string _unitId;
        private int _adsNum;
        private bool _initialized;
        private List<int> _registered = new List<int>();

        static MVNativeAdsUnity()
        {
            Engine.Resetting += OnEngineResetting;
        }

        private static void OnEngineResetting()
        {
            NoFill = false;
        }

        public void InitNativeAdsInUnity(string unitId, string fbPlacementId, int adsNum, bool autoCacheImage,
            MVAdCategory category, MVTemplate[] templates)
        {
            _unitId = unitId;
            _adsNum = adsNum;
            _initialized = true;
            Debug.Log("[Mobvista stand-in] native ads set up for unit " + unitId + " (" + adsNum + " ad(s))");
        }

        public void LoadNativeAdsInUnity()
        {
            var bridge = GameObject.Find(BridgeName);
            if (bridge == null)
            {
                Debug.LogWarning("[Mobvista stand-in] no active object named " + BridgeName + "; the answer is lost");
                return;
            }
            if (!MVUnity.IsInitialized)
            {
                bridge.SendMessage("onAdLoadError", "SDK not initialized");
                return;
            }
            if (!_initialized)
            {
                bridge.SendMessage("onAdLoadError", "native ads not initialized");
                return;
            }
            if (NoFill)
            {
                Debug.Log("[Mobvista stand-in] no fill for unit " + _unitId);
                bridge.SendMessage("onAdLoadError", "no fill");
                return;
            }
            int count = _adsNum > 0 ? _adsNum : 1;
            var wrapper = new MVCampaignArrayWrapper();
            wrapper.objects = new MVCampaign[count];
            for (int i = 0; i < count; i++)
            {
                var campaign = new MVCampaign();
                var ad = "Ad " + _unitId + (count > 1 ? " #" + i : "");
                campaign.index = i;
                campaign.appName = ad;
                campaign.appDesc = ad + " description";
                campaign.adCall = ad + " action";
                campaign.iconUrl = "https://example.invalid/mobvista/" + _unitId + "/" + i + "/icon.png";
                campaign.imageUrl = "https://example.invalid/mobvista/" + _unitId + "/" + i + "/image.png";
                wrapper.objects[i] = campaign;
            }
            Debug.Log("[Mobvista stand-in] loaded " + count + " blank native ad(s) for unit " + _unitId);
            bridge.SendMessage("callback_android_data", JsonUtility.ToJson(wrapper));
        }

        public void RegisterViewForAndroid(int x, int y, int width, int height, int index)
        {
            if (!_registered.Contains(index))
            {
                _registered.Add(index);
            }
            Debug.Log(string.Format("[Mobvista stand-in] native ad {0} of unit {1} registered on view ({2},{3},{4}x{5})",
                index, _unitId, x, y, width, height));
        }

        public void UnRegisterViewForAndroid(int index)
        {
            if (_registered.Remove(index))
            {
                Debug.Log("[Mobvista stand-in] native ad " + index + " of unit " + _unitId + " unregistered");
            }
        }
    }
}
