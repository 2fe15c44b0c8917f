using System.Collections.Generic;
using System.Linq;
using Simulation.Tests;
using Talrovel.Api.Upw.HydraulicMap;
using Talrovel.Lorrivan.Simulation;
using Talrovel.Lorrivan.Simulation.Ui.Model.Extensions;
using Talrovel.Lorrivan.Simulation.Reporting.ReportGenerators;
using Talrovel.Lorrivan.Simulation.Strategies.FlushingStrategies;
using Xunit;

namespace CoreSimulation.Tests
{
    public class LorrivanReportTests
    {
        [Fact]
        public void ReportListsEachFlushingStepWithItsOutletAndFlowPath()
        {
            var network = TestNetwork.Create();
            var map = new Map(
                new[] { new Section("A", new[] { "S" }), new Section("B", new[] { "E1" }), new Section("C", new[] { "E2" }) },
                new[] { new Flowpath("1", new[] { "A", "B" }), new Flowpath("2", new[] { "A", "C" }) },
                new Flowpath[0],
                new[]
                {
                    new Component("E1", "ACME", "W1", "Waschtisch", "", new Dictionary<string, string> { { "Bauteilbezeichnung", "WT 1" } }),
                    new Component("E2", "ACME", "W1", "Waschtisch", "", new Dictionary<string, string> { { "Bauteilbezeichnung", "WT 2" } })
                },
                new CirculationSystem[0]);
            var strategy = new ConsistentStrategy();
            var table = strategy.GetFlushingTable(network, map);
            var result = new LorrivanSimulation().Simulate(network, table);

            // The report's sequence overview (its dashboard is rendered by WPF and is not run here).
            var overview = SequenzÜbersichtTableGenerator.GetSequenzÜbersichtTable(result.CreateExtendedSimulationResult(strategy, map, network, "Netz 1"), map);

            var rows = overview.Records.Select(r => r.Fields.ToDictionary(f => f.Name, f => f.Value)).ToArray();
            Assert.Equal(result.FlushingResults.Count(), rows.Length);
            foreach (var (row, step) in rows.Zip(result.FlushingResults, (r, s) => (r, s)))
            {
                string outlet = step.EndPointResults.Single().Id.Value;
                Assert.Equal(outlet == "E1" ? "WT 1" : "WT 2", row["Bauteilbezeichnung"]);
                Assert.Equal(outlet == "E1" ? "1" : "2", row["Fließwegnummer"]);
                Assert.Equal(step.Number, row["LaufendeNummer"]);
            }
            // The last row carries the whole flushing time.
            Assert.Equal(result.TotalFlushingTime.GetRounded(), rows.Last()["Gesamtdauer"]);
        }
    }
}
