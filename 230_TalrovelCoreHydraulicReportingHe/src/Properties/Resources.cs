/*
 * Gives typed, read-only access to the heating report's localized texts. Each property asks the
 * one shared ResourceManager for a single key of the embedded Resources table, in Culture when it
 * is set. Nothing is cached at property level, so every read performs a lookup, and changing
 * Culture affects every later read.
 */
using System.Globalization;
using System.Resources;

namespace Talrovel.Core.Hydraulic.Reporting.Heating.Properties
{
    /// <summary>
    /// The texts of Resources.resx (the heating report's title, chapters, flow-path rows and progress steps), by key.
    /// </summary>
    internal static class Resources
    {
        /// <summary>
        /// The base name must match the embedded resource's full name in this assembly. If it does
        /// not, every getter below throws MissingManifestResourceException instead of returning
        /// text.
        /// </summary>
        internal static ResourceManager ResourceManager { get; } =
            new ResourceManager("Talrovel.Core.Hydraulic.Reporting.Heating.Properties.Resources", typeof(Resources).Assembly);

        /// <summary>
        /// When this is null, ResourceManager uses the current thread's UI culture. A key absent in
        /// the chosen culture falls back through parent cultures to the neutral resources.
        /// </summary>
        internal static CultureInfo Culture { get; set; }

        /// <summary>
        /// If a key exists in no culture at all, including the neutral one, GetString returns null
        /// rather than throwing, so callers must tolerate null text.
        /// </summary>
        internal static string HeizungsReport_Bezeichung => ResourceManager.GetString("HeizungsReport_Bezeichung", Culture);

        /// <summary>
        /// Labels for the report options. The key is a string literal separate from the property
        /// name, so renaming one leaves the other unchanged, and a mismatch only shows up as null
        /// at run time.
        /// </summary>
        internal static string HeizungsReportOptionen_Berechnungsvorgaben => ResourceManager.GetString("HeizungsReportOptionen_Berechnungsvorgaben", Culture);

        internal static string HeizungsReportOptionen_Einstellliste => ResourceManager.GetString("HeizungsReportOptionen_Einstellliste", Culture);

        /// <summary>
        /// Keys containing ß, ü or ä must match the resx entry character for character, because
        /// lookup compares names exactly.
        /// </summary>
        internal static string HeizungsReportOptionen_Fließwege => ResourceManager.GetString("HeizungsReportOptionen_Fließwege", Culture);

        internal static string HeizungsReportOptionen_Fluidoptionen => ResourceManager.GetString("HeizungsReportOptionen_Fluidoptionen", Culture);

        internal static string HeizungsReportOptionen_Fußbodenheizungsverteiler => ResourceManager.GetString("HeizungsReportOptionen_Fußbodenheizungsverteiler", Culture);

        internal static string HeizungsReportOptionen_Inhaltsverzeichnis => ResourceManager.GetString("HeizungsReportOptionen_Inhaltsverzeichnis", Culture);

        internal static string HeizungsReportOptionen_MAG_Auslegung => ResourceManager.GetString("HeizungsReportOptionen_MAG_Auslegung", Culture);

        /// <summary>
        /// Underscores in the key stand in for spaces or punctuation of the displayed text, which
        /// comes solely from the resx value.
        /// </summary>
        internal static string HeizungsReportOptionen_Maximale_Fließgeschwindigkeiten => ResourceManager.GetString("HeizungsReportOptionen_Maximale_Fließgeschwindigkeiten", Culture);

        internal static string HeizungsReportOptionen_Meldungsliste => ResourceManager.GetString("HeizungsReportOptionen_Meldungsliste", Culture);

        internal static string HeizungsReportOptionen_RV_Daten => ResourceManager.GetString("HeizungsReportOptionen_RV_Daten", Culture);

        internal static string HeizungsReportOptionen_Schemaübersicht => ResourceManager.GetString("HeizungsReportOptionen_Schemaübersicht", Culture);

        internal static string HeizungsReportOptionen_Teilstreckenliste => ResourceManager.GetString("HeizungsReportOptionen_Teilstreckenliste", Culture);

        internal static string HeizungsReportOptionen_Teilstreckentabelle => ResourceManager.GetString("HeizungsReportOptionen_Teilstreckentabelle", Culture);

        internal static string HeizungsReportOptionen_Umwälzpumpen => ResourceManager.GetString("HeizungsReportOptionen_Umwälzpumpen", Culture);

        internal static string HeizungsReportOptionen_Ventilautoritäten => ResourceManager.GetString("HeizungsReportOptionen_Ventilautoritäten", Culture);

        /// <summary>
        /// Lookup is case-sensitive by default, so each key must keep the exact casing used in the
        /// resx.
        /// </summary>
        internal static string HeizungsReportOptionen_Verwendete_Normen => ResourceManager.GetString("HeizungsReportOptionen_Verwendete_Normen", Culture);

        internal static string HeizungsReportOptionen_Verwendete_Rohrreihen => ResourceManager.GetString("HeizungsReportOptionen_Verwendete_Rohrreihen", Culture);

        internal static string HeizungsReportOptionen_Voreinstellungen_Rohre_Dämmung => ResourceManager.GetString("HeizungsReportOptionen_Voreinstellungen_Rohre_Dämmung", Culture);

        /// <summary>
        /// Labels for the rows and columns of a circuit's pressure table, grouped under the report
        /// model prefix.
        /// </summary>
        internal static string HydraulischerKreisReportModel_3_Wege_Armatur => ResourceManager.GetString("HydraulischerKreisReportModel_3_Wege_Armatur", Culture);

        internal static string HydraulischerKreisReportModel_Anteil_Einzelwiderstände => ResourceManager.GetString("HydraulischerKreisReportModel_Anteil_Einzelwiderstände", Culture);

        internal static string HydraulischerKreisReportModel_Anteil_Rohrreibung => ResourceManager.GetString("HydraulischerKreisReportModel_Anteil_Rohrreibung", Culture);

        internal static string HydraulischerKreisReportModel_Benötigte_Druckdifferenz => ResourceManager.GetString("HydraulischerKreisReportModel_Benötigte_Druckdifferenz", Culture);

        internal static string HydraulischerKreisReportModel_Druckverlust_ohne_Regelorgane => ResourceManager.GetString("HydraulischerKreisReportModel_Druckverlust_ohne_Regelorgane", Culture);

        internal static string HydraulischerKreisReportModel_Filter_Schmutzfänger => ResourceManager.GetString("HydraulischerKreisReportModel_Filter_Schmutzfänger", Culture);

        internal static string HydraulischerKreisReportModel_Gesamt => ResourceManager.GetString("HydraulischerKreisReportModel_Gesamt", Culture);

        internal static string HydraulischerKreisReportModel_Leitungslänge => ResourceManager.GetString("HydraulischerKreisReportModel_Leitungslänge", Culture);

        internal static string HydraulischerKreisReportModel_Nicht_abgeglichener_Restdruck => ResourceManager.GetString("HydraulischerKreisReportModel_Nicht_abgeglichener_Restdruck", Culture);

        internal static string HydraulischerKreisReportModel_Regelorgan => ResourceManager.GetString("HydraulischerKreisReportModel_Regelorgan", Culture);

        internal static string HydraulischerKreisReportModel_Rücklaufverschraubung => ResourceManager.GetString("HydraulischerKreisReportModel_Rücklaufverschraubung", Culture);

        internal static string HydraulischerKreisReportModel_Thermostatventil => ResourceManager.GetString("HydraulischerKreisReportModel_Thermostatventil", Culture);

        internal static string HydraulischerKreisReportModel_Verbraucher => ResourceManager.GetString("HydraulischerKreisReportModel_Verbraucher", Culture);

        internal static string HydraulischerKreisReportModel_Wärmemengenzähler => ResourceManager.GetString("HydraulischerKreisReportModel_Wärmemengenzähler", Culture);

        /// <summary>
        /// These two keys start with a lowercase letter and would not be found if the casing were
        /// changed.
        /// </summary>
        internal static string HydraulischerKreisReportModel_verfügbarer_Druckverlust => ResourceManager.GetString("HydraulischerKreisReportModel_verfügbarer_Druckverlust", Culture);

        internal static string HydraulischerKreisReportModel_verfügbares_Rohrreibungsdruckgefälle => ResourceManager.GetString("HydraulischerKreisReportModel_verfügbares_Rohrreibungsdruckgefälle", Culture);

        /// <summary>
        /// Titles shown on the progress display while the report is being built or updated.
        /// </summary>
        internal static string ProgressTitel_Aktualisiere_Bericht => ResourceManager.GetString("ProgressTitel_Aktualisiere_Bericht", Culture);

        internal static string ProgressTitel_Aktualisiere_Bericht_Fertigstellung => ResourceManager.GetString("ProgressTitel_Aktualisiere_Bericht_Fertigstellung", Culture);

        /// <summary>
        /// The text comes back unformatted; nothing here fills in values, so the caller must format
        /// it if it carries any.
        /// </summary>
        internal static string ProgressTitel_Aktualisiere_Bericht_Schritt_x => ResourceManager.GetString("ProgressTitel_Aktualisiere_Bericht_Schritt_x", Culture);

        /// <summary>
        /// Title for the progress step that initializes the report.
        /// </summary>
        internal static string ProgressTitel_ReportInit => ResourceManager.GetString("ProgressTitel_ReportInit", Culture);

        /// <summary>
        /// Texts stored under the print service prefix; like every getter here, they are looked up
        /// again on each read.
        /// </summary>
        internal static string HeizungsReportPrintService_Heizungsreport_generieren => ResourceManager.GetString("HeizungsReportPrintService_Heizungsreport_generieren", Culture);

        internal static string HeizungsReportPrintService_Hydraulikreport_Heizung => ResourceManager.GetString("HeizungsReportPrintService_Hydraulikreport_Heizung", Culture);

        /// <summary>
        /// As the last entry of the table, this follows the same pattern; a new text needs both a
        /// resx entry and a getter of this form.
        /// </summary>
        internal static string HeizungsReportPrintService_Hydraulischer_Abgleich => ResourceManager.GetString("HeizungsReportPrintService_Hydraulischer_Abgleich", Culture);
    }
}
