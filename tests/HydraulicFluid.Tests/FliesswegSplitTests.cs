/*
 * Tests that the fluid split rule cuts one section wherever a floor run turns into a vertical run
 * and back, and where a rise turns into a fall. Each test draws pipes in the x–z plane of a
 * TestNetzwerk and wraps them in one section between two nodes. It registers that section on both
 * nodes and passes it to Split as the only flow path. Split returns the flow paths with their new
 * sections and hands the split sections out through its out parameter.
 */
using System.Linq;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.UiServices.Messages;
using Talrovel.Core.Hydraulic.Fließwege;
using Talrovel.Core.Hydraulic.Fluid.Services.TeilstreckenErkennung.Split;
using Talrovel.Core.Hydraulic.Services.TeilstreckenErkennung.Split;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Core.PipeNetwork.Model;
using Talrovel.Core.PipeNetwork.Model.Bauteile;
using Xunit;

namespace HydraulicFluid.Tests
{
    /// <summary>
    /// The splitting of a fluid section where it turns from the floor into a riser and back.
    /// </summary>
    public class FliesswegSplitTests
    {
        /// <summary>
        /// A concrete rule that only builds a plain Teilstrecke from the parts and connections it
        /// is given, so only the split logic of the fluid base class is under test.
        /// </summary>
        private class SplitRegel : FluidFließwegSplitRegel
        {
            public override Teilstrecke CreateTeilstrecke(Einbauteil[] einbauteile, Medium medium, Anschluss eingangVonBauteilAnStartNode, Anschluss ausgangVonBauteilAnStartNode,
                Anschluss eingangVonBauteilAnEndNode, Anschluss ausgangVonBauteilAnEndNode, string idVonVorgängerTeilstrecke)
                => new Teilstrecke(einbauteile, medium, eingangVonBauteilAnStartNode, ausgangVonBauteilAnStartNode, eingangVonBauteilAnEndNode, ausgangVonBauteilAnEndNode, idVonVorgängerTeilstrecke);
        }

        private class TeilstreckenSplit : TeilstreckenSplitRegel<SplitRegel>
        {
            /// <summary>
            /// Messages the split may raise are gathered in a fresh collection that the tests never
            /// check.
            /// </summary>
            public TeilstreckenSplit() : base(new SplitRegel(), new MessageCollection()) { }
        }

        /// <summary>
        /// Pipes lie at y = 0, so x gives the plan position and z the height. Both ends carry cold
        /// drinking water.
        /// </summary>
        private static BauteilMitZweiAnschlüssen Rohr(TestNetzwerk netz, double x1, double z1, double x2, double z2)
        {
            var rohr = new BauteilMitZweiAnschlüssen();
            netz.AddObject(rohr, new PointWithMedium(x1, 0, z1, Medium.Trinkwasserkalt), new PointWithMedium(x2, 0, z2, Medium.Trinkwasserkalt));
            return rohr;
        }

        [Fact]
        public void Eine_Strecke_ueber_eine_Steigung_von_4_m_wird_in_Boden_Steig_und_Bodenleitung_geteilt()
        {
            var netz = new TestNetzwerk();
            var boden1 = Rohr(netz, 0, 0, 5, 0);
            var steig = Rohr(netz, 5, 0, 5, 4);
            var boden2 = Rohr(netz, 5, 4, 10, 4);
            // Entry and exit sit on a single connection each: Anschluss1 of the first pipe and
            // Anschluss2 of the last.
            var strecke = new Teilstrecke(new Einbauteil[] { boden1, steig, boden2 }, Medium.Trinkwasserkalt, boden1.Anschluss1, boden1.Anschluss1, boden2.Anschluss2, boden2.Anschluss2)
            {
                StartNode = new TeilstreckenNode("0"),
                EndNode = new TeilstreckenNode("1"),
            };
            // The section is added to both of its nodes before the split, as the network builds
            // them.
            strecke.StartNode.Add(strecke);
            strecke.EndNode.Add(strecke);

            var fließwege = new TeilstreckenSplit().Split(new[] { new GesamtFließweg(new[] { strecke }) }, new[] { strecke }, out var gesplittet).ToArray();

            // Three sections are expected, in flow order: floor, riser and floor, each holding
            // exactly one pipe.
            Assert.Equal(new[] { new Einbauteil[] { boden1 }, new Einbauteil[] { steig }, new Einbauteil[] { boden2 } },
                fließwege.Single().Teilstrecken.Select(ts => ts.Einbauteile.ToArray()));
            // All three parts come back as split sections, not just the changed ones.
            Assert.Equal(3, gesplittet.Length);
        }

        [Fact]
        public void Eine_Strecke_die_4_m_steigt_und_dann_8_m_faellt_wird_auch_am_Wechsel_von_Steig_zu_Fallleitung_geteilt()
        {
            var netz = new TestNetzwerk();
            var boden1 = Rohr(netz, 0, 0, 5, 0);
            var steig = Rohr(netz, 5, 0, 5, 4);
            // The fall follows the riser at the same x and drops 8 m, from z 4 to −4.
            var fall = Rohr(netz, 5, 4, 5, -4);
            var boden2 = Rohr(netz, 5, -4, 10, -4);
            var strecke = new Teilstrecke(new Einbauteil[] { boden1, steig, fall, boden2 }, Medium.Trinkwasserkalt, boden1.Anschluss1, boden1.Anschluss1, boden2.Anschluss2, boden2.Anschluss2)
            {
                StartNode = new TeilstreckenNode("0"),
                EndNode = new TeilstreckenNode("1"),
            };
            strecke.StartNode.Add(strecke);
            strecke.EndNode.Add(strecke);

            var fließwege = new TeilstreckenSplit().Split(new[] { new GesamtFließweg(new[] { strecke }) }, new[] { strecke }, out _).ToArray();

            // Rise and fall are both vertical, yet they end up in separate sections: a cut also
            // falls where the direction of height reverses.
            Assert.Equal(new[] { new Einbauteil[] { boden1 }, new Einbauteil[] { steig }, new Einbauteil[] { fall }, new Einbauteil[] { boden2 } },
                fließwege.Single().Teilstrecken.Select(ts => ts.Einbauteile.ToArray()));
        }
    }
}
