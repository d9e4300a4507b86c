// Stand-in for the Mobvista SDK's MVTemplate (AssemblyCSharpMVpass); no ad network is reached.
namespace AssemblyCSharpMVpass
{
    public class MVTemplate
    {
        public MVAdTemplateType templateType;
        public int adsNum;
    }
}
