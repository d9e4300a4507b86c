// Stand-in for the Mobvista SDK's MVUnity (AssemblyCSharpMVpass); no ad network is reached.
using UnityEngine;

namespace AssemblyCSharpMVpass
{
    public static class MVUnity
    {
        public static void InitMVSDKInUnity(string appId, string appKey, string extra)
        {
            Debug.Log("[Mobvista stand-in] SDK initialized for app " + appId);
        }

        public static void PreloadAppWallAdsInUnity(string unitId)
        {
            Debug.Log("[Mobvista stand-in] preloads the app wall of unit " + unitId);
        }
    }
}
