/*
 * Strongly typed access to the localized strings of the Resources resource file: each property
 * looks up its own key through one lazily created ResourceManager and the optional Culture;
 * ResourceUtils offers the same lookup for a key given at run time, with a culture per call.
 */
using System.Globalization;
using System.Resources;

namespace Talrovel.Common.Partslist.Properties
{
    /// <summary>
    /// Zugriff auf die Texte in Resources.resx.
    /// </summary>
    internal static class Resources
    {
        /// <summary>
        /// Stays null until ResourceManager is first read.
        /// </summary>
        private static ResourceManager _resourceManager;

        /// <summary>
        /// The base name must match the namespace and file name of the embedded resource; if it
        /// does not, lookups throw MissingManifestResourceException.
        /// </summary>
        internal static ResourceManager ResourceManager =>
            _resourceManager ?? (_resourceManager = new ResourceManager("Talrovel.Common.Partslist.Properties.Resources", typeof(Resources).Assembly));

        /// <summary>
        /// While null, GetString uses the current UI culture of the thread; setting it switches
        /// every property below.
        /// </summary>
        internal static CultureInfo Culture { get; set; }

        /// <summary>
        /// Each property reads its key on every access, so a change of Culture takes effect at
        /// once; a missing key yields null.
        /// </summary>
        internal static string ZubehörErmittlungsService_Ermittle_Zubehör => ResourceManager.GetString("ZubehörErmittlungsService_Ermittle_Zubehör", Culture);

        internal static string StückeSplitService_Ermittle_Stückelung => ResourceManager.GetString("StückeSplitService_Ermittle_Stückelung", Culture);

        internal static string GaebExport_Progress_Export => ResourceManager.GetString("GaebExport_Progress_Export", Culture);

        internal static string GaebExport_Progress_Exportiere_CSV => ResourceManager.GetString("GaebExport_Progress_Exportiere_CSV", Culture);

        internal static string GaebExport_Progress_Exportiere_UGS => ResourceManager.GetString("GaebExport_Progress_Exportiere_UGS", Culture);

        internal static string GaebFilter_GAEB_XML_ohne_Preis => ResourceManager.GetString("GaebFilter_GAEB_XML_ohne_Preis", Culture);

        internal static string GaebFilter_GAEB_XML_mit_Preis => ResourceManager.GetString("GaebFilter_GAEB_XML_mit_Preis", Culture);

        internal static string GliederungsRepositoryGruppierungsProvider_Gruppiert_Stückliste_Gliederungs_Repository => ResourceManager.GetString("GliederungsRepositoryGruppierungsProvider_Gruppiert_Stückliste_Gliederungs_Repository", Culture);

        internal static string GliederungsRepositoryGruppierungsProvider_Sonstige => ResourceManager.GetString("GliederungsRepositoryGruppierungsProvider_Sonstige", Culture);

        internal static string HerstellerGruppierungsProvider_Beschreibung => ResourceManager.GetString("HerstellerGruppierungsProvider_Beschreibung", Culture);

        internal static string HerstellerGruppierungsProvider_Hersteller => ResourceManager.GetString("HerstellerGruppierungsProvider_Hersteller", Culture);

        internal static string RabattgruppenGruppierungsProvider_Beschreibung => ResourceManager.GetString("RabattgruppenGruppierungsProvider_Beschreibung", Culture);

        internal static string RabattgruppenGruppierungsProvider_Rabattgruppe => ResourceManager.GetString("RabattgruppenGruppierungsProvider_Rabattgruppe", Culture);

        internal static string RabattgruppenGruppierungsProvider_Ohne_Rabattgruppe => ResourceManager.GetString("RabattgruppenGruppierungsProvider_Ohne_Rabattgruppe", Culture);
    }

    internal static class ResourceUtils
    {
        /// <summary>
        /// A null cultureInfo falls back to Resources.Culture; if that is null as well, the current
        /// UI culture is used.
        /// </summary>
        internal static string LoadString(string name, CultureInfo cultureInfo) => Resources.ResourceManager.GetString(name, cultureInfo ?? Resources.Culture);
    }
}
