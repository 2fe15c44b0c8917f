/*
 * Access to the texts of Properties/Resources.resx.
 */
using System.Globalization;
using System.Resources;

namespace CalHydra.Properties
{
    /// <summary>
    /// Each property looks up its text by key on every read and caches nothing, so a change of
    /// Culture takes effect on the next read.
    /// </summary>
    internal static class Resources
    {
        /// <summary>
        /// Stays null until ResourceManager is first read, which creates it.
        /// </summary>
        private static ResourceManager _resourceManager;

        /// <summary>
        /// The ?? assignment builds the manager on first use for the embedded resource
        /// "CalHydra.Properties.Resources" of this assembly, and every later read reuses it.
        /// </summary>
        internal static ResourceManager ResourceManager => _resourceManager ?? (_resourceManager = new ResourceManager("CalHydra.Properties.Resources", typeof(Resources).Assembly));

        /// <summary>
        /// While this is null, ResourceManager.GetString looks the text up for the current UI
        /// culture. Set to a culture, it makes every property below read that culture's texts.
        /// </summary>
        internal static CultureInfo Culture { get; set; }

        /// <summary>
        /// ResourceManager.GetString returns null when the resx has no entry with this key, so a
        /// misspelt key gives a null text and not an exception.
        /// </summary>
        internal static string CalHydraRpcService_CALHYDRA_not_started => ResourceManager.GetString("CalHydraRpcService_CALHYDRA_not_started", Culture);

        internal static string CalHydraRpcService_Cannot_determine_main_window => ResourceManager.GetString("CalHydraRpcService_Cannot_determine_main_window", Culture);

        internal static string CalHydraRpcService_no_running_instance_available => ResourceManager.GetString("CalHydraRpcService_no_running_instance_available", Culture);

        internal static string CalHydra_DefaultPlaneInfo_All => ResourceManager.GetString("CalHydra_DefaultPlaneInfo_All", Culture);

        internal static string MainVM_Berechnung => ResourceManager.GetString("MainVM_Berechnung", Culture);

        internal static string MainVM_CalHydra_Ergebnis => ResourceManager.GetString("MainVM_CalHydra_Ergebnis", Culture);

        internal static string MainVM_CalHydra_Netzwerk => ResourceManager.GetString("MainVM_CalHydra_Netzwerk", Culture);

        internal static string MainVM_Raumbuch_Datei => ResourceManager.GetString("MainVM_Raumbuch_Datei", Culture);

        internal static string MainVM_Raumbuch_Datei_Auswählen => ResourceManager.GetString("MainVM_Raumbuch_Datei_Auswählen", Culture);

        internal static string MainVM_Talrovel_Berechnung => ResourceManager.GetString("MainVM_Talrovel_Berechnung", Culture);

        internal static string MainVM_Unbenannt => ResourceManager.GetString("MainVM_Unbenannt", Culture);

        internal static string MainViewVM_Zeichnung => ResourceManager.GetString("MainViewVM_Zeichnung", Culture);

        internal static string MainWindow_SaveQuery => ResourceManager.GetString("MainWindow_SaveQuery", Culture);

        internal static string Startup_Die_Lizenzbedingungen_wurden_nicht_akzeptiert => ResourceManager.GetString("Startup_Die_Lizenzbedingungen_wurden_nicht_akzeptiert", Culture);

        internal static string Startup_Keine_gueltige_Lizenz => ResourceManager.GetString("Startup_Keine_gueltige_Lizenz", Culture);
    }
}
