// Stand-in for the Mobvista SDK's MVCampaignArrayWrapper (AssemblyCSharpMVpass), the JSON {"objects":[...]}; no ad network is reached.
using System;

namespace AssemblyCSharpMVpass
{
    [Serializable]
    public class MVCampaignArrayWrapper
    {
        public MVCampaign[] objects;
    }
}
