/*
 * Loads the sample pump catalogue in data/pumps and checks the model each file becomes, and how
 * load errors surface. The sample holds four articles: a pump with two curve levels, a lifting
 * station, a DEA and a vacuum pump. The error cases build small folders through TempFolderWith and
 * call PreLoadPumps, which is where reading happens and where the exceptions come from.
 */
using System;
using System.IO;
using System.Linq;
using Talrovel.Common.Domaintypes;
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Material.TechnicalData.Pumpen;
using Talrovel.Material.TechnicalData.PumpProviders.Model;
using Talrovel.Material.TechnicalData.PumpProviders.Repositories;
using Xunit;

namespace Pumps.Tests
{
    public class PumpRepositoryTests
    {
        private static readonly string DataPath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data", "pumps");

        /// <summary>
        /// Creates a unique folder under the temp path, writes each (Name, Content) pair as a text
        /// file, and returns the folder.
        /// </summary>
        private static string TempFolderWith(params (string Name, string Content)[] files)
        {
            var folder = Path.Combine(Path.GetTempPath(), "pumps-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            foreach (var file in files)
                File.WriteAllText(Path.Combine(folder, file.Name), file.Content);
            return folder;
        }

        [Fact]
        public void A_pump_file_loads_into_a_pump_whose_curves_give_head_and_power()
        {
            var repository = new PumpRepository(DataPath);

            // The lookup returns a sequence; Single requires exactly one pump for the link.
            var pump = (IPhysicalPump)repository.TryGetProdukte(new DatanormLink("ACME", "UP2560")).Single();

            Assert.Equal("UP 25-60", pump.Model);
            Assert.Equal(AvailablePumpOperatingModes.Both, pump.AvailablePumpOperatingModes);
            Assert.Equal(PumpenBauart.InlinePumpe, pump.Bauart);
            Assert.Equal("DN 25", pump.Anschluss.DnString);
            // The last argument is the precision in decimal places, not an absolute tolerance.
            Assert.Equal(110, pump.MaximaleFördermedienTemperatur.InGradC, 6);
            var level = pump.GetLevel("1");
            // Level 1 gives head 200 and power 52.5 at flow 1500. Read backwards, head 300 gives
            // flow 1000.
            Assert.Equal(200, level.GetFörderhöhe(1500), 6);
            Assert.Equal(52.5, level.GetLeistungsAufnahme(1500), 6);
            Assert.Equal(1000, level.GetVolumenstrom(300), 6);
            Assert.Equal(2000, level.MaxVolumenstrom);
            // Level 1 is the highest level and must be the same object as MaxLevel; level 2 is the
            // lowest.
            Assert.Same(level, pump.MaxLevel);
            Assert.Equal("2", pump.MinLevel.ID);
        }

        [Fact]
        public void The_power_between_two_levels_is_interpolated_by_head_and_is_zero_outside_them()
        {
            var pump = new PumpRepository(DataPath).Pumps[new DatanormLink("ACME", "UP2560")];

            // At 1500 l/h level 2 gives head 100 (power 26.5), level 1 head 200 (power 52.5).
            Assert.Equal(39.5, pump.BerechneLeistungsAufnahme(1500, 150), 6);
            // At the top level's head the power is that level's own value.
            Assert.Equal(52.5, pump.BerechneLeistungsAufnahme(1500, 200), 6);
            // Head 250 is above every level, so the result is exactly 0, not extrapolated.
            Assert.Equal(0, pump.BerechneLeistungsAufnahme(1500, 250));
        }

        [Fact]
        public void Each_file_kind_of_the_catalogue_becomes_its_own_model()
        {
            var pumps = new PumpRepository(DataPath).Pumps;

            // One entry per file, so each sample file holds a distinct article.
            Assert.Equal(4, pumps.Count);

            var station = (ILiftingStation)pumps[new DatanormLink("ACME", "HA200")];
            Assert.Equal(WastewaterType.WithoutExcrements, station.WastewaterType);
            Assert.Equal(PumpLocation.Underfloor, station.PumpLocation);
            Assert.Equal(200, station.ReservoirVolume.InLtr, 6);
            // The connections keep the file's order: DN 100, then DN 50.
            Assert.Equal(new[] { "DN 100", "DN 50" }, station.Anschlüsse.Select(a => a.DnString));

            var dea = (Dea)pumps[new DatanormLink("ACME", "DEA3")];
            Assert.Equal(DeaRegelung.StufenlosAllePumpen, dea.Regelung);
            Assert.Equal(AvailablePumpOperatingModes.Pmax, dea.AvailablePumpOperatingModes);
            // MaxP is reached through the settable-pressure interface, not the Dea type.
            Assert.Equal(6000, ((IPMinPMaxSetAblePump)dea).MaxP);

            var vacuumPump = (IVacuumPump)pumps[new DatanormLink("ACME", "VP1")];
            Assert.Equal(2, vacuumPump.MaximaleHöheSaugseite.InMeter, 6);
            // The allowed hose length falls as the suction height rises: 20 m at 1 m height, 10 m
            // at 3 m.
            Assert.Equal(20, vacuumPump.GetMaximaleSchlauchlänge(Länge.FromMeter(1)).InMeter, 6);
            Assert.Equal(10, vacuumPump.GetMaximaleSchlauchlänge(Länge.FromMeter(3)).InMeter, 6);
        }

        [Fact]
        public void Files_that_cannot_be_read_stop_the_load()
        {
            // A valid pump file, reused below to build a duplicate.
            var pumpFile = File.ReadAllText(Path.Combine(DataPath, "UP25-60.pump"));

            // A .pump file holding another root element is no pump.
            Assert.Throws<InvalidOperationException>(() =>
                new PumpRepository(TempFolderWith(("a.pump", "<dea company=\"ACME\" />"))).PreLoadPumps());
            // Two files for one article.
            Assert.Throws<ArgumentException>(() =>
                new PumpRepository(TempFolderWith(("a.pump", pumpFile), ("b.pump", pumpFile))).PreLoadPumps());
            // The encrypted form needs a key this code does not hold.
            Assert.Throws<NotSupportedException>(() =>
                new PumpRepository(TempFolderWith(("a.pump_x", "x"))).PreLoadPumps());
            // A missing folder is an empty catalogue.
            Assert.Empty(new PumpRepository(Path.Combine(DataPath, "missing")).GetAlleProdukte());
        }
    }
}
