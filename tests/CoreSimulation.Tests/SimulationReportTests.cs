/*
 * Checks the report tables built from simulated networks and the export of a simulation report to
 * PDF. Load builds a simulation core over the test's Data folder and lets a test edit the loaded
 * dcs model before SetModel. SimulatedCirculation and SimulatedFlushing then run the circulation
 * or the flushing simulation and wait for SimulationStoped. Tables from the pump and flushing
 * generators are read through Row. NewModel wraps a core, options and tables into a report model
 * whose root objects come from that core.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using evrilix.Reporting;
using Talrovel.Common.Installation;
using Talrovel.Common.UiServices.Progress;
using Talrovel.Core.Hydraulic.Reporting.Simulation.ReportModels;
using Talrovel.Core.Hydraulic.Reporting.Simulation.ReportModels.Generators;
using Talrovel.Core.Hydraulic.Reporting.Simulation.ReportOptions;
using Talrovel.Core.Material.Implementation;
using Talrovel.Core.Material.Model;
using Talrovel.Core.PipeNetwork.Model.Rooms;
using Talrovel.Core.Simulation;
using Talrovel.Core.Simulation.Contracts.Model;
using Talrovel.Core.Simulation.Flushing;
using Talrovel.Material.Articles.Contract.Model;
using Talrovel.Printing.Contracts;
using Talrovel.Printing.Contracts.UniversalReportModel;
using Talrovel.Printing.Contracts.Variables;
using Talrovel.Printing.ListAndLabel.Services;
using Xunit;
using Record = Talrovel.Printing.Contracts.UniversalReportModel.Record;

namespace CoreSimulation.Tests
{
    public sealed class SimulationReportTests : IDisposable
    {
        /// <summary>
        /// Empty header, footer and logo texts, so the exported pages carry only the report model's
        /// content.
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
        /// An empty variable environment, so no value reaches the report from outside its model.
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
            /// Takes the first layout found for the model, or null if there is none, so no one has
            /// to choose a layout.
            /// </summary>
            protected override ReportLayout GetLayout(object reportModel) => GetReportLayouts(reportModel).FirstOrDefault();
        }

        /// <summary>A project without rooms.</summary>
        private class NoRooms : IRaumRepository
        {
            /// <summary>
            /// Every room lookup returns null, so generators that place pipes or pumps in rooms
            /// find no room.
            /// </summary>
            public RaumInfo TryGetRaumInfo(string oks) => null;
        }

        /// <summary>
        /// A new GUID without dashes makes the folder unique to this test instance; Dispose removes
        /// it with everything exported into it.
        /// </summary>
        private readonly string _directory = Path.Combine(Path.GetTempPath(), "CoreSimulation.Tests." + Guid.NewGuid().ToString("N"));

        public SimulationReportTests() => Directory.CreateDirectory(_directory);

        public void Dispose() => Directory.Delete(_directory, true);

        /// <summary>
        /// The optional change runs on the loaded model before SetModel, so the core builds its
        /// boilers from the edited model. A null change leaves the file's model as it is.
        /// </summary>
        private static SimulationCore Load(string file, Action<dcs> change = null)
        {
            string data = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Data");
            var manufacturers = new ManufacturerRepository(Path.Combine(data, "Material"), new ManufacturerData[0]);
            var core = new SimulationCore(new ProductData(data), new MaterialRepository(Path.Combine(data, "Material"), string.Empty, new AssortmentId("DE"), manufacturers), manufacturers);
            var model = SimulationModelPersistor.Load(Path.Combine(data, file));
            change?.Invoke(model);
            core.SetModel(model);
            return core;
        }

        /// <summary>The circulation network, its flow paths numbered as the program numbers them; riser B's supply is longer (20 m).</summary>
        private static SimulationCore SimulatedCirculation()
        {
            var core = Load("circulation.dcs", model =>
            {
                model.boiler[0].flowpathlist[0].id = "1";
                model.boiler[0].flowpathlist[1].id = "2";
                // Lengthening this section makes riser B's supply 10 m + 20 m, which makes path 2
                // the pump's longest path.
                model.boiler[0].sectionlist[2].length = 20;
            });
            // The handler is attached before Simulation starts, so the stop cannot be missed. The
            // test continues only after the run has ended, or it fails after 60 s.
            using (var stopped = new ManualResetEvent(false))
            {
                core.SimulationStoped += (s, e) => stopped.Set();
                core.Simulation();
                Assert.True(stopped.WaitOne(TimeSpan.FromSeconds(60)));
            }
            return core;
        }

        /// <summary>The flushing network, its system's flushing run to its end.</summary>
        private static FlushingSystem SimulatedFlushing()
        {
            var core = Load("flushing.dcs");
            var system = core.FlushingSystems.Single();
            using (var stopped = new ManualResetEvent(false))
            {
                core.SimulationStoped += (s, e) => stopped.Set();
                // The flushing run ends with the core raising SimulationStoped, which is what the
                // wait depends on.
                system.StartAnimation();
                Assert.True(stopped.WaitOne(TimeSpan.FromSeconds(60)));
            }
            return system;
        }

        /// <summary>
        /// Fields are grouped by name and the first value is kept, so a record that repeats a field
        /// name still yields one entry per name instead of throwing.
        /// </summary>
        private static Dictionary<string, object> Row(Record record) => record.Fields.GroupBy(f => f.Name).ToDictionary(g => g.Key, g => g.First().Value);

        private SimulationReportModel NewModel(SimulationCore core, SimulationReportOptions options, params Table[] tables)
        {
            // Root objects are recreated from the core before the model is built, so the options
            // describe the core's current boilers.
            options.SimulationRootObjects = SimulationReportGenerator.CreateSimulationRootObjects(core, null);
            return new SimulationReportModel(new ProgressManager(), options, core, core.MaterialRepository, core.ManufacturerRepository, _directory,
                new Field[0], tables, "SimulationReport");
        }

        [Fact]
        public void CirculationReportListsThePumpWithItsLongestPathSupplyAndReturnAndIsWritten()
        {
            var core = SimulatedCirculation();
            var pumps = core.Boilers.SelectMany(b => b.Pumps).ToArray();

            // The circulation pump table the report generator builds; the characteristic line and the logo are
            // drawn by the program, here there are none.
            var table = new CirculationPumpReportGenerator(Derivat.DE_N).GetZirkulationsPumpenTable(pumps, core.MaterialRepository, new NoRooms(),
                p => null, h => null);
            var row = Row(table.Records.Single());
            Assert.Equal("Z 25", row["Model"]);
            // The pump's longest path is riser B: 10 m + 20 m supply (hot water), 15 m + 10 m return (circulation).
            Assert.Equal("2", row["LaufendeNummer"]);
            // Only the start of each formatted length is compared. The total is 10 + 20 + 15 + 10
            // = 55, the supply is 10 + 20 = 30, and the return is 15 + 10 = 25.
            Assert.StartsWith("55", (string)row["Leitungslänge"]);
            Assert.StartsWith("30", (string)row["LeitungslängeVorlauf"]);
            Assert.StartsWith("25", (string)row["LeitungslängeRücklauf"]);

            var model = NewModel(core, SimulationReportOptions.CreateDefault(), table);
            var service = new PrintService(_directory);
            var target = Path.Combine(_directory, "Zirkulation.pdf");
            // Single fails the test unless exactly one layout matches this report model.
            service.ExportReport(model, service.GetReportLayouts(model).Single(), LlExportTarget.PDF, target);

            // The PDF is searched as text for the report name, the circulation pump table and the
            // longest path's number.
            var text = File.ReadAllText(target);
            Assert.Contains("ReportBezeichnung = Simulationsreport", text);
            Assert.Contains("ZirkulationspumpenTable", text);
            Assert.Contains("LaufendeNummer=2", text);
        }

        [Fact]
        public void CirculationReportListsAPumpThatLiesOnNoFlowPath()
        {
            var core = Load("circulation.dcs");
            var pump = core.Boilers.SelectMany(b => b.Pumps).Single();
            // A pump on a pipe that no flow path runs through: no flow path is assigned to it.
            pump.Flowpathes.Clear();

            var table = new CirculationPumpReportGenerator(Derivat.DE_N).GetZirkulationsPumpenTable(new[] { pump }, core.MaterialRepository, new NoRooms(),
                p => null, h => null);
            var row = Row(table.Records.Single());
            Assert.Equal("Z 25", row["Model"]);
            // The pump still gets its row, but with no flow path its path number stays null.
            Assert.Null(row["LaufendeNummer"]);
        }

        [Fact]
        public void OptionsChooseTheFlowPathsAndTheBoilersThatArePrinted()
        {
            var core = SimulatedCirculation();
            var options = SimulationReportOptions.CreateDefault();

            // No filter: every flow path; every boiler starts chosen.
            var model = NewModel(core, options);
            // With the default options and no filter text, both renamed paths '1' and '2' pass,
            // and the single boiler is chosen.
            Assert.Equal(new[] { "1", "2" }, options.FilteredFlowpaths);
            Assert.Same(core.Boilers.Single(), options.FilteredBoilers.Single());

            // The filter text '2' keeps only path 2. Clearing Print on the only root object drops
            // the boiler. Refresh recomputes both lists and the model's filtered objects, and the
            // filtered objects end up empty.
            options.FließwegFilter = "2";
            options.SimulationRootObjects.Single().Print = false;
            model.Refresh();
            Assert.Equal(new[] { "2" }, options.FilteredFlowpaths);
            Assert.Empty(options.FilteredBoilers);
            Assert.Empty(model.FilteredSimulationObjects);
        }

        [Fact]
        public void FlushingOverviewListsEachSectionUnderTheFirstObjectThatFlushesIt()
        {
            var system = SimulatedFlushing();

            // The last argument lets every entry through, so the overview holds the whole system.
            var overview = FlushingSystemReportGenerator.GetWasserwechselÜbersichtTable(new NoRooms(), new[] { system }, r => true);
            var record = overview.Records.Single();
            Assert.Equal("SP1", Row(record)["Name"]);
            var objects = record.Tables.Single(t => t.Name == "WwFlushingObjects").Records.ToArray();

            // B is flushed first, through the common pipe 1 and its own pipe 3; A then only adds its pipe 2.
            Assert.Equal(new[] { "B", "A" }, objects.Select(o => Row(o)["FließwegNummer"]));
            Assert.Equal(new[] { "1", "3" }, objects[0].Tables.Single().Records.Select(s => Row(s)["Id"]));
            Assert.Equal(new[] { "2" }, objects[1].Tables.Single().Records.Select(s => Row(s)["Id"]));

            // Marks left on the pipes by an earlier run do not carry over: the overview starts from unmarked pipes.
            foreach (var section in system.Sections)
                section.FlowpathMark = "A";
            var again = FlushingSystemReportGenerator.GetWasserwechselÜbersichtTable(new NoRooms(), new[] { system }, r => true);
            // The first object is B again, and it must still list 1 and 3 although every section
            // was marked 'A' just before.
            var first = again.Records.Single().Tables.Single(t => t.Name == "WwFlushingObjects").Records.First();
            Assert.Equal(new[] { "1", "3" }, first.Tables.Single().Records.Select(s => Row(s)["Id"]));
        }

        [Fact]
        public void FlowPathDetailsGiveEachValvesFlushingTimeAsItsVolumeOverItsFlow()
        {
            var system = SimulatedFlushing();

            var details = FlushingSystemReportGenerator.GetWasserwechselFließwegdetailsTable(new[] { system }, new NoRooms());
            // Rows are keyed by flow path id; ToDictionary would throw on two rows with the same
            // id.
            var rows = details.Records.Select(Row).ToDictionary(r => (string)r["FließwegNummer"]);

            // A: 4.91 l + 1.57 l at V1's 0.5 l/s, about 13 s; B: 4.91 l + 2.51 l at V2's 0.25 l/s, about 30 s,
            // as the simulation times each flushing.
            Assert.Equal(13, (double)rows["A"]["Spülzeit"], 0);
            // Worked out: (4.91 + 1.57) / 0.5 ≈ 12.96 s and (4.91 + 2.51) / 0.25 ≈ 29.7 s. Both
            // round to the expected whole seconds.
            Assert.Equal(30, (double)rows["B"]["Spülzeit"], 0);
            // Each path's value must match the simulation's own FullFlushingTime to six decimals,
            // so the report and the simulation time a flushing the same way.
            foreach (var flushingObject in system.FlushingObjects)
                Assert.Equal(flushingObject.FullFlushingTime, (double)rows[flushingObject.FlowpathId]["Spülzeit"], 6);
        }
    }
}
