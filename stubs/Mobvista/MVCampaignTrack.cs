// Stand-in for the Mobvista SDK's MVCampaignTrack (AssemblyCSharpMVpass), the JSON of a redirection.
using System;

namespace AssemblyCSharpMVpass
{
    [Serializable]
    public class MVCampaignTrack
    {
        public string url;
    }
}
