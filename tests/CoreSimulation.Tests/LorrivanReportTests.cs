/*
 * Builds a small two-outlet network and its hydraulic map, runs the flushing simulation with a
 * consistent strategy, checks the sequence overview table row by row, and then exports a full
 * report to a PDF file. The nested Layout, Environment and PrintService classes give the print
 * service empty page texts, an empty variable set and the first layout found for a model. With
 * these the export needs no user settings. Each test instance owns a fresh temporary folder,
 * created in the constructor and deleted with its contents in Dispose, and the PDF is written
 * there.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using evrilix.Reporting;
using Simulation.Tests;
using Talrovel.Api.Upw.HydraulicMap;
using Talrovel.Lorrivan.Simulation;
using Talrovel.Lorrivan.Simulation.Reporting;
using Talrovel.Lorrivan.Simulation.Reporting.ReportGenerators;
using Talrovel.Lorrivan.Simulation.Reporting.ReportOptions;
using Talrovel.Lorrivan.Simulation.Strategies.FlushingStrategies;
using Talrovel.Lorrivan.Simulation.Ui.Model.Extensions;
using Talrovel.Printing.Contracts;
using Talrovel.Printing.Contracts.UniversalReportModel;
using Talrovel.Printing.Contracts.Variables;
using Talrovel.Printing.ListAndLabel.Services;
using Xunit;

namespace CoreSimulation.Tests
{
    public sealed class LorrivanReportTests : IDisposable
    {
        /// <summary>
        /// Page layout options with every header, footer and logo text empty, so nothing outside
        /// the report model appears on the pages.
        /// </summary>
        private class Layout : ISeitenLayoutOptionen
        {
            public string Firmenlogo => string.Empty;
            public string FußzeileLinks1 => string.Empty;
            public string FußzeileLinks2 => string.Empty;
            public string FußzeileLinks3 => string.Empty;
            public string FußzeileMitte1 => string.Empty;
            public string FußzeileMitte2 => string.Empty;
            public string FußzeileMitte3 => string.Empty;
            public string FußzeileRechts1 => string.Empty;
            public string FußzeileRechts2 => string.Empty;
            public string FußzeileRechts3 => string.Empty;
            public string Kopfzeile1 => string.Empty;
            public string Kopfzeile2 => string.Empty;
        }

        /// <summary>
        /// Supplies an empty variable environment, so no report variable gets a value from outside
        /// the report model.
        /// </summary>
        private class Environment : IVariableEnvironmentProvider
        {
            public VariableEnvironment CurrentEnvironment { get; } = new VariableEnvironment(new Dictionary<string, string>());
        }

        private class PrintService : ListAndLabelPrintService
        {
            // the layouts shipped in the program folder (the test's output folder, the current folder of the run)
            public PrintService(string directory) : base(directory, () => new Layout(), new Environment())
            {
            }

            /// <summary>
            /// The layout is chosen without asking anyone: it is the first layout the base class
            /// lists for the model, or null when none is listed.
            /// </summary>
            protected override ReportLayout GetLayout(object reportModel) => GetReportLayouts(reportModel).FirstOrDefault();
        }

        /// <summary>
        /// A new GUID without dashes makes the folder unique to this test instance, so repeated or
        /// parallel runs do not share output files.
        /// </summary>
        private readonly string _directory = Path.Combine(Path.GetTempPath(), "CoreSimulation.Tests." + Guid.NewGuid().ToString("N"));

        public LorrivanReportTests() => Directory.CreateDirectory(_directory);

        /// <summary>
        /// The delete is recursive, so the exported PDF goes with the folder.
        /// </summary>
        public void Dispose() => Directory.Delete(_directory, true);

        [Fact]
        public void ReportListsEachFlushingStepWithItsOutletAndFlowPathAndIsWritten()
        {
            var network = TestNetwork.Create();
            // Sections A, B and C carry S, E1 and E2. Path 1 runs A then B, and path 2 runs A then
            // C. There are no circulation paths or systems. The two components' designations WT 1
            // and WT 2 are what the report must show.
            var map = new Map(
                new[] { new Section("A", new[] { "S" }), new Section("B", new[] { "E1" }), new Section("C", new[] { "E2" }) },
                new[] { new Flowpath("1", new[] { "A", "B" }), new Flowpath("2", new[] { "A", "C" }) },
                new Flowpath[0],
                new[]
                {
                    new Component("E1", "ACME", "W1", "Waschtisch", "", new Dictionary<string, string> { { "Bauteilbezeichnung", "WT 1" } }),
                    new Component("E2", "ACME", "W2", "Waschtisch", "", new Dictionary<string, string> { { "Bauteilbezeichnung", "WT 2" } })
                },
                new CirculationSystem[0]);
            var strategy = new ConsistentStrategy();
            // The strategy's flushing table for this network and map drives the simulation. The
            // extended result adds the strategy, the map and the name 'Netz 1', which later
            // appears in the PDF.
            var result = new LorrivanSimulation().Simulate(network, strategy.GetFlushingTable(network, map));
            var extended = result.CreateExtendedSimulationResult(strategy, map, network, "Netz 1");

            // The report generator's record with its sequence overview; its dashboard picture is rendered by WPF,
            // which does not run here (the other tables' generators are internal to the report).
            var overview = SequenzÜbersichtTableGenerator.GetSequenzÜbersichtTable(extended, map);
            // Each record becomes a name-to-value dictionary so its fields can be checked by name.
            // ToDictionary throws if a record repeats a field name.
            var rows = overview.Records.Select(r => r.Fields.ToDictionary(f => f.Name, f => f.Value)).ToArray();
            Assert.Equal(result.FlushingResults.Count(), rows.Length);
            // Rows and steps are paired by position, so the table must keep the simulation's step
            // order. Each step flushes a single outlet: E1 lies on path 1 and E2 on path 2.
            foreach (var (row, step) in rows.Zip(result.FlushingResults, (r, s) => (r, s)))
            {
                string outlet = step.EndPointResults.Single().Id.Value;
                Assert.Equal(outlet == "E1" ? "WT 1" : "WT 2", row["Bauteilbezeichnung"]);
                Assert.Equal(outlet == "E1" ? "1" : "2", row["Fließwegnummer"]);
                Assert.Equal(step.Number, row["LaufendeNummer"]);
            }
            // The last row carries the whole flushing time.
            Assert.Equal(result.TotalFlushingTime.GetRounded(), rows.Last()["Gesamtdauer"]);

            // The overview is nested in a record of the StrategyNetworkResultTable, next to the
            // strategy's name and the extended result's name.
            var record = new Talrovel.Printing.Contracts.UniversalReportModel.Record(new[] { overview },
                new[] { new Field("Strategiename", typeof(string), strategy.Name), new Field("StrategieUndStartbauteilName", typeof(string), extended.Name) });
            var options = LorrivanSimulationReportOptions.CreateDefault();
            // Root objects are derived from the one extended result, so the options know which
            // results the report covers.
            options.SimulationRootObjects = LorrivanSimulationReportGenerator.GetSimulationRootObjects(new[] { extended }, null);
            var model = new LorrivanSimulationReportDataModel(new Field[0], new[] { new Table("StrategyNetworkResultTable", new[] { record }) },
                "WaterExchangeSimulationReport", options, new[] { extended }, map);

            var service = new PrintService(_directory);
            var target = Path.Combine(_directory, "Spülung.pdf");
            // Single fails the test unless exactly one layout matches this report model.
            service.ExportReport(model, service.GetReportLayouts(model).Single(), LlExportTarget.PDF, target);

            // The PDF is read as plain text. The assertions find the report name, the
            // strategy-and-start name and both designations in it.
            var text = File.ReadAllText(target);
            Assert.Contains("ReportBezeichnung = Simulation Wasserentnahme", text);
            Assert.Contains("StrategieUndStartbauteilName=Netz 1", text);
            Assert.Contains("WT 1", text);
            Assert.Contains("WT 2", text);
        }
    }
}
