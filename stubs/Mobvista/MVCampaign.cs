// Stand-in for the Mobvista SDK's MVCampaign (AssemblyCSharpMVpass), the JSON of one native ad.
using System;

namespace AssemblyCSharpMVpass
{
    [Serializable]
    public class MVCampaign
    {
        public int index;
        public string appName;
        public string appDesc;
        public string adCall;
        public string iconUrl;
        public string imageUrl;
    }
}
