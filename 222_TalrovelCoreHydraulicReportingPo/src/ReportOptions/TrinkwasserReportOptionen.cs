/*
 * Defines the selectable sections of a potable-water hydraulic report as a tree of PrintVariable
 * entries keyed by string ids, and exposes some of those selections as boolean properties.
 * CreateDefault builds the section tree and appends it after the cover-page entries from the base
 * DeckblattReportOptionen default. It then wraps the combined list in a new instance. Other code
 * can query a section by passing one of the public id constants to the inherited
 * IsVariableChecked. The private ids are referenced only inside the default tree. Filter strings,
 * the all-items flags and the report model exist only at run time and are excluded from XML
 * serialization.
 */
using System.Collections.Generic;
using System.Xml.Serialization;
using Talrovel.Core.Hydraulic.Reporting.PotableWater.Properties;
using Talrovel.Printing.Contracts;

namespace Talrovel.Core.Hydraulic.Reporting.PotableWater.ReportOptions
{
    /// <summary>
    /// Adds the potable-water sections to the cover-page options. When built by CreateDefault, the
    /// single Variables list holds both sets, with the cover-page entries first.
    /// </summary>
    public class TrinkwasserReportOptionen : DeckblattReportOptionen
    {
        /// <summary>
        /// Each public id is the Id of a PrintVariable in the default tree and is also the string
        /// handed to IsVariableChecked, so renaming a value changes which entry a lookup finds.
        /// </summary>
        public const string FließwegeId = "Fließwege";
        public const string ZirkulationId = "Zirkulation";
        public const string SpülFließwegeId = "SpülFließwege";
        public const string DruckstufenId = "Druckstufen";
        /// <summary>
        /// Schemaübersicht, Druckverlauf and Teilstreckenliste appear as children under Fließwege,
        /// Zirkulation and SpülFließwege alike. A lookup by one of these ids alone cannot tell
        /// which parent it belongs to.
        /// </summary>
        public const string SchemaübersichtId = "Schemaübersicht";
        public const string DruckverlaufId = "Druckverlauf";
        public const string ZapfprofilId = "Zapfprofil";
        /// <summary>
        /// Temperaturverlauf is a child only of Zirkulation, where it defaults to unchecked.
        /// </summary>
        public const string TemperaturverlaufId = "Temperaturverlauf";
        public const string TeilstreckenId = "Teilstrecken";
        public const string ApparateKennlinienId = "ApparateKennlinien";
        /// <summary>
        /// The value is "Grafik", which differs from the constant's name. It identifies the
        /// Druckstufen child that defaults to unchecked.
        /// </summary>
        public const string MitNutzungsartGrafikId = "Grafik";
        public const string PwcStrömungsteilerId = "PwcStrömungsteiler";
        public const string BerechnungsvorgabenId = "Berechnungsvorgaben";
        public const string TrinkwasserhygieneId = "Trinkwasserhygiene";
        public const string MeldungslisteId = "Meldungsliste";
        /// <summary>
        /// This is distinct from TeilstreckenId. This id is the per-path segment list nested under
        /// three parents, while TeilstreckenId is the top-level section that PrintTeilstrecken
        /// reads.
        /// </summary>
        public const string TeilstreckenlisteId = "Teilstreckenliste";
        public const string EinzelwiderständeId = "Einzelwiderstände";

        /// <summary>
        /// These ids are used only when building the default tree. No member of this class queries
        /// them.
        /// </summary>
        private const string InhaltsverzeichnisId = "Inhaltsverzeichnis";
        private const string NormenId = "Normen";
        private const string BerechnungsparameterId = "Berechnungsparameter";
        private const string RohredämmungId = "RohreDämmung";
        private const string RohrreihenId = "Rohrreihen";
        private const string PwcpwhId = "PwcPwh";
        private const string PwcId = "Pwc";
        private const string PwhId = "Pwh";
        private const string ÜbersichtId = "Übersicht";
        private const string StatistikId = "Statistik";
        private const string EntnahmearmaturenId = "Entnahmearmaturen";
        private const string FließwegübersichtId = "Fließwegübersicht";
        /// <summary>
        /// The overview and details entries are both children of PwcStrömungsteiler, and both
        /// default to enabled and checked.
        /// </summary>
        private const string PwcströmungsteilerübersichtId = "PwcStrömungsteilerÜbersicht";
        private const string PwcströmungsteilerdetailsId = "PwcStrömungsteilerDetails";
        private const string SicherheitstrennstationId = "Sicherheitstrennstation";
        private const string ProbenahmestellenId = "Probenahmestellen";

        /// <summary>
        /// Queries the inherited lookup by a literal id string rather than by one of the constants
        /// above.
        /// </summary>
        public bool PrintArmaturenApparateFormUndVerbindungsstücke => IsVariableChecked("ArmaturenApparateFormUndVerbindungsstücke");

        /// <summary>
        /// Reads the top-level Teilstrecken entry, not the Teilstreckenliste children.
        /// </summary>
        public bool PrintTeilstrecken => IsVariableChecked(TeilstreckenId);

        /// <summary>
        /// XmlSerializer skips this property and the three below. After saved options are loaded,
        /// they are back at false or null and must be assigned again before each report run.
        /// </summary>
        [XmlIgnore]
        public bool AlleFließwegeDrucken { get; set; }

        [XmlIgnore]
        public bool AlleDruckstufenDrucken { get; set; }

        /// <summary>
        /// Nothing in this class reads or validates this string. Its format is defined by whatever
        /// consumes it.
        /// </summary>
        [XmlIgnore]
        public string DruckstufenFilter { get; set; }

        [XmlIgnore]
        public string FließwegFilter { get; set; }

        /// <summary>
        /// Builds a fresh options object with the standard section selection. The result holds the
        /// base cover-page entries followed by the thirteen top-level potable-water entries in the
        /// order written below.
        /// </summary>
        public static TrinkwasserReportOptionen CreateDefault()
        {
            // Entries that don't set IsChecked or IsEnabled keep PrintVariable's own defaults. For
            // example, Druckstufen is checked, but among its children only Entnahmearmaturen is
            // explicitly checked. Zirkulation and SpülFließwege explicitly check only
            // Schemaübersicht among their children. Trinkwasserhygiene, Meldungsliste,
            // PwcStrömungsteiler, Sicherheitstrennstation and Probenahmestellen are explicitly
            // enabled and checked.
            var variables = new[]
            {
                new PrintVariable { Id = InhaltsverzeichnisId, Name = Resources.TrinkwasserReportOptionen_Inhaltsverzeichnis },
                new PrintVariable
                {
                    Id = BerechnungsvorgabenId,
                    Name = Resources.TrinkwasserReportOptionen_Berechnungsvorgaben,
                    ChildVariables = new[]
                    {
                        new PrintVariable { Id = NormenId, Name = Resources.TrinkwasserReportOptionen_Verwendete_Normen },
                        new PrintVariable { Id = BerechnungsparameterId, Name = Resources.TrinkwasserReportOptionen_CreateDefault_zulässige_Fließgeschwindigkeiten },
                        new PrintVariable { Id = RohredämmungId, Name = Resources.TrinkwasserReportOptionen_Voreinstellungen_Rohre_Dämmung },
                        new PrintVariable { Id = RohrreihenId, Name = Resources.TrinkwasserReportOptionen_Verwendete_Rohrreihen }
                    }
                },
                new PrintVariable
                {
                    Id = TrinkwasserhygieneId,
                    Name = Resources.TrinkwasserReportOptionen_Trinkwasserhygiene,
                    IsChecked = true,
                    IsEnabled = true,
                    ChildVariables = new[]
                    {
                        new PrintVariable { Id = PwcpwhId, Name = Resources.TrinkwasserReportOptionen_PWC_PWH, IsChecked = true, IsEnabled = true },
                        new PrintVariable { Id = PwcId, Name = Resources.TrinkwasserReportOptionen_PWC, IsChecked = true, IsEnabled = true },
                        new PrintVariable { Id = PwhId, Name = Resources.TrinkwasserReportOptionen_PWH, IsChecked = true, IsEnabled = true },
                    }
                },
                new PrintVariable { Id = MeldungslisteId, Name = Resources.TrinkwasserReportOptionen_Meldungsliste, IsEnabled = true, IsChecked = true },
                new PrintVariable
                {
                    Id = DruckstufenId,
                    Name = Resources.TrinkwasserReportOptionen_Druckstufen,
                    IsChecked = true,
                    ChildVariables = new[]
                    {
                        new PrintVariable { Id = ÜbersichtId, Name = Resources.TrinkwasserReportOptionen_Übersicht },
                        new PrintVariable { Id = StatistikId, Name = Resources.TrinkwasserReportOptionen_Statistik },
                        new PrintVariable { Id = EntnahmearmaturenId, Name = Resources.TrinkwasserReportOptionen_Spitzenvolumenstromberechnung_der_Entnahmearmaturen, IsChecked = true },
                        new PrintVariable { Id = MitNutzungsartGrafikId, Name = Resources.TrinkwasserReportOptionen_Spitzenvolumenstromberechnung_mit_Grafik, IsChecked = false }
                    }
                },
                new PrintVariable { Id = FließwegübersichtId, Name = Resources.TrinkwasserReportOptionen_Fließwegübersicht },
                new PrintVariable
                {
                    Id = FließwegeId,
                    Name = Resources.TrinkwasserReportOptionen_Fließwege_PWC_PWH,
                    IsChecked = true,
                    ChildVariables = new[]
                    {
                        new PrintVariable { Id = SchemaübersichtId, Name = Resources.TrinkwasserReportOptionen_Schemaübersicht },
                        new PrintVariable { Id = DruckverlaufId, Name = Resources.TrinkwasserReportOptionen_Druckverlauf },
                        new PrintVariable { Id = ZapfprofilId, Name = Resources.TrinkwasserReportOptionen_Zapfprofil },
                        new PrintVariable { Id = TeilstreckenlisteId, Name = Resources.TrinkwasserReportOptionen_Teilstreckenliste }
                    }
                },
                new PrintVariable
                {
                    Id = ZirkulationId,
                    Name = Resources.TrinkwasserReportOptionen_Zirkulationkreise,
                    IsEnabled = true,
                    IsChecked = true,
                    ChildVariables = new[]
                    {
                        new PrintVariable { Id = SchemaübersichtId, Name = Resources.TrinkwasserReportOptionen_Schemaübersicht, IsEnabled = true, IsChecked = true},
                        new PrintVariable { Id = DruckverlaufId, Name = Resources.TrinkwasserReportOptionen_Druckverlauf, IsEnabled = true, IsChecked = false },
                        new PrintVariable { Id = TemperaturverlaufId, Name = Resources.TrinkwasserReportOptionen_Temperaturverlauf, IsEnabled = true, IsChecked = false },
                        new PrintVariable { Id = TeilstreckenlisteId, Name = Resources.TrinkwasserReportOptionen_Teilstreckenliste, IsEnabled = true, IsChecked = false }
                    }
                },
                new PrintVariable
                {
                    Id = SpülFließwegeId,
                    Name = Resources.TrinkwasserReportOptionen_Spülfließwege,
                    IsEnabled = true,
                    IsChecked = true,
                    ChildVariables = new[]
                    {
                        new PrintVariable { Id = SchemaübersichtId, Name = Resources.TrinkwasserReportOptionen_Schemaübersicht, IsEnabled = true, IsChecked = true},
                        new PrintVariable { Id = DruckverlaufId, Name = Resources.TrinkwasserReportOptionen_Druckverlauf, IsEnabled = true, IsChecked = false },
                        new PrintVariable { Id = TeilstreckenlisteId, Name = Resources.TrinkwasserReportOptionen_Teilstreckenliste, IsEnabled = true, IsChecked = false }
                    }
                },
                new PrintVariable
                {
                    Id = TeilstreckenId,
                    Name = Resources.TrinkwasserReportOptionen_Teilstrecke_PWC_PWH_PWC_C_PWH_C_NPW_HYDR,
                    IsChecked = true,
                    ChildVariables = new[]
                    {
                        new PrintVariable { Id = EinzelwiderständeId, Name = Resources.TrinkwasserReportOptionen_Auflistung_der_Einzelwiderstände },
                        new PrintVariable { Id = ApparateKennlinienId, Name = Resources.TrinkwasserReportOptionen_Kennlinien_der_Apparate_in_den_Teilstrecken, IsEnabled = true, IsChecked = false }
                    }
                },
                new PrintVariable
                {
                    Id = PwcStrömungsteilerId,
                    Name = Resources.TrinkwasserReportOptionen_PWC_Strömungsteiler,
                    IsEnabled = true,
                    IsChecked = true,
                    ChildVariables = new[]
                    {
                        new PrintVariable { Id = PwcströmungsteilerübersichtId, Name = Resources.TrinkwasserReportOptionen_PWC_Strömungsteiler_Übersicht, IsEnabled = true, IsChecked = true },
                        new PrintVariable { Id = PwcströmungsteilerdetailsId, Name = Resources.TrinkwasserReportOptionen_PWC_Strömungsteiler_Details, IsEnabled = true, IsChecked = true }
                    }
                },
                new PrintVariable { Id = SicherheitstrennstationId, Name = Resources.TrinkwasserReportOptionen_Sicherheitstrennstation, IsEnabled = true, IsChecked = true },
                new PrintVariable { Id = ProbenahmestellenId, Name = Resources.TrinkwasserReportOptionen_Probenahmestellen, IsEnabled = true, IsChecked = true }
            };

            // Wraps the array in a List so it can be passed as a sequence to AddRange below.
            var printVariables = new List<PrintVariable>(variables);
            // The base default supplies the cover-page variables that must lead the combined list.
            var deckblattDefault = DeckblattReportOptionen.CreateDefault();

            // Appends to the base default's Variables, so the cover-page entries keep their
            // positions at the front. With n base entries, the result holds n + 13 top-level
            // entries.
            var result = deckblattDefault.Variables;
            result.AddRange(printVariables);

            // Only Variables is assigned. The XmlIgnore flags, filters and ReportModel start at
            // their type defaults: false, null and null.
            return new TrinkwasserReportOptionen() { Variables = result };
        }

        /// <summary>
        /// Holds a TrinkwasserReportModel alongside the options at run time. Because XML
        /// serialization ignores it, saved options never carry it and it is null after loading.
        /// </summary>
        [XmlIgnore]
        public Talrovel.Core.Hydraulic.Reporting.PotableWater.ReportModels.TrinkwasserReportModel ReportModel { get; set; }
    }
}
