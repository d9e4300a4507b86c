// Stand-in for the Mobvista SDK's MVAdTemplateType (AssemblyCSharpMVpass); no ad network is reached.
namespace AssemblyCSharpMVpass
{
    public enum MVAdTemplateType
    {
        TYPE_BIG_IMAGE
    }
}
