// Stand-in for the Mobvista SDK's MVCampaignTrack (AssemblyCSharpMVpass), the JSON of a redirection message; no ad network is reached.
using System;

namespace AssemblyCSharpMVpass
{
    [Serializable]
    public class MVCampaignTrack
    {
        public string url;
    }
}
