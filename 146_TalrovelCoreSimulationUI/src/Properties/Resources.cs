/*
 * Strongly typed access to the texts of the simulation views. Every property looks up its key
 * through one shared ResourceManager over this assembly's
 * Talrovel.Core.Simulation.UI.Properties.Resources, using the Culture property. This class caches
 * only the manager, so each read asks it again, and a change of Culture applies to the next read.
 */
namespace Talrovel.Core.Simulation.UI.Properties
{
    using System.Globalization;
    using System.Resources;

    /// <summary>
    /// The texts of the simulation views (Resources.resx).
    /// </summary>
    public class Resources
    {
        /// <summary>
        /// All members are static, so this one field is shared by every caller. It starts null and
        /// is filled by the ResourceManager getter on first use.
        /// </summary>
        private static ResourceManager _resourceManager;

        /// <summary>
        /// The base name must equal the namespace-qualified name of the embedded resources, or
        /// lookups throw MissingManifestResourceException when no neutral resources are found.
        /// typeof(Resources).Assembly ties the lookup to this assembly rather than to the caller's.
        /// </summary>
        public static ResourceManager ResourceManager =>
            _resourceManager ?? (_resourceManager = new ResourceManager("Talrovel.Core.Simulation.UI.Properties.Resources", typeof(Resources).Assembly));

        /// <summary>
        /// Culture is null by default, in which case GetString uses the thread's CurrentUICulture;
        /// a set culture overrides it for every text of this class. Lookups fall back from a
        /// specific culture to its neutral culture and then to the default resources, for example
        /// de-AT, then de, then the resx without a culture.
        /// </summary>
        public static CultureInfo Culture { get; set; }

        /// <summary>
        /// GetString returns null when the key exists in none of the resources, so a caller gets
        /// null rather than an exception for a missing entry.
        /// </summary>
        public static string Attention => ResourceManager.GetString("Attention", Culture);

        public static string DCSAttention => ResourceManager.GetString("DCSAttention", Culture);

        /// <summary>
        /// The key string, not the property name, decides the lookup. Renaming a property alone
        /// keeps its text, while changing the string needs a matching resx entry.
        /// </summary>
        public static string DCSNETView_Boiler => ResourceManager.GetString("DCSNETView_Boiler", Culture);

        public static string DCSNETView_Cooler => ResourceManager.GetString("DCSNETView_Cooler", Culture);

        public static string DCSNETView_Flowpathes => ResourceManager.GetString("DCSNETView_Flowpathes", Culture);

        public static string DCSNETView_Pressure => ResourceManager.GetString("DCSNETView_Pressure", Culture);

        public static string DCSNETView_Pumps => ResourceManager.GetString("DCSNETView_Pumps", Culture);

        public static string DCSNETView_Valves => ResourceManager.GetString("DCSNETView_Valves", Culture);

        public static string DCSNETView_Volume => ResourceManager.GetString("DCSNETView_Volume", Culture);

        public static string DCSResetItem => ResourceManager.GetString("DCSResetItem", Culture);

        public static string DashboardItemFactory_MaxDpThermVentil_max_dp_thermisches_Ventil_Button => ResourceManager.GetString("DashboardItemFactory_MaxDpThermVentil_max_dp_thermisches_Ventil_Button", Culture);

        /// <summary>
        /// Keys with umlauts or ß must be spelled with the same characters in the resx, because a
        /// transliterated spelling is a different key and yields null.
        /// </summary>
        public static string DashboardItemFactory_MaxFließgeschwindigkeit_max_Fließgeschwindigkeit_Button => ResourceManager.GetString("DashboardItemFactory_MaxFließgeschwindigkeit_max_Fließgeschwindigkeit_Button", Culture);

        public static string DashboardItemFactory_Pumpe => ResourceManager.GetString("DashboardItemFactory_Pumpe", Culture);

        public static string DashboardItemFactory_Regulierebenen => ResourceManager.GetString("DashboardItemFactory_Regulierebenen", Culture);

        public static string DashboardItemFactory_Wärmeeintrag => ResourceManager.GetString("DashboardItemFactory_Wärmeeintrag", Culture);

        public static string DashboardItemFactory_Wärmeverlust => ResourceManager.GetString("DashboardItemFactory_Wärmeverlust", Culture);

        public static string DashboardItemFactory_durchschnittlicher_spezifischer_Wärmeeintrag => ResourceManager.GetString("DashboardItemFactory_durchschnittlicher_spezifischer_Wärmeeintrag", Culture);

        public static string DashboardItemFactory_durchschnittlicher_spezifischer_Wärmeverlust => ResourceManager.GetString("DashboardItemFactory_durchschnittlicher_spezifischer_Wärmeverlust", Culture);

        /// <summary>
        /// The text is returned exactly as stored, and this class fills in no values.
        /// </summary>
        public static string DashboardItemFactory_gelb_größer_10_und_kleiner_13_W_pro_m => ResourceManager.GetString("DashboardItemFactory_gelb_größer_10_und_kleiner_13_W_pro_m", Culture);

        public static string DashboardItemFactory_gelb_größer_3 => ResourceManager.GetString("DashboardItemFactory_gelb_größer_3", Culture);

        public static string DashboardItemFactory_gelb_größer_Projekteinstellungen => ResourceManager.GetString("DashboardItemFactory_gelb_größer_Projekteinstellungen", Culture);

        public static string DashboardItemFactory_gelb_größer_gleich_max_aus_technischen_Daten => ResourceManager.GetString("DashboardItemFactory_gelb_größer_gleich_max_aus_technischen_Daten", Culture);

        public static string DashboardItemFactory_grau_es_gibt_nur_einen_abgeglichenen_Kreis_Button => ResourceManager.GetString("DashboardItemFactory_grau_es_gibt_nur_einen_abgeglichenen_Kreis_Button", Culture);

        public static string DashboardItemFactory_grün_1_3 => ResourceManager.GetString("DashboardItemFactory_grün_1_3", Culture);

        public static string DashboardItemFactory_grün_Betriebspunkt_von_der_Pumpe_abgedeckt => ResourceManager.GetString("DashboardItemFactory_grün_Betriebspunkt_von_der_Pumpe_abgedeckt", Culture);

        public static string DashboardItemFactory_grün_Eingangstemperatur_größer_gleich_55 => ResourceManager.GetString("DashboardItemFactory_grün_Eingangstemperatur_größer_gleich_55", Culture);

        public static string DashboardItemFactory_grün_Eingangstemperatur_größer_gleich_70 => ResourceManager.GetString("DashboardItemFactory_grün_Eingangstemperatur_größer_gleich_70", Culture);

        public static string DashboardItemFactory_grün_Eingangstemperatur_kleiner_gleich_25 => ResourceManager.GetString("DashboardItemFactory_grün_Eingangstemperatur_kleiner_gleich_25", Culture);

        public static string DashboardItemFactory_grün_alle_Kreise_sind_abgeglichen_Button => ResourceManager.GetString("DashboardItemFactory_grün_alle_Kreise_sind_abgeglichen_Button", Culture);

        public static string DashboardItemFactory_grün_kleiner_10_W_pro_m => ResourceManager.GetString("DashboardItemFactory_grün_kleiner_10_W_pro_m", Culture);

        public static string DashboardItemFactory_grün_kleiner_gleich_Projekteinstellungen => ResourceManager.GetString("DashboardItemFactory_grün_kleiner_gleich_Projekteinstellungen", Culture);

        public static string DashboardItemFactory_grün_max_Temperatur_kleiner_gleich_Eingangstemperatur => ResourceManager.GetString("DashboardItemFactory_grün_max_Temperatur_kleiner_gleich_Eingangstemperatur", Culture);

        public static string DashboardItemFactory_grün_max_aus_technischen_Daten_Button => ResourceManager.GetString("DashboardItemFactory_grün_max_aus_technischen_Daten_Button", Culture);

        public static string DashboardItemFactory_grün_min_Temperatur_größer_gleich_Eingangstemperatur => ResourceManager.GetString("DashboardItemFactory_grün_min_Temperatur_größer_gleich_Eingangstemperatur", Culture);

        public static string DashboardItemFactory_hydraulisch_abgeglichene_Kreise_Button => ResourceManager.GetString("DashboardItemFactory_hydraulisch_abgeglichene_Kreise_Button", Culture);

        public static string DashboardItemFactory_max_dp_statisches_Ventil_Button => ResourceManager.GetString("DashboardItemFactory_max_dp_statisches_Ventil_Button", Culture);

        public static string DashboardItemFactory_min_Temperatur => ResourceManager.GetString("DashboardItemFactory_min_Temperatur", Culture);

        public static string DashboardItemFactory_nichtVerfügbar => ResourceManager.GetString("DashboardItemFactory_nichtVerfügbar", Culture);

        public static string DashboardItemFactory_rot_Betriebspunkt_außerhalb_Pumpenkennlinie => ResourceManager.GetString("DashboardItemFactory_rot_Betriebspunkt_außerhalb_Pumpenkennlinie", Culture);

        public static string DashboardItemFactory_rot_Eingangstemperatur_größer_25 => ResourceManager.GetString("DashboardItemFactory_rot_Eingangstemperatur_größer_25", Culture);

        public static string DashboardItemFactory_rot_Eingangstemperatur_kleiner_gleich_25 => ResourceManager.GetString("DashboardItemFactory_rot_Eingangstemperatur_kleiner_gleich_25", Culture);

        public static string DashboardItemFactory_rot_es_gibt_nicht_abgeglichene_Kreise_Button => ResourceManager.GetString("DashboardItemFactory_rot_es_gibt_nicht_abgeglichene_Kreise_Button", Culture);

        public static string DashboardItemFactory_rot_gleich_0 => ResourceManager.GetString("DashboardItemFactory_rot_gleich_0", Culture);

        public static string DashboardItemFactory_rot_größer_gleich_13_W_pro_m => ResourceManager.GetString("DashboardItemFactory_rot_größer_gleich_13_W_pro_m", Culture);

        public static string DashboardItemFactory_rot_max_Temperatur_größer_Eingangstemperatur => ResourceManager.GetString("DashboardItemFactory_rot_max_Temperatur_größer_Eingangstemperatur", Culture);

        public static string DashboardItemFactory_rot_min_Temperatur_kleiner_Eingangstemperatur => ResourceManager.GetString("DashboardItemFactory_rot_min_Temperatur_kleiner_Eingangstemperatur", Culture);

        public static string Dashboard_MaxTempButton => ResourceManager.GetString("Dashboard_MaxTempButton", Culture);

        public static string DlgValve_StaticValve_Setting => ResourceManager.GetString("DlgValve_StaticValve_Setting", Culture);

        public static string DlgValve_ThermValve_Setting => ResourceManager.GetString("DlgValve_ThermValve_Setting", Culture);

        public static string FlushingObjectBox_Flowpathes => ResourceManager.GetString("FlushingObjectBox_Flowpathes", Culture);

        public static string FlushingObjectBox_Time => ResourceManager.GetString("FlushingObjectBox_Time", Culture);

        public static string FlushingObjectBox_Volume => ResourceManager.GetString("FlushingObjectBox_Volume", Culture);

        public static string FlushingObjectBox_VolumetricFlow => ResourceManager.GetString("FlushingObjectBox_VolumetricFlow", Culture);

        public static string ForceFlowView_ConsumerValves => ResourceManager.GetString("ForceFlowView_ConsumerValves", Culture);

        public static string ForceFlowView_Flowpath => ResourceManager.GetString("ForceFlowView_Flowpath", Culture);

        public static string ForceFlowView_FlowpathData => ResourceManager.GetString("ForceFlowView_FlowpathData", Culture);

        public static string ForceFlowView_Flowpathes => ResourceManager.GetString("ForceFlowView_Flowpathes", Culture);

        public static string ForceFlowView_Splitter => ResourceManager.GetString("ForceFlowView_Splitter", Culture);

        public static string ForceFlowView_Valve => ResourceManager.GetString("ForceFlowView_Valve", Culture);

        public static string ForceFlowView_Valves => ResourceManager.GetString("ForceFlowView_Valves", Culture);

        public static string ForceFlowView_Volume => ResourceManager.GetString("ForceFlowView_Volume", Culture);

        public static string Message_ResetProject => ResourceManager.GetString("Message_ResetProject", Culture);

        /// <summary>
        /// Every access repeats GetString, but the manager keeps loaded resource sets per culture,
        /// so repeated reads such as column headers cost a table lookup, not a new load.
        /// </summary>
        public static string SectionGrid_InsulationWidth => ResourceManager.GetString("SectionGrid_InsulationWidth", Culture);

        public static string SectionGrid_LambdaInsulation => ResourceManager.GetString("SectionGrid_LambdaInsulation", Culture);

        public static string SectionGrid_LambdaPipe => ResourceManager.GetString("SectionGrid_LambdaPipe", Culture);

        public static string SectionGrid_Length => ResourceManager.GetString("SectionGrid_Length", Culture);

        public static string SectionGrid_TSNo => ResourceManager.GetString("SectionGrid_TSNo", Culture);

        public static string SectionGrid_pTValve => ResourceManager.GetString("SectionGrid_pTValve", Culture);

        public static string SectionGrid_pTotal => ResourceManager.GetString("SectionGrid_pTotal", Culture);

        public static string SectionGrid_pValve => ResourceManager.GetString("SectionGrid_pValve", Culture);

        /// <summary>
        /// A new resx entry is reachable only through a property added here in the same form, or by
        /// calling ResourceManager.GetString with its key directly.
        /// </summary>
        public static string TooltipHeader_MeldungenVonFließweg => ResourceManager.GetString("TooltipHeader_MeldungenVonFließweg", Culture);
    }
}
