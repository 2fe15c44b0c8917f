/*
 * Gives typed access to the report's localized texts: each static property asks one shared
 * ResourceManager for a fixed key in the culture held by Culture. Nothing is cached at the
 * property level, so every read does a fresh lookup, while the ResourceManager loads and caches
 * its resource sets per culture on first use. Setting Culture changes the language of every later
 * read across the assembly, because the culture is shared static state.
 */
using System.Globalization;
using System.Resources;

namespace Talrovel.Core.Hydraulic.Reporting.PotableWater.Properties
{
    /// <summary>
    /// The texts of Resources.resx (the drinking-water report's titles, chapters and progress steps), by key.
    /// </summary>
    internal static class Resources
    {
        /// <summary>
        /// Built once, when the class is first touched. The base name must match the manifest name
        /// of the embedded resources in this assembly; if it does not, the first GetString throws
        /// MissingManifestResourceException. Satellite assemblies for other cultures are found
        /// through the same name.
        /// </summary>
        internal static ResourceManager ResourceManager { get; } =
            new ResourceManager("Talrovel.Core.Hydraulic.Reporting.PotableWater.Properties.Resources", typeof(Resources).Assembly);

        /// <summary>
        /// Null by default, which makes GetString use the thread's current UI culture; a non-null
        /// value overrides that for every property below. A key missing in a specific culture falls
        /// back along the parent-culture chain to the neutral resources.
        /// </summary>
        internal static CultureInfo Culture { get; set; }

        /// <summary>
        /// Keys are literal strings, so renaming an entry in the resx without changing the key here
        /// makes the property return null instead of failing at compile time.
        /// </summary>
        internal static string Druckstufe_FormatString => ResourceManager.GetString("Druckstufe_FormatString", Culture);

        /// <summary>
        /// The progress titles, like every property here, reflect Culture at the moment they are
        /// read.
        /// </summary>
        internal static string ProgressTitel_Aktualisiere_Bericht => ResourceManager.GetString("ProgressTitel_Aktualisiere_Bericht", Culture);

        /// <summary>
        /// The property returns the raw text under this key and fills nothing into it.
        /// </summary>
        internal static string ProgressTitel_Aktualisiere_Bericht_Fließweg_x => ResourceManager.GetString("ProgressTitel_Aktualisiere_Bericht_Fließweg_x", Culture);

        internal static string ProgressTitel_Finishing_Report => ResourceManager.GetString("ProgressTitel_Finishing_Report", Culture);

        internal static string ProgressTitel_ReportInit => ResourceManager.GetString("ProgressTitel_ReportInit", Culture);

        internal static string ProgressTitel_ReportInit_Strömungsteiler => ResourceManager.GetString("ProgressTitel_ReportInit_Strömungsteiler", Culture);

        internal static string ProgressTitel_ReportInit_Strömungsteiler_Modelle => ResourceManager.GetString("ProgressTitel_ReportInit_Strömungsteiler_Modelle", Culture);

        internal static string ProgressTitel_ReportUpdateDruckstufen => ResourceManager.GetString("ProgressTitel_ReportUpdateDruckstufen", Culture);

        internal static string ProgressTitel_Updating_Druckstufe => ResourceManager.GetString("ProgressTitel_Updating_Druckstufe", Culture);

        /// <summary>
        /// One key per report option entry; keys keep their umlauts exactly as written, and a
        /// lookup only matches an identical spelling.
        /// </summary>
        internal static string TrinkwasserReportOptionen_Auflistung_der_Einzelwiderstände => ResourceManager.GetString("TrinkwasserReportOptionen_Auflistung_der_Einzelwiderstände", Culture);

        internal static string TrinkwasserReportOptionen_Berechnungsvorgaben => ResourceManager.GetString("TrinkwasserReportOptionen_Berechnungsvorgaben", Culture);

        internal static string TrinkwasserReportOptionen_CreateDefault_zulässige_Fließgeschwindigkeiten => ResourceManager.GetString("TrinkwasserReportOptionen_CreateDefault_zulässige_Fließgeschwindigkeiten", Culture);

        internal static string TrinkwasserReportOptionen_Druckstufen => ResourceManager.GetString("TrinkwasserReportOptionen_Druckstufen", Culture);

        internal static string TrinkwasserReportOptionen_Druckverlauf => ResourceManager.GetString("TrinkwasserReportOptionen_Druckverlauf", Culture);

        internal static string TrinkwasserReportOptionen_Fließwege_PWC_PWH => ResourceManager.GetString("TrinkwasserReportOptionen_Fließwege_PWC_PWH", Culture);

        internal static string TrinkwasserReportOptionen_Fließwegübersicht => ResourceManager.GetString("TrinkwasserReportOptionen_Fließwegübersicht", Culture);

        internal static string TrinkwasserReportOptionen_Inhaltsverzeichnis => ResourceManager.GetString("TrinkwasserReportOptionen_Inhaltsverzeichnis", Culture);

        internal static string TrinkwasserReportOptionen_Kennlinien_der_Apparate_in_den_Teilstrecken => ResourceManager.GetString("TrinkwasserReportOptionen_Kennlinien_der_Apparate_in_den_Teilstrecken", Culture);

        internal static string TrinkwasserReportOptionen_Meldungsliste => ResourceManager.GetString("TrinkwasserReportOptionen_Meldungsliste", Culture);

        internal static string TrinkwasserReportOptionen_PWC => ResourceManager.GetString("TrinkwasserReportOptionen_PWC", Culture);

        internal static string TrinkwasserReportOptionen_PWC_PWH => ResourceManager.GetString("TrinkwasserReportOptionen_PWC_PWH", Culture);

        /// <summary>
        /// The three Strömungsteiler keys are separate entries, each looked up on its own; none is
        /// derived from another.
        /// </summary>
        internal static string TrinkwasserReportOptionen_PWC_Strömungsteiler => ResourceManager.GetString("TrinkwasserReportOptionen_PWC_Strömungsteiler", Culture);

        internal static string TrinkwasserReportOptionen_PWC_Strömungsteiler_Details => ResourceManager.GetString("TrinkwasserReportOptionen_PWC_Strömungsteiler_Details", Culture);

        internal static string TrinkwasserReportOptionen_PWC_Strömungsteiler_Übersicht => ResourceManager.GetString("TrinkwasserReportOptionen_PWC_Strömungsteiler_Übersicht", Culture);

        internal static string TrinkwasserReportOptionen_PWH => ResourceManager.GetString("TrinkwasserReportOptionen_PWH", Culture);

        internal static string TrinkwasserReportOptionen_Probenahmestellen => ResourceManager.GetString("TrinkwasserReportOptionen_Probenahmestellen", Culture);

        internal static string TrinkwasserReportOptionen_Schemaübersicht => ResourceManager.GetString("TrinkwasserReportOptionen_Schemaübersicht", Culture);

        internal static string TrinkwasserReportOptionen_Sicherheitstrennstation => ResourceManager.GetString("TrinkwasserReportOptionen_Sicherheitstrennstation", Culture);

        internal static string TrinkwasserReportOptionen_Spitzenvolumenstromberechnung_der_Entnahmearmaturen => ResourceManager.GetString("TrinkwasserReportOptionen_Spitzenvolumenstromberechnung_der_Entnahmearmaturen", Culture);

        internal static string TrinkwasserReportOptionen_Spitzenvolumenstromberechnung_mit_Grafik => ResourceManager.GetString("TrinkwasserReportOptionen_Spitzenvolumenstromberechnung_mit_Grafik", Culture);

        /// <summary>
        /// Section title for flushing paths, which the report lists apart from the draw-off paths
        /// (see IstSpülfließweg).
        /// </summary>
        internal static string TrinkwasserReportOptionen_Spülfließwege => ResourceManager.GetString("TrinkwasserReportOptionen_Spülfließwege", Culture);

        internal static string TrinkwasserReportOptionen_Statistik => ResourceManager.GetString("TrinkwasserReportOptionen_Statistik", Culture);

        internal static string TrinkwasserReportOptionen_Teilstrecke_PWC_PWH_PWC_C_PWH_C_NPW_HYDR => ResourceManager.GetString("TrinkwasserReportOptionen_Teilstrecke_PWC_PWH_PWC_C_PWH_C_NPW_HYDR", Culture);

        internal static string TrinkwasserReportOptionen_Teilstreckenliste => ResourceManager.GetString("TrinkwasserReportOptionen_Teilstreckenliste", Culture);

        internal static string TrinkwasserReportOptionen_Temperaturverlauf => ResourceManager.GetString("TrinkwasserReportOptionen_Temperaturverlauf", Culture);

        internal static string TrinkwasserReportOptionen_Trinkwasserhygiene => ResourceManager.GetString("TrinkwasserReportOptionen_Trinkwasserhygiene", Culture);

        internal static string TrinkwasserReportOptionen_Verwendete_Normen => ResourceManager.GetString("TrinkwasserReportOptionen_Verwendete_Normen", Culture);

        internal static string TrinkwasserReportOptionen_Verwendete_Rohrreihen => ResourceManager.GetString("TrinkwasserReportOptionen_Verwendete_Rohrreihen", Culture);

        internal static string TrinkwasserReportOptionen_Voreinstellungen_Rohre_Dämmung => ResourceManager.GetString("TrinkwasserReportOptionen_Voreinstellungen_Rohre_Dämmung", Culture);

        internal static string TrinkwasserReportOptionen_Zapfprofil => ResourceManager.GetString("TrinkwasserReportOptionen_Zapfprofil", Culture);

        internal static string TrinkwasserReportOptionen_Zirkulationkreise => ResourceManager.GetString("TrinkwasserReportOptionen_Zirkulationkreise", Culture);

        internal static string TrinkwasserReportOptionen_Übersicht => ResourceManager.GetString("TrinkwasserReportOptionen_Übersicht", Culture);

        /// <summary>
        /// Message text for the pressure-stage filter, as its key names it; the property only
        /// returns text and validates nothing.
        /// </summary>
        internal static string TrinkwasserReportOptionsEditorViewModel_DruckstufenFilter_Druckstufe_darf_nur_Ziffern_Komma_und_Bindestrich_enthalten => ResourceManager.GetString("TrinkwasserReportOptionsEditorViewModel_DruckstufenFilter_Druckstufe_darf_nur_Ziffern_Komma_und_Bindestrich_enthalten", Culture);

        /// <summary>
        /// The same kind of message for the flow-path filter, under its own key.
        /// </summary>
        internal static string TrinkwasserReportOptionsEditorViewModel_FließwegFilter_Fließweg_darf_nur_Ziffern_Komma_und_Bindestrich_enthalten => ResourceManager.GetString("TrinkwasserReportOptionsEditorViewModel_FließwegFilter_Fließweg_darf_nur_Ziffern_Komma_und_Bindestrich_enthalten", Culture);

        /// <summary>
        /// Texts for the print service's calculation title and its report-generation step.
        /// </summary>
        internal static string TrinkwasserReportPrintService_Trinkwasserberechnung => ResourceManager.GetString("TrinkwasserReportPrintService_Trinkwasserberechnung", Culture);

        internal static string TrinkwasserReportPrintService_Trinkwasserreport_generieren => ResourceManager.GetString("TrinkwasserReportPrintService_Trinkwasserreport_generieren", Culture);

        internal static string TrinkwasserReport_Titel => ResourceManager.GetString("TrinkwasserReport_Titel", Culture);

        /// <summary>
        /// Labels of the consumer usage types, one key per type.
        /// </summary>
        internal static string VerbraucherNutzungsart_Dauerdurchfluss_DEA => ResourceManager.GetString("VerbraucherNutzungsart_Dauerdurchfluss_DEA", Culture);

        internal static string VerbraucherNutzungsart_Dauerdurchfluss_Entnahme => ResourceManager.GetString("VerbraucherNutzungsart_Dauerdurchfluss_Entnahme", Culture);

        internal static string VerbraucherNutzungsart_Größter_Verbraucher => ResourceManager.GetString("VerbraucherNutzungsart_Größter_Verbraucher", Culture);

        internal static string VerbraucherNutzungsart_Spitzendurchfluss => ResourceManager.GetString("VerbraucherNutzungsart_Spitzendurchfluss", Culture);
    }
}
