/*
 * Tests the shared type detection through a rule that maps the three generic section types to
 * drinking-water types and switches off start-line and single-feed detection. Strecke builds a
 * one-pipe section between two nodes and registers it on both. The detection gets a list of chains
 * and a list of all sections, and writes each detected type into
 * Merkmale.TeilstreckenTypAusZeichnung.
 */
using System.Collections.Generic;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Core.Hydraulic.Fluid.Services.TeilstreckenErkennung;
using Talrovel.Core.Hydraulic.Services.FließwegErkennung;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Core.PipeNetwork.Model;
using Talrovel.Core.PipeNetwork.Model.Bauteile;
using Xunit;

namespace HydraulicFluid.Tests
{
    /// <summary>
    /// The section type detection that the drinking-water and heating detection derive from.
    /// </summary>
    public class TeilstreckenTypErkennungsTests
    {
        // The section types of the drinking-water detection (079); single feeds and start lines are not detected here.
        private class TypRegel : FluidTeilstreckenTypErmittlungsRegel
        {
            protected override TeilstreckenTyp StockwerksLeitungsTyp => TeilstreckenTyp.Trinkwasser.StockwerksLeitung;
            protected override TeilstreckenTyp SteigOderFallLeitungsTyp => TeilstreckenTyp.Trinkwasser.SteigOderFallLeitung;
            protected override TeilstreckenTyp VerteilungsLeitungsTyp => TeilstreckenTyp.Trinkwasser.VerteilungsLeitung;
            protected override void ErkenneStartleitungsTyp(Teilstrecke teilstrecke) { }
            protected override void ErkenneEinzelZuleitungen(IEnumerable<ITeilstreckenKette> teilstreckenketten) { }
        }

        /// <summary>
        /// Entry and exit sit on a single connection each: Anschluss1 and Anschluss2 of the one
        /// pipe.
        /// </summary>
        private static Teilstrecke Strecke(TestNetzwerk netz, Medium medium, PointWithMedium von, PointWithMedium nach, ITeilstreckenNode start, ITeilstreckenNode ende)
        {
            var rohr = new BauteilMitZweiAnschlüssen();
            netz.AddObject(rohr, von, nach);
            var ts = new Teilstrecke(new Einbauteil[] { rohr }, medium, rohr.Anschluss1, rohr.Anschluss1, rohr.Anschluss2, rohr.Anschluss2) { StartNode = start, EndNode = ende };
            start.Add(ts);
            ende.Add(ts);
            return ts;
        }

        [Fact]
        public void Stockwerksleitungen_vor_einer_Steigleitung_und_hinter_dem_Trinkwasseranschluss_werden_Verteilungsleitungen()
        {
            var netz = new TestNetzwerk();
            var n0 = new TeilstreckenNode("0");
            var n1 = new TeilstreckenNode("1");
            var n2 = new TeilstreckenNode("2");
            var n3 = new TeilstreckenNode("3");
            var n4 = new TeilstreckenNode("4");
            // A floor pipe, then a riser of 4 m: the floor pipe feeds the riser.
            var boden = Strecke(netz, Medium.Trinkwasserkalt, new PointWithMedium(0, 0, 0), new PointWithMedium(5, 0, 0), n0, n1);
            // Its ends share x and y and differ by 4 in height, so it is expected to be typed as a
            // riser.
            var steig = Strecke(netz, Medium.Trinkwasserkalt, new PointWithMedium(5, 0, 0), new PointWithMedium(5, 0, 4), n1, n2);
            // Cold water behind a drinking-water house connection: a chain of one floor pipe.
            var anschluss = Strecke(netz, Medium.Trinkwasser, new PointWithMedium(10, 0, 0), new PointWithMedium(11, 0, 0), n3, n4);
            // The house connection is set as if drawn that way, and the test expects detection to
            // leave it unchanged.
            anschluss.Merkmale.TeilstreckenTypAusZeichnung = TeilstreckenTyp.Trinkwasser.HausanschlussLeitung;
            // The cold-water section shares node n4 with the house connection but carries a
            // different medium.
            var kaltwasser = Strecke(netz, Medium.Kaltwasser, new PointWithMedium(11, 0, 0), new PointWithMedium(15, 0, 0), n4, new TeilstreckenNode("5"));

            new TypRegel().ErkenneTeilstreckenTypen(
                new ITeilstreckenKette[] { new TeilstreckenKette<Teilstrecke>(new[] { boden, steig }), new TeilstreckenKette<Teilstrecke>(new[] { kaltwasser }) },
                new[] { boden, steig, anschluss, kaltwasser });

            Assert.Equal(TeilstreckenTyp.Trinkwasser.SteigOderFallLeitung, steig.Merkmale.TeilstreckenTypAusZeichnung);
            // The floor pipe before the riser and the cold-water pipe behind the house connection
            // both become distribution lines.
            Assert.Equal(TeilstreckenTyp.Trinkwasser.VerteilungsLeitung, boden.Merkmale.TeilstreckenTypAusZeichnung);
            Assert.Equal(TeilstreckenTyp.Trinkwasser.VerteilungsLeitung, kaltwasser.Merkmale.TeilstreckenTypAusZeichnung);
            Assert.Equal(TeilstreckenTyp.Trinkwasser.HausanschlussLeitung, anschluss.Merkmale.TeilstreckenTypAusZeichnung);
        }
    }
}
