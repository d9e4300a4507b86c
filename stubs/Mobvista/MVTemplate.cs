// Stand-in for the Mobvista SDK's MVTemplate and MVAdTemplateType (AssemblyCSharpMVpass).
namespace AssemblyCSharpMVpass
{
    public enum MVAdTemplateType
    {
        TYPE_BIG_IMAGE
    }

    public class MVTemplate
    {
        public MVAdTemplateType templateType;
        public int adsNum;
    }
}
