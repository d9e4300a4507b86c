// Stand-in for the Mobvista SDK's MVUnity (AssemblyCSharpMVpass); no ad network is reached.
// Remembers whether the SDK was initialized (cleared on Engine.Resetting); the app wall preload only logs.
using UnityEngine;

namespace AssemblyCSharpMVpass
{
    public static class MVUnity
    {
        private static bool s_initialized;

        static MVUnity()
        {
            Engine.Resetting += OnEngineResetting;
        }

        private static void OnEngineResetting()
        {
            s_initialized = false;
        }

        internal static bool IsInitialized
        {
            get { return s_initialized; }
        }

        public static void InitMVSDKInUnity(string appId, string appKey, string extra)
        {
            s_initialized = true;
            Debug.Log("[Mobvista stand-in] SDK initialized for app " + appId);
        }

        public static void PreloadAppWallAdsInUnity(string unitId)
        {
            if (!s_initialized)
            {
                Debug.LogWarning("[Mobvista stand-in] app wall preload of " + unitId + " before the SDK was initialized");
                return;
            }
            Debug.Log("[Mobvista stand-in] preloads the app wall of unit " + unitId);
        }
    }
}
