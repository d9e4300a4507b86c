// Stand-in for the Mobvista SDK's MVAppWallUnity (AssemblyCSharpMVpass); no ad network is reached.
using UnityEngine;

namespace AssemblyCSharpMVpass
{
    public class MVAppWallUnity
    {
        public void InitAppWallAdsInUnity(string unitId)
        {
        }

        public void ShowAppWallInUnity(string unitId)
        {
            Debug.Log("[Mobvista stand-in] shows the app wall of unit " + unitId + "; the user closes it");
        }
    }
}
