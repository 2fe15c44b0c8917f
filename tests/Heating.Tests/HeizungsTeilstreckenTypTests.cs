/*
 * Detects supply sections on small drawn networks, walking from one chosen start connection, and
 * then applies the heating rules for section types and lengths. StartFilter and Navigation
 * restrict detection to the single connection given, using the heating supply navigator. The tests
 * build the chains from the start to each end by hand from the detected sections and pass them,
 * together with all the sections, to the type rule. The last test skips detection: it builds a
 * section directly and checks how the length correction rule treats its drawn length for two
 * types.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.UiServices.Messages;
using Talrovel.Core.Hydraulic.Heizung.Bauteile.Verbraucher.Heizflächen;
using Talrovel.Core.Hydraulic.Heizung.Services.Erkennung.Teilstrecken;
using Talrovel.Core.Hydraulic.Heizung.Services.Navigation;
using Talrovel.Core.Hydraulic.Services.FließwegErkennung;
using Talrovel.Core.Hydraulic.Services.NetzwerkNavigation;
using Talrovel.Core.Hydraulic.Services.TeilstreckenErkennung;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Core.PipeNetwork.Model;
using Talrovel.Core.PipeNetwork.Model.Bauteile;
using Xunit;

namespace Heating.Tests
{
    /// <summary>
    /// The heating section type rule on sections detected from a drawn supply network: a pipe
    /// rising 2.5 m over 2 m is a riser for heating (its threshold is 2.4 m, the fluid default
    /// 2.55 m), the closing sections to the radiators are single supply lines.
    /// </summary>
    public class HeizungsTeilstreckenTypTests
    {
        private class StartFilter : AnschlussErmittlungsFilter
        {
            /// <summary>
            /// The only connection detection may start from.
            /// </summary>
            private readonly Anschluss _start;

            public StartFilter(NetworkNavigator navigator, Anschluss start) : base(navigator) => _start = start;

            protected override IEnumerable<MediumAnschlüsse> GetAnfangsAnschlüsse(IPipeNetwork netzwerk)
                => ErmittleAnfangsAnschlüsse(netzwerk, NetworkNavigator.BesuchbareMedien, a => a == _start);

            protected override IEnumerable<Anschluss> SucheAnfangsAnschlüsseVonAnschlussInBauteil(Anschluss anschluss)
                => SucheAnfangsAnschlüsseVonAnschlussInBauteil(anschluss, false);
        }

        private class Navigation : NetzwerkNavigationsParameter
        {
            public Navigation(NetworkNavigator navigator, Anschluss start)
                : base(new[] { new SubNetzwerkNavigationsParameter(new StartFilter(navigator, start), navigator) }) { }
        }

        private static BauteilMitZweiAnschlüssen Rohr(TestNetzwerk netz, double x1, double y1, double z1, double x2, double y2, double z2)
        {
            // A generic two-connection component rather than a pipe segment, with both connection
            // media set by hand before it is added.
            var rohr = new BauteilMitZweiAnschlüssen();
            rohr.Anschluss1.Medium = Medium.HeizwasserVorlauf;
            rohr.Anschluss2.Medium = Medium.HeizwasserVorlauf;
            netz.AddObject(rohr, new PointWithMedium(x1, y1, z1, Medium.HeizwasserVorlauf), new PointWithMedium(x2, y2, z2, Medium.HeizwasserVorlauf));
            // the drawn length, as the drawing sets it
            rohr.Länge = Länge.FromMeter(Math.Sqrt((x2 - x1) * (x2 - x1) + (y2 - y1) * (y2 - y1) + (z2 - z1) * (z2 - z1)));
            // The component is returned so that tests can start detection at its Anschluss1 or
            // find its section again.
            return rohr;
        }

        private static HeizKörper Heizkörper(TestNetzwerk netz, double x, double y, double z)
        {
            var heizkörper = new HeizKörper();
            // The radiator's return point lies 1 m away in −y at the same height as its supply
            // point.
            netz.AddObject(heizkörper, new PointWithMedium(x, y, z, Medium.HeizwasserVorlauf), new PointWithMedium(x, y - 1, z, Medium.HeizwasserRücklauf));
            return heizkörper;
        }

        private static Teilstrecke[] Erkenne(TestNetzwerk netz, Anschluss start)
        {
            var visitor = new TeilstreckenVisitor<Teilstrecke>(
                new TeilstreckenFactory<Teilstrecke>((e, m, a1, a2, a3, a4, id) => new Teilstrecke(e, m, a1, a2, a3, a4, id)));
            // The messages are collected in a fresh collection and then discarded; only the
            // sections are returned.
            return new TeilstreckenErkennungsRegel<Teilstrecke>(visitor, new MessageCollection())
                .ErkenneTeilstrecken(netz, new Navigation(new HeizungsVorlaufNavigator(), start)).ToArray();
        }

        [Fact]
        public void RiserOfTwoAndAHalfMetresFeedsTwoRadiatorSupplyLines()
        {
            var netz = new TestNetzwerk();
            // a pipe rising 2.5 m over 2 m to the floor, where the run branches to two radiators
            var anfang = Rohr(netz, 0, 0, 0, 2, 0, 2.5);
            Rohr(netz, 2, 0, 2.5, 4, 0, 2.5);
            Rohr(netz, 2, 0, 2.5, 2, 2, 2.5);
            var hk1 = Heizkörper(netz, 4, 0, 2.5);
            var hk2 = Heizkörper(netz, 2, 2, 2.5);

            var teilstrecken = Erkenne(netz, anfang.Anschluss1);
            // The riser ends at the junction at (2, 0, 2.5), which splits the run into one closing
            // section per radiator.
            Assert.Equal(3, teilstrecken.Length);
            var steig = teilstrecken.Single(ts => ts.Einbauteile.Contains(anfang));
            var zu1 = teilstrecken.Single(ts => ts.Einbauteile.Contains(hk1.Vorlauf));
            var zu2 = teilstrecken.Single(ts => ts.Einbauteile.Contains(hk2.Vorlauf));

            // Each chain runs from the start to one radiator, and both share the riser section.
            var ketten = new[] { new TeilstreckenKette(new[] { steig, zu1 }), new TeilstreckenKette(new[] { steig, zu2 }) };
            new HeizungsTeilstreckenTypErmittlungsRegel().ErkenneTeilstreckenTypen(ketten, teilstrecken);

            Assert.Equal(TeilstreckenTyp.Heizung.SteigOderFallLeitung, steig.Merkmale.TeilstreckenTypAusZeichnung);
            Assert.Equal(TeilstreckenTyp.Heizung.EinzelZuleitung, zu1.Merkmale.TeilstreckenTypAusZeichnung);
            Assert.Equal(TeilstreckenTyp.Heizung.EinzelZuleitung, zu2.Merkmale.TeilstreckenTypAusZeichnung);
        }

        [Fact]
        public void ChainNotEndingAtAConsumerKeepsItsFloorLines()
        {
            var netz = new TestNetzwerk();
            var anfang = Rohr(netz, 0, 0, 0, 2, 0, 0);
            Rohr(netz, 2, 0, 0, 4, 0, 0);
            Rohr(netz, 2, 0, 0, 2, 2, 0);
            var hk = Heizkörper(netz, 4, 0, 0);

            var teilstrecken = Erkenne(netz, anfang.Anschluss1);
            var haupt = teilstrecken.Single(ts => ts.Einbauteile.Contains(anfang));
            var zu = teilstrecken.Single(ts => ts.Einbauteile.Contains(hk.Vorlauf));
            // The third section runs from the junction to the open pipe end at (2, 2, 0), where no
            // consumer is connected.
            var offen = teilstrecken.Single(ts => ts != haupt && ts != zu);

            var ketten = new[] { new TeilstreckenKette(new[] { haupt, zu }), new TeilstreckenKette(new[] { haupt, offen }) };
            new HeizungsTeilstreckenTypErmittlungsRegel().ErkenneTeilstreckenTypen(ketten, teilstrecken);

            // the branch that ends in an open pipe is no supply line, and the branching main line
            // stops the walk back from the radiator's supply line
            Assert.Equal(TeilstreckenTyp.Heizung.EinzelZuleitung, zu.Merkmale.TeilstreckenTypAusZeichnung);
            Assert.Equal(TeilstreckenTyp.Heizung.StockwerksLeitung, offen.Merkmale.TeilstreckenTypAusZeichnung);
            Assert.Equal(TeilstreckenTyp.Heizung.StockwerksLeitung, haupt.Merkmale.TeilstreckenTypAusZeichnung);
        }
        [Fact]
        public void UnderfloorHeatingSupplyLineLosesItsDrawnLength()
        {
            // The drawn 3 m is set on the component; no network is involved, and the section is
            // built by hand.
            var anfang = new BauteilMitZweiAnschlüssen { Länge = Länge.FromMeter(3) };
            var fbh = new FußbodenHeizung();
            var zuleitung = new Teilstrecke(new Einbauteil[] { anfang, fbh.Vorlauf }, Medium.HeizwasserVorlauf, null, null, null, null);
            var regel = new HeizungsTeilstreckenLängenKorrekturRegel();

            // as a floor line the drawn pipe counts
            zuleitung.Merkmale.TeilstreckenTyp = TeilstreckenTyp.Heizung.StockwerksLeitung;
            // The rule is run once per type, on the same section.
            regel.KorrigiereTeilstreckenLängen(new[] { zuleitung });
            Assert.Equal(3, zuleitung.GezeichneteLänge.InMeter, 6);

            // as the supply line of the underfloor heating it is part of the heating circuit
            zuleitung.Merkmale.TeilstreckenTyp = TeilstreckenTyp.Heizung.EinzelZuleitung;
            regel.KorrigiereTeilstreckenLängen(new[] { zuleitung });
            // After correction as a single supply line, both the section's drawn length and the
            // component's own length are zero, so the rule writes into the component itself.
            Assert.Equal(0, zuleitung.GezeichneteLänge.InMeter, 6);
            Assert.Equal(0, anfang.Länge.InMeter, 6);
        }
    }
}
