/*
 * Checks three rules on sections built by hand with fixed nodes instead of detected ones, so each
 * test sets the topology exactly. VerbindeTeilstrecken must attach a return section to the supply
 * node at its shared network point, and which node is used depends on the supply's design flow
 * direction. The static KonvertiereMedium must spread a medium from a seed section to the sections
 * chained to it and reverse the ones drawn against the chain. The branch rule must record TA on a
 * T-piece's branch leg and TD on its run for one operating case.
 */
using System.Linq;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.UiServices.Messages;
using Talrovel.Core.Hydraulic.Bauteile.KomplexeBauteile;
using Talrovel.Core.Hydraulic.Services.Auslegung.NennweitenErmittlung;
using Talrovel.Core.Hydraulic.Services.TeilstreckenErkennung;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Core.PipeNetwork.Model;
using Talrovel.Core.PipeNetwork.Model.Bauteile;
using Talrovel.Material.TechnicalData.RohreFormstücke;
using Xunit;

namespace HydraulicServices.Tests
{
    /// <summary>
    /// The rules that join supply and return networks and that set the drawn connection situation
    /// at branches.
    /// </summary>
    public class TeilstreckenVerbindungsTests
    {
        /// <summary>
        /// The section holds one pipe: Anschluss1 is passed for both start arguments and Anschluss2
        /// for both end arguments. Adding the section to both nodes makes each node list the
        /// sections that meet there, which the Teilstrecken assertions and the chain through shared
        /// nodes depend on.
        /// </summary>
        private static Teilstrecke Strecke(Medium medium, BauteilMitZweiAnschlüssen rohr, ITeilstreckenNode start, ITeilstreckenNode ende)
        {
            var ts = new Teilstrecke(new Einbauteil[] { rohr }, medium, rohr.Anschluss1, rohr.Anschluss1, rohr.Anschluss2, rohr.Anschluss2) { StartNode = start, EndNode = ende };
            start.Add(ts);
            ende.Add(ts);
            return ts;
        }

        /// <summary>
        /// The named nodes must already exist in the network; every test creates them with
        /// CreateNode before calling this.
        /// </summary>
        private static BauteilMitZweiAnschlüssen Rohr(TestNetzwerk netz, string von, string nach)
        {
            var rohr = new BauteilMitZweiAnschlüssen();
            netz.AddObject(rohr, von, nach);
            return rohr;
        }

        [Fact]
        public void Ruecklauf_haengt_am_Ausgangsknoten_des_gegen_die_Zeichenrichtung_durchflossenen_Vorlaufs()
        {
            var netz = new TestNetzwerk();
            foreach (var id in new[] { "a", "b", "c" })
            {
                netz.CreateNode(id);
            }
            var vorlaufRohr = Rohr(netz, "a", "b");
            // Both pipes begin at a, so the supply and the return meet at that network point.
            var rücklaufRohr = Rohr(netz, "a", "c");
            var vorlauf = Strecke(Medium.HeizwasserVorlauf, vorlaufRohr, new TeilstreckenNode("v1"), new TeilstreckenNode("v2"));
            // The supply flows from b to a: its outlet is the pipe's first connection, at its start node.
            vorlauf.AuslegungsFließrichtung = Fließrichtung.VonEndeNachStart;
            var rücklauf = Strecke(Medium.HeizwasserRücklauf, rücklaufRohr, new TeilstreckenNode("r1"), new TeilstreckenNode("r2"));

            // Sections whose media are neither of the two arguments are not involved; here there
            // are only the two.
            new TeilstreckenVerbindungsRegel().VerbindeTeilstrecken(new[] { vorlauf, rücklauf }, Medium.HeizwasserVorlauf, Medium.HeizwasserRücklauf);

            // Point a is the supply's outlet and lies at its start node v1, so the return must
            // take over v1 as its own start node. The supply's end node v2 at b must not list the
            // return.
            Assert.Same(vorlauf.StartNode, rücklauf.StartNode);
            Assert.Contains(rücklauf, vorlauf.StartNode.Teilstrecken);
            Assert.DoesNotContain(rücklauf, vorlauf.EndNode.Teilstrecken);
        }

        [Fact]
        public void KonvertiereMedium_breitet_das_Medium_entlang_der_Kette_aus_und_kehrt_gegenlaeufige_Strecken_um()
        {
            var netz = new TestNetzwerk();
            foreach (var id in new[] { "a", "b", "c", "d" })
            {
                netz.CreateNode(id);
            }
            // The chain is n0–n1 (circulation), n1–n2 (middle) and n3–n2 (drawn the other way
            // round), so the warm sections link through n1 and n2.
            var n0 = new TeilstreckenNode("0");
            var n1 = new TeilstreckenNode("1");
            var n2 = new TeilstreckenNode("2");
            var n3 = new TeilstreckenNode("3");
            var zirkulation = Strecke(Medium.TrinkwasserZirkulation, Rohr(netz, "a", "b"), n0, n1);
            var mitte = Strecke(Medium.TrinkwasserWarm, Rohr(netz, "b", "c"), n1, n2);
            // Drawn the other way round: it ends where the middle section ends.
            var gegenläufig = Strecke(Medium.TrinkwasserWarm, Rohr(netz, "d", "c"), n3, n2);

            // The circulation section is the seed. Warm-water sections reached from it become
            // circulation, and the out list gives them in the order they were reached.
            TeilstreckenVerbindungsRegel.KonvertiereMedium(new[] { zirkulation, mitte, gegenläufig }, Medium.TrinkwasserWarm, Medium.TrinkwasserZirkulation, out var konvertiert);

            // Traced: from the seed at n1 to the middle section, then through n2 to the opposite
            // one. The seed does not appear in the list because it already had the target medium.
            Assert.Equal(new[] { mitte, gegenläufig }, konvertiert);
            Assert.All(konvertiert, ts => Assert.Equal(Medium.TrinkwasserZirkulation, ts.Medium));
            // The middle section is entered at its start node n1, so it keeps start-to-end. The
            // opposite one is entered at its end node n2, so it becomes end-to-start, both in its
            // design direction and in its design case.
            Assert.Equal(Fließrichtung.VonStartNachEnde, mitte.AuslegungsFließrichtung);
            Assert.Equal(Fließrichtung.VonEndeNachStart, gegenläufig.AuslegungsFließrichtung);
            Assert.Equal(Fließrichtung.VonEndeNachStart, gegenläufig.AuslegungsFall.Fließrichtung);
        }

        [Fact]
        public void Stromtrennung_am_Tstueck_gibt_dem_Abzweig_TA_und_dem_Durchgang_TD()
        {
            // A T-piece whose first leg is the branch; the flow enters on the run.
            var tstück = new Tstück();
            // Index 0 makes the first segment the branch, which leaves segments 1 and 2 as the two
            // legs of the run.
            tstück.Merkmale.IndexVonAbzweig = 0;
            var segmente = tstück.Einbauteile.ToArray();

            var knoten = new TeilstreckenNode("T");
            // The connections stay null because the rule works from segments and nodes here. The
            // feed ends at the T node, and the branch and the run both start there.
            var zuleitung = new Teilstrecke(new Einbauteil[] { segmente[1] }, Medium.Trinkwasserkalt, null, null, null, null) { StartNode = new TeilstreckenNode("0"), EndNode = knoten };
            var abzweig = new Teilstrecke(new Einbauteil[] { segmente[0] }, Medium.Trinkwasserkalt, null, null, null, null) { StartNode = knoten, EndNode = new TeilstreckenNode("1") };
            var durchgang = new Teilstrecke(new Einbauteil[] { segmente[2] }, Medium.Trinkwasserkalt, null, null, null, null) { StartNode = knoten, EndNode = new TeilstreckenNode("2") };
            // All three sections must be registered at the T node, or the rule would not see them
            // meet at the junction.
            knoten.Add(zuleitung);
            knoten.Add(abzweig);
            knoten.Add(durchgang);

            // Results are stored per operating case, so they are read back for Entnahme, the same
            // case passed here.
            new VerzweigungsBauteilAnschlussSituationErmittlungsRegel(new MessageCollection())
                .ErmittleAnschlussSituationen(new[] { zuleitung, abzweig, durchgang }, BetriebsFall.Entnahme);

            Assert.Equal(EinzelwiderstandsKurzzeichen.TA, abzweig.GetTeilstreckenDatenDesBetriebsFalls(BetriebsFall.Entnahme).GetVerzweigungsSegmentDaten(segmente[0]).AnschlussSituation);
            Assert.Equal(EinzelwiderstandsKurzzeichen.TD, durchgang.GetTeilstreckenDatenDesBetriebsFalls(BetriebsFall.Entnahme).GetVerzweigungsSegmentDaten(segmente[2]).AnschlussSituation);
        }
    }
}
