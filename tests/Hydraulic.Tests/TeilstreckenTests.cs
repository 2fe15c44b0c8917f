/*
 * Tests sections of a pipe network: how nodes link them in a given flow direction, how a flow path
 * sums their pipes, how ids continue from a predecessor, and how operating-case results are
 * stored. The static helpers Rohr and Teilstrecke are also used by FormstückTests. Each test links
 * nodes by hand, setting a section's StartNode or EndNode and adding the section to that node.
 */
using System;
using System.Linq;
using System.Windows.Media.Media3D;
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Common.Physics.Fluids;
using Talrovel.Core.Hydraulic.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Extensions;
using Talrovel.Core.Hydraulic.Fließwege;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Core.Hydraulic.Teilstrecken.Exceptions;
using Talrovel.Core.PipeNetwork.Model;
using Talrovel.Core.PipeNetwork.Model.Bauteile;
using Xunit;

namespace Hydraulic.Tests
{
    public class TeilstreckenTests
    {
        /// <summary>
        /// A pipe between two drawn points, as the network recognition hands it to a section.
        /// </summary>
        internal static PipeSegment Rohr(Point3D von, Point3D nach, string handle)
        {
            // Each end is connected to a new network node at the given point. The handle becomes
            // the ObjectId that flow paths and exceptions report.
            var rohr = new PipeSegment { ObjectId = handle };
            rohr.Anschluss1.ConnectTo(NetworkNode.CreateNode(von));
            rohr.Anschluss2.ConnectTo(NetworkNode.CreateNode(nach));
            return rohr;
        }

        internal static Teilstrecke Teilstrecke(string vorgänger, params Einbauteil[] einbauteile)
        {
            // The section's first and last connection pairs come from the first and last fitting;
            // with one fitting, both pairs come from the same pipe. Each fitting must have two
            // connections or the cast throws, and an empty array makes First throw.
            var erstes = einbauteile.First();
            var letztes = einbauteile.Last();
            return new Teilstrecke(einbauteile, Medium.Heizwasser, erstes.Anschluss1, ((BauteilMitZweiAnschlüssen)erstes).Anschluss2,
                letztes.Anschluss1, ((BauteilMitZweiAnschlüssen)letztes).Anschluss2, vorgänger);
        }

        [Fact]
        public void Sections_joined_at_a_node_form_a_flow_path_whose_length_and_neighbours_follow_the_flow()
        {
            // The feed from (0,0,0) to (3,4,0) is 5 m long. The outgoing section runs 2 m up and 1
            // m across, so the path is 5 + 2 + 1 = 8 m.
            var zuleitung = Teilstrecke("ts", Rohr(new Point3D(0, 0, 0), new Point3D(3, 4, 0), "A1"));
            var abgang = Teilstrecke("ts-ext", Rohr(new Point3D(3, 4, 0), new Point3D(3, 4, 2), "B1"), Rohr(new Point3D(3, 4, 2), new Point3D(3, 5, 2), "B2"));
            var start = new TeilstreckenNode("s");
            var knoten = new TeilstreckenNode("k");
            var ende = new TeilstreckenNode("e");
            // Each link is made on both sides: the section gets its node, and the node gets the
            // section.
            zuleitung.StartNode = start; start.Add(zuleitung);
            zuleitung.EndNode = knoten; knoten.Add(zuleitung);
            abgang.StartNode = knoten; knoten.Add(abgang);
            abgang.EndNode = ende; ende.Add(abgang);

            // In the heating case, the feed's outgoing sections are the other sections at its end
            // node, and it has no incoming ones at its start.
            var fall = zuleitung.GetTeilstreckenDatenDesBetriebsFalls(BetriebsFall.Heizung);
            Assert.Equal(new[] { abgang }, fall.AbgehendeTeilstrecken);
            Assert.Empty(fall.EingehendeTeilstrecken);
            Assert.Equal(new[] { zuleitung }, abgang.GetTeilstreckenDatenDesBetriebsFalls(BetriebsFall.Heizung).EingehendeTeilstrecken);

            // The flow-path counter is static; resetting it first makes this path number 1
            // whatever earlier tests created.
            Fließweg.ResetFließwegZähler();
            var fließweg = new Fließweg(new[] { zuleitung, abgang });
            Assert.Equal(1, fließweg.LaufendeNummer);
            // The path id is "fw" followed by the id of the outgoing section, which is the last
            // one on this path.
            Assert.Equal("fw" + abgang.TeilstreckenId, fließweg.FließwegId);
            Assert.Equal(8.0, fließweg.Länge.InMeter, 6);
            Assert.Equal(new[] { "A1", "B1", "B2" }, fließweg.Bauteile.Select(b => b.ObjectId));
            Assert.Equal(Medium.Heizwasser, fließweg.Medium);
        }

        [Fact]
        public void Against_the_flow_the_end_node_feeds_the_section_and_the_start_node_takes_from_it()
        {
            var a = Teilstrecke("a", Rohr(new Point3D(0, 0, 0), new Point3D(1, 0, 0), "A"));
            var b = Teilstrecke("b", Rohr(new Point3D(1, 0, 0), new Point3D(2, 0, 0), "B"));
            var knoten = new TeilstreckenNode("k");
            a.EndNode = knoten; knoten.Add(a);
            b.StartNode = knoten; knoten.Add(b);
            a.StartNode = new TeilstreckenNode("s");
            b.EndNode = new TeilstreckenNode("e");

            // Both sections are designed against their drawn direction, so the end node is the
            // entry and the start node the exit. b starts at the shared node, so it feeds a.
            a.AuslegungsFließrichtung = Fließrichtung.VonEndeNachStart;
            b.AuslegungsFließrichtung = Fließrichtung.VonEndeNachStart;

            Assert.Same(a.EndNode, a.GetEingangsKnoten());
            Assert.Same(a.StartNode, a.GetAusgangsKnoten());
            Assert.Equal(new[] { b }, a.AuslegungsFall.EingehendeTeilstrecken);
            Assert.Empty(a.AuslegungsFall.AbgehendeTeilstrecken);
        }

        [Fact]
        public void A_section_at_a_network_end_has_no_outgoing_sections()
        {
            var a = Teilstrecke("a", Rohr(new Point3D(0, 0, 0), new Point3D(1, 0, 0), "A"));
            a.StartNode = new TeilstreckenNode("s");

            // With the flow the missing end node is the open end, against the flow the missing start node.
            Assert.Empty(a.AuslegungsFall.AbgehendeTeilstrecken);
            // The node is moved to the end and the start is cleared. Against the flow, the start
            // is now the open end, so again nothing goes out.
            a.EndNode = a.StartNode;
            a.StartNode = null;
            a.AuslegungsFließrichtung = Fließrichtung.VonEndeNachStart;
            Assert.Empty(a.AuslegungsFall.AbgehendeTeilstrecken);
        }

        [Fact]
        public void A_node_that_is_not_on_the_section_is_reported_with_the_sections_handles()
        {
            var ts = Teilstrecke("x", Rohr(new Point3D(0, 0, 0), new Point3D(1, 0, 0), "H1"));
            ts.StartNode = new TeilstreckenNode("s");
            ts.EndNode = new TeilstreckenNode("e");

            // GetOtherNode returns the opposite end for a node on the section. A node at neither
            // end throws an exception that carries the handles of the section's pipes.
            Assert.Same(ts.EndNode, ts.GetOtherNode(ts.StartNode));
            var fehler = Assert.Throws<InvalidTeilstreckenException>(() => ts.GetOtherNode(new TeilstreckenNode("fremd")));
            Assert.Equal(new[] { "H1" }, fehler.GetHandles());
        }

        [Fact]
        public void A_new_section_continues_the_id_of_its_predecessor()
        {
            // A section built with predecessor "7" gets the id "7-ext". The comparer then treats
            // two sections with the same predecessor as equal, even though their pipe handles
            // differ.
            var ts = Teilstrecke("7", Rohr(new Point3D(0, 0, 0), new Point3D(1, 0, 0), "H1"));

            Assert.Equal("7-ext", ts.TeilstreckenId);
            Assert.True(TeilstreckenByIdComparer<Teilstrecke>.Instance.Equals(ts, Teilstrecke("7", Rohr(new Point3D(0, 0, 0), new Point3D(1, 0, 0), "H2"))));
        }

        [Fact]
        public void Operating_case_results_are_replaced_per_type_and_a_missing_one_throws()
        {
            // The design case of a new section holds no results: TryGetErgebnis returns false and
            // GetErgebnis throws.
            var fall = Teilstrecke("r", Rohr(new Point3D(0, 0, 0), new Point3D(1, 0, 0), "H1")).AuslegungsFall;

            Assert.False(fall.TryGetErgebnis<TeilstreckenErgebnis>(out _));
            Assert.Throws<InvalidOperationException>(() => fall.GetErgebnis<TeilstreckenErgebnis>());

            var erstes = new TeilstreckenErgebnis();
            var zweites = new TeilstreckenErgebnis();
            // Adding a second result of the same type replaces the first, so the case keeps one
            // result per type.
            fall.AddErgebnis(erstes);
            fall.AddErgebnis(zweites);

            Assert.Same(zweites, fall.GetErgebnis<TeilstreckenErgebnis>());
        }
    }
}
