/*
 * Tests section detection on small cold-water networks, and the flow paths built from those
 * sections. StartFilter feeds the network at one given connection, and Navigation pairs it with a
 * navigator as the single sub-network. Erkenne runs TeilstreckenErkennungsRegel with a visitor and
 * factory that create plain Teilstrecke objects. The tests expect a branch to split the network
 * into three sections at one shared node, a ring to become one section that closes on its entry
 * node, and one flow path from the feed into each branch.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.UiServices.Messages;
using Talrovel.Core.Hydraulic.Services.FließwegErkennung;
using Talrovel.Core.Hydraulic.Services.NetzwerkNavigation;
using Talrovel.Core.Hydraulic.Services.TeilstreckenErkennung;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Core.PipeNetwork.Model;
using Talrovel.Core.PipeNetwork.Model.Bauteile;
using Xunit;

namespace HydraulicServices.Tests
{
    public class TeilstreckenErkennungsTests
    {
        private class KaltwasserNavigator : NetworkNavigator
        {
            public override Medium[] BesuchbareMedien => new[] { Medium.Trinkwasserkalt };

            public override bool IstSammelNetzwerkNavigator => false;
        }

        // A trade's start filter: the network is fed at the given connection.
        private class StartFilter : AnschlussErmittlungsFilter
        {
            /// <summary>
            /// The feed connection; GetAnfangsAnschlüsse compares candidates with it by reference.
            /// </summary>
            private readonly Anschluss _start;

            public StartFilter(Anschluss start) : base(new KaltwasserNavigator()) => _start = start;

            protected override IEnumerable<MediumAnschlüsse> GetAnfangsAnschlüsse(IPipeNetwork netzwerk)
                => ErmittleAnfangsAnschlüsse(netzwerk, NetworkNavigator.BesuchbareMedien, new Predicate<Anschluss>[] { a => a == _start });

            protected override IEnumerable<Anschluss> SucheAnfangsAnschlüsseVonAnschlussInBauteil(Anschluss anschluss)
                => SucheAnfangsAnschlüsseVonAnschlussInBauteil(anschluss, false);
        }

        private class Navigation : NetzwerkNavigationsParameter
        {
            public Navigation(Anschluss start)
                : base(new[] { new SubNetzwerkNavigationsParameter(new StartFilter(start), new KaltwasserNavigator()) }) { }
        }

        /// <summary>
        /// Pipes join only where they share an end point; the y coordinate lets a branch leave the
        /// x axis.
        /// </summary>
        private static BauteilMitZweiAnschlüssen Rohr(TestNetzwerk netz, double x1, double y1, double x2, double y2)
        {
            var rohr = new BauteilMitZweiAnschlüssen();
            rohr.Anschluss1.Medium = Medium.Trinkwasserkalt;
            rohr.Anschluss2.Medium = Medium.Trinkwasserkalt;
            netz.AddObject(rohr, new PointWithMedium(x1, y1, 0, Medium.Trinkwasserkalt), new PointWithMedium(x2, y2, 0, Medium.Trinkwasserkalt));
            return rohr;
        }

        internal static Teilstrecke[] Erkenne(TestNetzwerk netz, Anschluss start)
        {
            var visitor = new TeilstreckenVisitor<Teilstrecke>(
                new TeilstreckenFactory<Teilstrecke>((e, m, a1, a2, a3, a4, id) => new Teilstrecke(e, m, a1, a2, a3, a4, id)));
            // Each call gets a new message collection; no test reads it.
            var regel = new TeilstreckenErkennungsRegel<Teilstrecke>(visitor, new MessageCollection());
            // ToArray lets each test count and search the sections more than once.
            return regel.ErkenneTeilstrecken(netz, new Navigation(start)).ToArray();
        }

        [Fact]
        public void Verzweigung_TeiltDasNetzInTeilstreckenZwischenKnoten()
        {
            var netz = new TestNetzwerk();
            // rohr1 and rohr2 meet at (1,0) with only two pipe ends there, while rohr2, rohr3 and
            // rohr4 all meet at (2,0).
            var rohr1 = Rohr(netz, 0, 0, 1, 0);
            var rohr2 = Rohr(netz, 1, 0, 2, 0);
            var rohr3 = Rohr(netz, 2, 0, 3, 0);
            var rohr4 = Rohr(netz, 2, 0, 2, 1);

            var teilstrecken = Erkenne(netz, rohr1.Anschluss1);

            // The expected sections are rohr1 plus rohr2, rohr3 alone and rohr4 alone; a point
            // where only two pipes meet does not split a section.
            Assert.Equal(3, teilstrecken.Length);
            var zuleitung = teilstrecken.Single(ts => ts.Einbauteile.Contains(rohr1));
            Assert.Equal(new Einbauteil[] { rohr1, rohr2 }, zuleitung.Einbauteile);
            var abzweig3 = teilstrecken.Single(ts => ts.Einbauteile.SequenceEqual(new[] { rohr3 }));
            var abzweig4 = teilstrecken.Single(ts => ts.Einbauteile.SequenceEqual(new[] { rohr4 }));
            // The branch point is one node that joins all three sections.
            Assert.Same(zuleitung.EndNode, abzweig3.StartNode);
            Assert.Same(zuleitung.EndNode, abzweig4.StartNode);
            // All three sections meet at the branch node.
            Assert.Equal(3, zuleitung.EndNode.Teilstrecken.Count());
            Assert.Equal(Medium.Trinkwasserkalt, zuleitung.Medium);
        }

        [Fact]
        public void Masche_BesuchtJedesRohrNurEinmal_UndSchliesstDieTeilstreckeAmSchonBesuchtenKnoten()
        {
            // A ring 1-2-3-4 behind a feed pipe: each pipe belongs to exactly one section.
            var netz = new TestNetzwerk();
            var zuleitung = Rohr(netz, -1, 0, 0, 0);
            // The ring runs (0,0), (1,0), (1,1), (0,1) and back to (0,0), where the feed also
            // ends, so three pipe ends meet there.
            var ring = new[] { Rohr(netz, 0, 0, 1, 0), Rohr(netz, 1, 0, 1, 1), Rohr(netz, 1, 1, 0, 1), Rohr(netz, 0, 1, 0, 0) };

            var teilstrecken = Erkenne(netz, zuleitung.Anschluss1);

            Assert.Equal(2, teilstrecken.Length);
            var einspeisung = teilstrecken.Single(ts => ts.Einbauteile.SequenceEqual(new[] { zuleitung }));
            var ringStrecke = teilstrecken.Single(ts => ts != einspeisung);
            // The ring pipes are expected in drawing order, each once.
            Assert.Equal(ring, ringStrecke.Einbauteile);
            // The ring closes on the node where the feed enters it.
            Assert.Same(einspeisung.EndNode, ringStrecke.StartNode);
            Assert.Same(einspeisung.EndNode, ringStrecke.EndNode);
        }

        [Fact]
        public void Fliesswege_FuehrenVonDerZuleitungInJedenAbzweig()
        {
            var netz = new TestNetzwerk();
            var rohr1 = Rohr(netz, 0, 0, 1, 0);
            var rohr2 = Rohr(netz, 1, 0, 2, 0);
            var rohr3 = Rohr(netz, 2, 0, 3, 0);
            var rohr4 = Rohr(netz, 2, 0, 2, 1);
            var teilstrecken = Erkenne(netz, rohr1.Anschluss1);

            // The flow path rule works on a chain-detection rule and reads only the sections
            // Erkenne found.
            var fließwege = new FließwegeErkennungsRegel(new TeilstreckenKettenErkennungsRegel())
                .ErkenneFließwege(teilstrecken).ToArray();

            // One path for each branch end, rohr3 and rohr4.
            Assert.Equal(2, fließwege.Length);
            Assert.All(fließwege, fw => Assert.Equal(new Einbauteil[] { rohr1, rohr2 }, fw.Teilstrecken.First().Einbauteile));
            // Both sides are sorted by ObjectId, so the order of the paths does not matter.
            Assert.Equal(new[] { rohr3, rohr4 }.OrderBy(r => r.ObjectId),
                fließwege.Select(fw => (BauteilMitZweiAnschlüssen)fw.Teilstrecken.Last().Einbauteile.Single()).OrderBy(r => r.ObjectId));
            // Each path must get its own id.
            Assert.NotEqual(fließwege[0].FließwegId, fließwege[1].FließwegId);
        }
    }
}
