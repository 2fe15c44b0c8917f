/*
 * Builds the default print-option tree for the simulation report. The base DeckblattReportOptionen
 * defaults come first, followed by the Inhaltsverzeichnis entry and the Entnahmestrategie group
 * with its four children. Two runtime properties carry the selected simulation objects and the
 * report model, and both are left out of XML serialization.
 */
using Talrovel.Lorrivan.Simulation.Reporting.ReportGenerators;
using Talrovel.Printing.Contracts;
using System.Collections.Generic;
using System.Xml.Serialization;


namespace Talrovel.Lorrivan.Simulation.Reporting.ReportOptions
{
    public class LorrivanSimulationReportOptions : DeckblattReportOptionen
    {
        private const string InhaltsverzeichnisId = "Inhaltsverzeichnis";
        private const string EntnahmestrategieId = "Entnahmestrategie";
        private const string DashboardId = "Dashboard";
        private const string SequenzübersichtId = "Sequenzübersicht";
        private const string SequenzdetailsId = "Sequenzdetails";
        private const string TsListeZurLetztenSequenzId = "TsListeZurLetztenSequenz";

        /// <summary>
        /// Declared new, so it hides the base CreateDefault; a call through the base type returns
        /// only the base defaults.
        /// </summary>
        public static new LorrivanSimulationReportOptions CreateDefault()
        {
            PrintVariable[] variables =
            {
                new PrintVariable { Id = InhaltsverzeichnisId, Name = Properties.Resources.SimulationReportOptions_Inhaltsverzeichnis },
                new PrintVariable
                {
                    Id = EntnahmestrategieId, Name = Properties.Resources.SimulationReportOptions_Entnahmestrategie, IsEnabled = true, IsChecked = true,
                    ChildVariables = new PrintVariable []
                    {
                        new PrintVariable{Id = DashboardId ,Name = Properties.Resources.SimulationReportOptions_Dashboard, IsEnabled = true, IsChecked = true},
                        new PrintVariable{Id = SequenzübersichtId ,Name = Properties.Resources.SimulationReportOptions_Sequenzübersicht, IsEnabled = true, IsChecked = true},
                        new PrintVariable{Id = SequenzdetailsId ,Name = Properties.Resources.SimulationReportOptions_Sequenzdetails, IsEnabled = true, IsChecked = true},
                        new PrintVariable{Id = TsListeZurLetztenSequenzId ,Name = Properties.Resources.SimulationReportOptions_TsListeZurLetztenSequenz, IsEnabled = true, IsChecked = false},
                    }
                },
                
            };

            var printVariables = new List<PrintVariable>(variables);
            // A fresh base default set is created on each call, and the new entries are appended
            // to its Variables list, so the base entries stay ahead of them.
            var defaultOptionen = DeckblattReportOptionen.CreateDefault().Variables;
            defaultOptionen.AddRange(printVariables);

            return new LorrivanSimulationReportOptions
            {
                Variables = defaultOptionen
            };
        }

        [XmlIgnore]
        public List<SelectableLorrivanSimulationObject> SimulationRootObjects { get; set; }

        [XmlIgnore]
        public LorrivanSimulationReportDataModel ReportModel { get; set; }
    }
}
