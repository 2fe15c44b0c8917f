using System;
using System.Linq;
using Talrovel.Common.Domaintypes;
using Talrovel.Core.Hydraulic.Heizung.Gleichzeitigkeiten;
using Xunit;

namespace Heating.Tests
{
    /// <summary>
    /// Simultaneity of decentral hot-water heaters on a heating network (167's
    /// GleichzeitigkeitsBerechnungsRegelnRepository and its rules), looked up by the id the heating
    /// options store.
    /// </summary>
    public class GleichzeitigkeitenTests
    {
        private static Leistung[] Kw(params double[] kw) => kw.Select(Leistung.FromKW).ToArray();

        [Fact]
        public void TheStoredRuleIdGivesTheFactorForFourEqualStations()
        {
            var regel = GleichzeitigkeitsBerechnungsRegelnRepository.GetGleichzeitigkeitsBerechnungsRegel("Vdi2072");

            // 0.03 + 0.5 / sqrt(4) + 0.47 / 4
            Assert.Equal(0.3975, regel.BerechneGleichzeitigkeitsFaktor(Kw(20, 20, 20, 20)), 6);
        }

        [Fact]
        public void Vdi2072WeighsTheLargestOutputsFirstAndOneStationRunsAlone()
        {
            var vdi = GleichzeitigkeitNachVdi2072.Vdi2072;
            // 1.59 stations run at once: all of the 40 kW one and 0.59 of the 30 kW one
            Assert.Equal((40 + 0.59 * 30) / 100.0, vdi.BerechneGleichzeitigkeitsFaktor(Kw(10, 30, 20, 40)), 6);
            Assert.Equal(1.0, vdi.BerechneGleichzeitigkeitsFaktor(Kw(25)));
        }

        [Fact]
        public void TheCountRulesUseOnlyTheNumberOfStations()
        {
            Assert.Equal(Math.Pow(4, -0.56) + 0.0083 * Math.Log(4) + 0.0007,
                GleichzeitigkeitNachDin4708.Din4708.BerechneGleichzeitigkeitsFaktor(Kw(5, 50, 10, 1)), 9);
            Assert.Equal(Math.Pow(4, -0.57), GleichzeitigkeitNachTuDresden.TuDresden.BerechneGleichzeitigkeitsFaktor(Kw(5, 50, 10, 1)), 9);
            Assert.Equal(1.0, GleichzeitigkeitNachTuDresden.TuDresden.BerechneGleichzeitigkeitsFaktor(Kw()));
        }

        [Fact]
        public void AnUnknownRuleIdIsRejected()
        {
            Assert.Throws<InvalidOperationException>(() => GleichzeitigkeitsBerechnungsRegelnRepository.GetGleichzeitigkeitsBerechnungsRegel("Frei"));
        }
    }
}
