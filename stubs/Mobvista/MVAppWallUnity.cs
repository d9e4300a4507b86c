// Stand-in for the Mobvista SDK's MVAppWallUnity (AssemblyCSharpMVpass); no ad network is reached.
// Showing the app wall only logs that it would open (the user comes back at once).
using UnityEngine;

namespace AssemblyCSharpMVpass
{
    public class MVAppWallUnity
    {
        private string _unitId;

        public void InitAppWallAdsInUnity(string unitId)
        {
            _unitId = unitId;
            Debug.Log("[Mobvista stand-in] app wall set up for unit " + unitId);
        }

        public void ShowAppWallInUnity(string unitId)
        {
            if (_unitId != unitId)
            {
                Debug.LogWarning("[Mobvista stand-in] app wall of unit " + unitId + " was not set up");
                return;
            }
            Debug.Log("[Mobvista stand-in] shows the app wall of unit " + unitId + " (blank); the user closes it");
        }
    }
}
