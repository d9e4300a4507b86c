// Stand-in for the Mobvista SDK's MVCampaignArrayWrapper (AssemblyCSharpMVpass), the JSON {"objects":[...]}.
using System;

namespace AssemblyCSharpMVpass
{
    [Serializable]
    public class MVCampaignArrayWrapper
    {
        public MVCampaign[] objects;
    }
}
