/*
 * Gives typed access to the localised texts of the curve views, each property looking up its key
 * through one shared ResourceManager created on first use. Every getter reads with the current
 * Culture, which while null lets the ResourceManager use the thread's UI culture. A key missing
 * from the table gives null rather than an exception.
 */
using System.Globalization;
using System.Resources;

namespace Talrovel.Core.Produktdaten.Ui.Properties
{
    /// <summary>
    /// Zugriff auf die Texte in Resources.resx.
    /// </summary>
    internal static class Resources
    {
        /// <summary>
        /// Stays null until ResourceManager is first read, which then stores the new instance here
        /// for all later properties.
        /// </summary>
        private static ResourceManager _resourceManager;

        /// <summary>
        /// The base name must match the namespace and file name of the embedded resx, otherwise
        /// lookups fail with MissingManifestResourceException.
        /// </summary>
        internal static ResourceManager ResourceManager =>
            _resourceManager ?? (_resourceManager = new ResourceManager("Talrovel.Core.Produktdaten.Ui.Properties.Resources", typeof(Resources).Assembly));

        /// <summary>
        /// Not set in this class; every getter passes it on, so a value set once applies to all
        /// texts read afterwards, while texts already read keep their language.
        /// </summary>
        internal static CultureInfo Culture { get; set; }

        /// <summary>
        /// Each text getter runs a fresh lookup on every access, so nothing is cached per text and
        /// a Culture change applies to the next read.
        /// </summary>
        internal static string ArmaturenKennlinie_Druck_bei_Vr_Wert => ResourceManager.GetString("ArmaturenKennlinie_Druck_bei_Vr_Wert", Culture);

        internal static string ArmaturenKennlinie_EntnahmedurchflussTitel => ResourceManager.GetString("ArmaturenKennlinie_EntnahmedurchflussTitel", Culture);

        internal static string ArmaturenKennlinie_Fließdruck => ResourceManager.GetString("ArmaturenKennlinie_Fließdruck", Culture);

        internal static string ArmaturenKennlinie_Ruhedruck => ResourceManager.GetString("ArmaturenKennlinie_Ruhedruck", Culture);

        internal static string ArmaturenKennlinie_YAchse_Druck_in => ResourceManager.GetString("ArmaturenKennlinie_YAchse_Druck_in", Culture);

        internal static string Kennlinie_Apparatedruckverlust => ResourceManager.GetString("Kennlinie_Apparatedruckverlust", Culture);

        internal static string Kennlinie_Dachablauf_Abflussvermögen => ResourceManager.GetString("Kennlinie_Dachablauf_Abflussvermögen", Culture);

        internal static string Kennlinie_Dachablauf_Abflussvermögen_in => ResourceManager.GetString("Kennlinie_Dachablauf_Abflussvermögen_in", Culture);

        internal static string Kennlinie_Dachablauf_Stauhöhe => ResourceManager.GetString("Kennlinie_Dachablauf_Stauhöhe", Culture);

        internal static string Kennlinie_Dachablauf_Stauhöhe_in => ResourceManager.GetString("Kennlinie_Dachablauf_Stauhöhe_in", Culture);

        internal static string Kennlinie_Einstellwert => ResourceManager.GetString("Kennlinie_Einstellwert", Culture);

        internal static string Kennlinie_Header_DN => ResourceManager.GetString("Kennlinie_Header_DN", Culture);

        /// <summary>
        /// The keys in this group share the Kennlinie_MAG prefix; a key renamed in the resx without
        /// renaming its getter makes that getter return null.
        /// </summary>
        internal static string Kennlinie_MAG_Absicherung => ResourceManager.GetString("Kennlinie_MAG_Absicherung", Culture);

        internal static string Kennlinie_MAG_Enddruck => ResourceManager.GetString("Kennlinie_MAG_Enddruck", Culture);

        internal static string Kennlinie_MAG_Maximaler_Fülldruck => ResourceManager.GetString("Kennlinie_MAG_Maximaler_Fülldruck", Culture);

        internal static string Kennlinie_MAG_Mindestbetriebsdruck => ResourceManager.GetString("Kennlinie_MAG_Mindestbetriebsdruck", Culture);

        internal static string Kennlinie_MAG_Minimaler_Fülldruck => ResourceManager.GetString("Kennlinie_MAG_Minimaler_Fülldruck", Culture);

        internal static string Kennlinie_MAG_Ruhedruckbereich => ResourceManager.GetString("Kennlinie_MAG_Ruhedruckbereich", Culture);

        internal static string Kennlinie_MAG_Schließdruckdifferenz => ResourceManager.GetString("Kennlinie_MAG_Schließdruckdifferenz", Culture);

        internal static string Kennlinie_MAG_Statischer_Druck => ResourceManager.GetString("Kennlinie_MAG_Statischer_Druck", Culture);

        internal static string Kennlinie_MAG_Wasservorlage => ResourceManager.GetString("Kennlinie_MAG_Wasservorlage", Culture);

        internal static string Kennlinie_Sicherheitsventilansprechdruck => ResourceManager.GetString("Kennlinie_Sicherheitsventilansprechdruck", Culture);

        internal static string Kennlinie_Statisches_Regulierventil => ResourceManager.GetString("Kennlinie_Statisches_Regulierventil", Culture);

        internal static string Kennlinie_Temperatur => ResourceManager.GetString("Kennlinie_Temperatur", Culture);

        internal static string Kennlinie_Thermisches_Regulierventil => ResourceManager.GetString("Kennlinie_Thermisches_Regulierventil", Culture);

        internal static string Kennlinie_Volumenstrom => ResourceManager.GetString("Kennlinie_Volumenstrom", Culture);

        internal static string Kennlinie_kV_Wert => ResourceManager.GetString("Kennlinie_kV_Wert", Culture);

        /// <summary>
        /// Keys keep the umlauts and ß of the resx names, so a renamed entry must use the same
        /// characters for the lookup to match.
        /// </summary>
        internal static string Kennlinie_nicht_verfügbar_weil_kein_Repräsentant => ResourceManager.GetString("Kennlinie_nicht_verfügbar_weil_kein_Repräsentant", Culture);
    }
}
