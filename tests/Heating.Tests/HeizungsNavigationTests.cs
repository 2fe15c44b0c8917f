/*
 * Tests that the heating supply and return navigators, each started at one chosen connection,
 * split a network of two radiator branches into sections of their own medium only. The start
 * filter admits only the given connection, Rohr places a pipe of one medium between two points at
 * height zero, and Erkenne runs section detection with a plain section factory. No radiators are
 * placed here, so the supply pipes and the return pipes form two separate pieces of network that
 * are joined only within each medium.
 */
using System.Collections.Generic;
using System.Linq;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.UiServices.Messages;
using Talrovel.Core.Hydraulic.Heizung.Services.Navigation;
using Talrovel.Core.Hydraulic.Services.NetzwerkNavigation;
using Talrovel.Core.Hydraulic.Services.TeilstreckenErkennung;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Core.PipeNetwork.Model;
using Talrovel.Core.PipeNetwork.Model.Bauteile;
using Xunit;

namespace Heating.Tests
{
    /// <summary>
    /// Section detection over a small heating network of two radiators with 167's supply and return
    /// navigators: each walks only the medium of its side.
    /// </summary>
    public class HeizungsNavigationTests
    {
        // The network is fed at the given connection; the walk is the heating navigator's.
        private class StartFilter : AnschlussErmittlungsFilter
        {
            /// <summary>
            /// The one connection where the walk is to start.
            /// </summary>
            private readonly Anschluss _start;

            public StartFilter(NetworkNavigator navigator, Anschluss start) : base(navigator) => _start = start;

            /// <summary>
            /// Among the connections of the media the navigator may visit, only the stored start
            /// connection is kept.
            /// </summary>
            protected override IEnumerable<MediumAnschlüsse> GetAnfangsAnschlüsse(IPipeNetwork netzwerk)
                => ErmittleAnfangsAnschlüsse(netzwerk, NetworkNavigator.BesuchbareMedien, a => a == _start);

            /// <summary>
            /// Starts inside a part are searched by the base overload with its flag set to false.
            /// </summary>
            protected override IEnumerable<Anschluss> SucheAnfangsAnschlüsseVonAnschlussInBauteil(Anschluss anschluss)
                => SucheAnfangsAnschlüsseVonAnschlussInBauteil(anschluss, false);
        }

        /// <summary>
        /// A single sub-network in which the start filter and the walk share one navigator
        /// instance.
        /// </summary>
        private class Navigation : NetzwerkNavigationsParameter
        {
            public Navigation(NetworkNavigator navigator, Anschluss start)
                : base(new[] { new SubNetzwerkNavigationsParameter(new StartFilter(navigator, start), navigator) }) { }
        }

        /// <summary>
        /// Both connections and both placement points carry the same medium, so the pipe belongs
        /// wholly to one side of the network.
        /// </summary>
        private static BauteilMitZweiAnschlüssen Rohr(TestNetzwerk netz, Medium medium, double x1, double y1, double x2, double y2)
        {
            var rohr = new BauteilMitZweiAnschlüssen();
            rohr.Anschluss1.Medium = medium;
            rohr.Anschluss2.Medium = medium;
            netz.AddObject(rohr, new PointWithMedium(x1, y1, 0, medium), new PointWithMedium(x2, y2, 0, medium));
            return rohr;
        }

        /// <summary>
        /// Materialises the detected sections. Messages go into a new collection that is never
        /// read.
        /// </summary>
        private static Teilstrecke[] Erkenne(TestNetzwerk netz, NetworkNavigator navigator, Anschluss start)
        {
            var parameter = new Navigation(navigator, start);
            var visitor = new TeilstreckenVisitor<Teilstrecke>(
                new TeilstreckenFactory<Teilstrecke>((e, m, a1, a2, a3, a4, id) => new Teilstrecke(e, m, a1, a2, a3, a4, id)));
            return new TeilstreckenErkennungsRegel<Teilstrecke>(visitor, new MessageCollection()).ErkenneTeilstrecken(netz, parameter).ToArray();
        }

        [Fact]
        public void SupplyAndReturnOfTwoRadiatorsAreSplitIntoSectionsOfTheirOwnMedium()
        {
            // generator at x=0; the supply tees off at x=2 to radiators at (3,0) and (2,1); the
            // return runs back along y=-1 and joins at x=2.
            var netz = new TestNetzwerk();
            // The walk on the supply side starts at this pipe's first connection, the (0,0) end.
            var vorlauf1 = Rohr(netz, Medium.HeizwasserVorlauf, 0, 0, 2, 0);
            var vorlaufHk1 = Rohr(netz, Medium.HeizwasserVorlauf, 2, 0, 3, 0);
            var vorlaufHk2 = Rohr(netz, Medium.HeizwasserVorlauf, 2, 0, 2, 1);
            var rücklaufHk1 = Rohr(netz, Medium.HeizwasserRücklauf, 3, -1, 2, -1);
            // This return branch runs from (2,-2) up to the join at (2,-1), where it meets the
            // pipe from (3,-1).
            var rücklaufHk2 = Rohr(netz, Medium.HeizwasserRücklauf, 2, -2, 2, -1);
            var rücklauf1 = Rohr(netz, Medium.HeizwasserRücklauf, 2, -1, 0, -1);

            // Three supply pipes meeting at the tee at (2,0) are expected to give three sections,
            // one pipe each.
            var vorlauf = Erkenne(netz, new HeizungsVorlaufNavigator(), vorlauf1.Anschluss1);

            Assert.Equal(3, vorlauf.Length);
            Assert.All(vorlauf, ts => Assert.Equal(Medium.HeizwasserVorlauf, ts.Medium));
            // Both sides are ordered by ObjectId, so the comparison ignores the order in which
            // sections come out and checks that the parts match exactly, with no return pipe among
            // them.
            Assert.Equal(new Einbauteil[] { vorlauf1, vorlaufHk1, vorlaufHk2 }.OrderBy(r => r.ObjectId),
                vorlauf.SelectMany(ts => ts.Einbauteile).OrderBy(r => r.ObjectId));

            // the return navigator collects towards the generator and walks the return pipes only
            var rücklauf = Erkenne(netz, new HeizungsRücklaufNavigator(), rücklauf1.Anschluss2);

            Assert.Equal(3, rücklauf.Length);
            Assert.All(rücklauf, ts => Assert.Equal(Medium.HeizwasserRücklauf, ts.Medium));
            // The same order-free comparison as on the supply side, with return pipes only.
            Assert.Equal(new Einbauteil[] { rücklaufHk1, rücklaufHk2, rücklauf1 }.OrderBy(r => r.ObjectId),
                rücklauf.SelectMany(ts => ts.Einbauteile).OrderBy(r => r.ObjectId));
        }
    }
}
