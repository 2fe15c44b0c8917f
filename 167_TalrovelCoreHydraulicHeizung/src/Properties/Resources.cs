/*
 * Gives each text of this assembly's Resources resource as a static string property named like its
 * key. Every read looks the text up again through one ResourceManager, in the culture held by
 * Culture. The base name is the one HeizungResourceLoader also reads, so both see the same texts.
 */
using System.Globalization;
using System.Resources;

namespace Talrovel.Core.Hydraulic.Heizung.Properties
{
    /// <summary>
    /// The texts of Resources.resx (progress steps of the heating model detection and design, names and groups of the network analysis rules), by
    /// key.
    /// </summary>
    internal static class Resources
    {
        /// <summary>
        /// Built once, when the class is first used. It reads the manifest resource named after
        /// this base name from this assembly, and satellite assemblies supply the other cultures.
        /// </summary>
        internal static ResourceManager ResourceManager { get; } =
            new ResourceManager("Talrovel.Core.Hydraulic.Heizung.Properties.Resources", typeof(Resources).Assembly);

        /// <summary>
        /// While this is null, GetString uses the thread's current UI culture. A value set here
        /// applies to every property at its next read, because none of them caches its text.
        /// </summary>
        internal static CultureInfo Culture { get; set; }

        /// <summary>
        /// Each getter passes its key as a literal string, so renaming a property keeps the old
        /// key. A key that is absent from the resource gives null, not an exception.
        /// </summary>
        internal static string HeizungsDimensionierungsVorbereitungsService_Auslegung_vorbereiten => ResourceManager.GetString("HeizungsDimensionierungsVorbereitungsService_Auslegung_vorbereiten", Culture);

        /// <summary>
        /// These progress texts are ordered by key name, not by the order in which the detection
        /// steps run.
        /// </summary>
        internal static string HeizungsModellErmittlungsService_Fließwege_ermitteln => ResourceManager.GetString("HeizungsModellErmittlungsService_Fließwege_ermitteln", Culture);

        internal static string HeizungsModellErmittlungsService_Splitted_Teilstrecken_Merkmale_übernehmen => ResourceManager.GetString("HeizungsModellErmittlungsService_Splitted_Teilstrecken_Merkmale_übernehmen", Culture);

        internal static string HeizungsModellErmittlungsService_Teilstrecken_Merkmale_übernehmen => ResourceManager.GetString("HeizungsModellErmittlungsService_Teilstrecken_Merkmale_übernehmen", Culture);

        internal static string HeizungsModellErmittlungsService_Teilstrecken_ermitteln => ResourceManager.GetString("HeizungsModellErmittlungsService_Teilstrecken_ermitteln", Culture);

        internal static string HeizungsModellErmittlungsService_Teilstreckensplit => ResourceManager.GetString("HeizungsModellErmittlungsService_Teilstreckensplit", Culture);

        internal static string HeizungsModellErmittlungsService_Teilstreckentypen_und_Abschnitte_erkennen => ResourceManager.GetString("HeizungsModellErmittlungsService_Teilstreckentypen_und_Abschnitte_erkennen", Culture);

        internal static string HeizungsModellErmittlungsService_Teilstreckenwinkel_berechnen => ResourceManager.GetString("HeizungsModellErmittlungsService_Teilstreckenwinkel_berechnen", Culture);

        internal static string HeizungsModellErmittlungsService_Ungültige_Ringe_erkennen => ResourceManager.GetString("HeizungsModellErmittlungsService_Ungültige_Ringe_erkennen", Culture);

        internal static string HeizungsModellErmittlungsService_Zirkulationsanlagen_ermitteln => ResourceManager.GetString("HeizungsModellErmittlungsService_Zirkulationsanlagen_ermitteln", Culture);
    
        /// <summary>
        /// From here on the texts belong to the network analysis rules, mostly a Name and a
        /// Name_ToolTip per rule, plus the messages some rules report.
        /// </summary>
        internal static string HeizungsNetzabschnittAnalyseRegel_Name => ResourceManager.GetString("HeizungsNetzabschnittAnalyseRegel_Name", Culture);

        internal static string HeizungsNetzabschnittAnalyseRegel_Name_ToolTip => ResourceManager.GetString("HeizungsNetzabschnittAnalyseRegel_Name_ToolTip", Culture);

        internal static string HeizungsNetzabschnittAnalyseRegel_Nicht_Unterstützter_Netzabschnitt => ResourceManager.GetString("HeizungsNetzabschnittAnalyseRegel_Nicht_Unterstützter_Netzabschnitt", Culture);

        /// <summary>
        /// This rule's keys use Hydraulische_Abschnitte where the other rules use Name, so its
        /// tooltip key ends in Hydraulische_Abschnitte_ToolTip.
        /// </summary>
        internal static string HydraulikAbschnittAnalyseRegel_Hydraulische_Abschnitte => ResourceManager.GetString("HydraulikAbschnittAnalyseRegel_Hydraulische_Abschnitte", Culture);

        internal static string HydraulikAbschnittAnalyseRegel_Hydraulische_Abschnitte_ToolTip => ResourceManager.GetString("HydraulikAbschnittAnalyseRegel_Hydraulische_Abschnitte_ToolTip", Culture);

        internal static string HydraulischesNetzAnalyseRegel_Name => ResourceManager.GetString("HydraulischesNetzAnalyseRegel_Name", Culture);

        internal static string HydraulischesNetzAnalyseRegel_Name_ToolTip => ResourceManager.GetString("HydraulischesNetzAnalyseRegel_Name_ToolTip", Culture);

        internal static string MengenKonstantVariabelAnalyseRegel_Name => ResourceManager.GetString("MengenKonstantVariabelAnalyseRegel_Name", Culture);

        internal static string MengenKonstantVariabelAnalyseRegel_Name_ToolTip => ResourceManager.GetString("MengenKonstantVariabelAnalyseRegel_Name_ToolTip", Culture);

        internal static string MengenKonstantVariabelAnalyseRegel_Unbekannter_KreisstromTyp => ResourceManager.GetString("MengenKonstantVariabelAnalyseRegel_Unbekannter_KreisstromTyp", Culture);

        internal static string MischerSchaltungsAnalyseRegel_Interner_Fehler_Unbekannte_Schaltungsart => ResourceManager.GetString("MischerSchaltungsAnalyseRegel_Interner_Fehler_Unbekannte_Schaltungsart", Culture);

        internal static string MischerSchaltungsAnalyseRegel_Name => ResourceManager.GetString("MischerSchaltungsAnalyseRegel_Name", Culture);

        internal static string MischerSchaltungsAnalyseRegel_Name_ToolTip => ResourceManager.GetString("MischerSchaltungsAnalyseRegel_Name_ToolTip", Culture);

        internal static string MitHeizlastVerknüpfteHeizflächenAnalyseRegel_Name => ResourceManager.GetString("MitHeizlastVerknüpfteHeizflächenAnalyseRegel_Name", Culture);

        internal static string MitHeizlastVerknüpfteHeizflächenAnalyseRegel_Name_ToolTip => ResourceManager.GetString("MitHeizlastVerknüpfteHeizflächenAnalyseRegel_Name_ToolTip", Culture);

        internal static string MitHeizlastVerknüpfteHeizflächenAnalyseRegel_Nicht_Verknüpft => ResourceManager.GetString("MitHeizlastVerknüpfteHeizflächenAnalyseRegel_Nicht_Verknüpft", Culture);

        internal static string MitHeizlastVerknüpfteHeizflächenAnalyseRegel_Verknüpft => ResourceManager.GetString("MitHeizlastVerknüpfteHeizflächenAnalyseRegel_Verknüpft", Culture);

        internal static string TeilstreckentypAnalyseRegel_Name => ResourceManager.GetString("TeilstreckentypAnalyseRegel_Name", Culture);

        internal static string TeilstreckentypAnalyseRegel_Name_ToolTip => ResourceManager.GetString("TeilstreckentypAnalyseRegel_Name_ToolTip", Culture);

        /// <summary>
        /// Ja and Nein are value texts of this rule, not message texts.
        /// </summary>
        internal static string VorrangschaltungAnalyseRegel_Ja => ResourceManager.GetString("VorrangschaltungAnalyseRegel_Ja", Culture);

        internal static string VorrangschaltungAnalyseRegel_Name => ResourceManager.GetString("VorrangschaltungAnalyseRegel_Name", Culture);

        internal static string VorrangschaltungAnalyseRegel_Nein => ResourceManager.GetString("VorrangschaltungAnalyseRegel_Nein", Culture);

        /// <summary>
        /// Unlike the other rules' tooltip keys, this key has no _Name_ part, so it has to be
        /// copied exactly.
        /// </summary>
        internal static string VorrangschaltungAnalyseRegel_ToolTip => ResourceManager.GetString("VorrangschaltungAnalyseRegel_ToolTip", Culture);
    }
}
