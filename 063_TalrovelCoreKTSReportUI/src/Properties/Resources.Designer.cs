// The resources of the KTS report UI, written from the one string its print service reads (the first commit has no
// Resources.resx here).
namespace Talrovel.Core.KTS.Report.UI.Properties
{
    internal class Resources
    {
        private static global::System.Resources.ResourceManager resourceMan;

        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                {
                    resourceMan = new global::System.Resources.ResourceManager("Talrovel.Core.KTS.Report.UI.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        internal static global::System.Globalization.CultureInfo Culture { get; set; }

        internal static string KtsPrintService_Progress_KTS_Ergebnisausgabe_vorbereiten => ResourceManager.GetString("KtsPrintService_Progress_KTS_Ergebnisausgabe_vorbereiten", Culture);
    }
}
