// Stand-in for the Mobvista SDK's MVAdCategory (AssemblyCSharpMVpass); no ad network is reached.
namespace AssemblyCSharpMVpass
{
    public enum MVAdCategory
    {
        MV_AD_CATEGORY_ALL
    }
}
