/*
 * Builds the default option tree for the simulation report and holds the runtime data the report
 * needs alongside it. CreateDefault first takes a fresh default variable list from
 * DeckblattReportOptionen, then appends four top-level entries (table of contents, circulation
 * system, inspection report and flushing system), three of which carry nested child entries. The
 * constants below supply the Id of each entry, and the resource strings supply its display name.
 * The properties at the end are marked XmlIgnore, so XmlSerializer skips them; they carry filter
 * values and the prepared SimulationReportModel while a report is being produced.
 */
using Talrovel.Core.Hydraulic.Reporting.Simulation.Properties;
using Talrovel.Core.Hydraulic.Reporting.Simulation.ReportModels;
using Talrovel.Core.Simulation.Flushing;
using Talrovel.Printing.Contracts;
using System.Collections.Generic;
using System.Xml.Serialization;
using Symbols = Talrovel.Core.Simulation.Symbols;

namespace Talrovel.Core.Hydraulic.Reporting.Simulation.ReportOptions;

    /// <summary>
    /// Definiert die möglichen Einstellungen für den Simulationsbericht.
    /// </summary>
    public class SimulationReportOptions : DeckblattReportOptionen
    {
        #region Constants
        #region Private Constants
        /// <summary>
        /// Each constant in this block is used exactly once as an Id in CreateDefault, so no two
        /// entries in the default tree share an Id.
        /// </summary>
        private const string ZirkulationssystemId = "Zirkulationssystem";
        private const string InhaltsverzeichnisId = "Inhaltsverzeichnis";
        private const string DashboardId = "Dashboard";
        private const string ÜbersichtId = "Übersicht";
        private const string PumpenId = "Pumpen";
        private const string EinstelllistestatventId = "EinstelllisteStatVent";
        private const string EinstelllistethermventId = "EinstelllisteThermVent";

        /// <summary>
        /// Despite the grouping here, Fließwegdetails is a child of Zirkulationssystem, and the
        /// next three Ids are in turn children of Fließwegdetails, giving the deepest nesting in
        /// the tree (three levels).
        /// </summary>
        private const string FließwegdetailsId = "Fließwegdetails";
        private const string TeilstreckentabelleId = "Teilstreckentabelle";
        private const string DruckverlaufId = "Druckverlauf";
        private const string TemperaturverlaufId = "Temperaturverlauf";

        /// <summary>
        /// Änderungsliste and Projektstatistik also sit under Zirkulationssystem; the remaining Ids
        /// belong to the Überprüfungsprotokoll and Spülanlage groups.
        /// </summary>
        private const string ÄnderungslisteId = "Änderungsliste";
        private const string ProjektstatistikId = "Projektstatistik";
        private const string ÜberprüfungsprotokollId = "Überprüfungsprotokoll";
        private const string ProdukteundeinstellungenId = "ProdukteUndEinstellungen";
        private const string MesswerteId = "Messwerte";
        private const string SpülanlageId = "Spülanlage";
        private const string SpülsystemübersichtId = "SpülsystemÜbersicht";
        private const string SpülsystemfließwegdetailsId = "SpülsystemFließwegdetails";
        #endregion //Private Constants
        #endregion //Constants

        #region Methods
        #region Public Methods
        /// <summary>
        /// Creates the default.
        /// </summary>
        /// <returns>The <see cref="SimulationReportOptions"/> instance.</returns>
        public static SimulationReportOptions CreateDefault()
        {
            // The four top-level entries are declared in the order they are appended, so this
            // array order is also their order in the final list after the cover-page variables.
            PrintVariable[] ownVariables = [
                 new ()
                {
                    // Unlike every other entry in the tree, the table of contents sets neither
                    // IsEnabled nor IsChecked, so it keeps whatever values PrintVariable gives
                    // those properties when they are not assigned.
                    Id = InhaltsverzeichnisId,
                    Name = Resources.SimulationReportOptions_Inhaltsverzeichnis,
                },
                new ()
                {
                    Id = ZirkulationssystemId,
                    Name = Resources.SimulationReportOptions_Zirkulationssystem,
                    IsEnabled = true,
                    IsChecked = true,
                    ChildVariables = [
                        new ()
                        {
                            // Zirkulationssystem has eight children in this order: Dashboard,
                            // Übersicht, Pumpen, the two valve setting lists, Fließwegdetails,
                            // Änderungsliste and Projektstatistik; each one is enabled and
                            // checked.
                            Id = DashboardId,
                            Name = Resources.SimulationReportOptions_Dashboard,
                            IsEnabled = true,
                            IsChecked = true
                        },
                        new ()
                        {
                            Id = ÜbersichtId,
                            Name = Resources.SimulationReportOptions_Übersicht,
                            IsEnabled = true,
                            IsChecked = true
                        },
                        new ()
                        {
                            Id = PumpenId,
                            Name = Resources.SimulationReportOptions_Pumpen,
                            IsEnabled = true,
                            IsChecked = true
                        },
                        new ()
                        {
                            Id = EinstelllistestatventId,
                            Name = Resources.SimulationReportOptions_Einstellliste_für_statische_Regulierventile,
                            IsEnabled = true,
                            IsChecked = true
                        },
                        new ()
                        {
                            Id = EinstelllistethermventId,
                            Name = Resources.SimulationReportOptions_Einstellliste_für_thermische_Regulierventile,
                            IsEnabled = true,
                            IsChecked = true
                        },
                        new ()
                        {
                            Id = FließwegdetailsId,
                            Name = Resources.SimulationReportOptions_Fließwegdetails,
                            IsEnabled = true,
                            IsChecked = true,
                            ChildVariables =
                            [
                                new ()
                                {
                                    // These three children of Fließwegdetails (section table,
                                    // pressure curve, temperature curve) are all enabled and
                                    // checked, matching their parent.
                                    Id = TeilstreckentabelleId,
                                    Name = Resources.SimulationReportOptions_Teilstreckentabelle,
                                    IsEnabled = true,
                                    IsChecked = true
                                },
                                new ()
                                {
                                    Id = DruckverlaufId,
                                    Name = Resources.SimulationReportOptions_Druckverlauf,
                                    IsEnabled = true,
                                    IsChecked = true
                                },
                                new ()
                                {
                                    Id = TemperaturverlaufId,
                                    Name = Resources.SimulationReportOptions_Temperaturverlauf,
                                    IsEnabled = true,
                                    IsChecked = true
                                }
                            ]
                        },
                        new ()
                        {
                            Id = ÄnderungslisteId,
                            Name = Resources.SimulationReportOptions_Änderungsliste,
                            IsEnabled = true,
                            IsChecked = true
                        },
                        new ()
                        {
                            Id = ProjektstatistikId,
                            Name = Resources.SimulationReportOptions_Projektstatistik,
                            IsEnabled = true,
                            IsChecked = true
                        }
                    ]
                },
                new ()
                {
                    Id = ÜberprüfungsprotokollId,
                    Name = Resources.SimulationReportOptions_Überprüfungsprotokoll,
                    IsEnabled = true,
                    IsChecked = true,
                    ChildVariables = [
                        new ()
                        {
                            // Überprüfungsprotokoll has exactly two children, products and
                            // settings and measured values, both enabled and checked.
                            Id = ProdukteundeinstellungenId,
                            Name = Resources.SimulationReportOptions_ProdukteUndEinstellungen,
                            IsEnabled = true,
                            IsChecked = true
                        },
                        new ()
                        {
                            Id = MesswerteId,
                            Name = Resources.SimulationReportOptions_Messwerte,
                            IsEnabled = true,
                            IsChecked = true
                        }
                    ]
                },
                new ()
                {
                    Id = SpülanlageId,
                    Name = Resources.SimulationReportOptions_Spülanlage,
                    IsEnabled = true,
                    IsChecked = true,
                    ChildVariables = [
                        new ()
                        {
                            // Spülanlage has two children, the flushing system overview and its
                            // flow path details, both enabled and checked.
                            Id = SpülsystemübersichtId,
                            Name = Resources.SimulationReportOptions_Spülsystem_Übersicht,
                            IsEnabled = true,
                            IsChecked = true
                        },
                        new ()
                        {
                            Id = SpülsystemfließwegdetailsId,
                            Name = Resources.SimulationReportOptions_Spülsystem_Fließwegdetails,
                            IsEnabled = true,
                            IsChecked = true
                        }
                    ]
                }
            ];

            // The array is copied into a List so it can be handed to AddRange as a sequence of
            // PrintVariable.
            var variableList = new List<PrintVariable>(ownVariables);
            // A new default instance of the base options is created on every call, so each result
            // starts from its own list and does not share entries with earlier calls.
            var variables = DeckblattReportOptionen.CreateDefault().Variables;
            // AddRange appends, so the cover-page variables keep their positions at the front and
            // the simulation entries follow them; for example, with three base variables the table
            // of contents lands at index three.
            variables.AddRange(variableList);

            // Only Variables is set here; the filter properties and ReportModel stay null until a
            // caller assigns them.
            return new SimulationReportOptions { Variables = variables };
        }
        #endregion //Public Methods
        #endregion //Methods

        #region Properties

        /// <summary>
        /// Gets or sets the Filter der Fließwege, wird nicht im Bericht angezeigt, aber im Cache-File zwischengespeichert.
        /// </summary>
        /// <value>Der Filter der Fließwege.</value>
        [XmlIgnore]
        public string? FließwegFilter { get; set; }

        /// <summary>
        /// Gets or sets die zu druckenden Objekte.
        /// </summary>
        /// <value>Die zu druckenden Objekte.</value>
        [XmlIgnore]
        public List<SelectableSimulationObject>? SimulationRootObjects { get; set; }

        /// <summary>
        /// Gets or sets die anzuzeigenden Kesselobjekte.
        /// </summary>
        /// <value>Gibt die anzuzeigenden Kesselobjekte.</value>
        [XmlIgnore]
        public List<Symbols.Boiler>? FilteredBoilers { get; set; }

        /// <summary>
        /// Gibt oder setzt die anzuzeigenden Spuelsystemobjekte.
        /// </summary>
        /// <value>Gibt die anzuzeigenden Spuelsystemobjekte.</value>
        [XmlIgnore]
        public List<FlushingSystem>? FilteredFlushingSystems { get; set; }

        /// <summary>
        /// Gibt oder setzt Die anzuzeigenden Fließwegnamen.
        /// </summary>
        /// <value>Gibt die anzuzeigenden Fließwegnamen.</value>
        [XmlIgnore]
        public IEnumerable<string>? FilteredFlowpaths { get; set; }

        /// <summary>
        /// Gets or sets the report model.
        /// </summary>
        /// <value>
        /// Gibt das <see cref="SimulationReportModel"/>.
        /// </value>
        [XmlIgnore]
        public SimulationReportModel? ReportModel { get; set; }

    #endregion
}
