/*
 * Tests that section detection, started from one chosen connection with the heating supply
 * navigator, splits a small supply network feeding two radiators into sections, and that a
 * section's heating section type decides which network section its design data reports. Rohr and
 * Heizkörper place parts in a TestNetzwerk by their end coordinates, and the expected section
 * counts rely on parts that share a point being joined there. Erkenne wraps the navigator in a
 * StartFilter and a Navigation, builds a visitor with a plain Teilstrecke factory and runs the
 * detection rule over the network.
 */
using System.Collections.Generic;
using System.Linq;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.UiServices.Messages;
using System;
using Talrovel.Core.Hydraulic.Heizung.Bauteile.Verbraucher.Heizflächen;
using Talrovel.Core.Hydraulic.Heizung.Contracts;
using Talrovel.Core.Hydraulic.Heizung.Ergebnisse;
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
    /// Section detection over a heating network whose consumers are 241's radiators: the supply
    /// navigator walks from the generator's supply pipe into the radiators' supply segments.
    /// </summary>
    public class HeizkörperNetzTests
    {
        /// <summary>
        /// Start filter whose predicate admits only the one connection given at construction as the
        /// start of the walk.
        /// </summary>
        private class StartFilter : AnschlussErmittlungsFilter
        {
            private readonly Anschluss _start;

            public StartFilter(NetworkNavigator navigator, Anschluss start) : base(navigator) => _start = start;

            /// <summary>
            /// Start connections are sought among the network's connections of the media the
            /// navigator may visit, and the lambda keeps only the stored start connection.
            /// </summary>
            protected override IEnumerable<MediumAnschlüsse> GetAnfangsAnschlüsse(IPipeNetwork netzwerk)
                => ErmittleAnfangsAnschlüsse(netzwerk, NetworkNavigator.BesuchbareMedien, a => a == _start);

            /// <summary>
            /// Starts found inside a part are searched by the base overload with its flag set to
            /// false.
            /// </summary>
            protected override IEnumerable<Anschluss> SucheAnfangsAnschlüsseVonAnschlussInBauteil(Anschluss anschluss)
                => SucheAnfangsAnschlüsseVonAnschlussInBauteil(anschluss, false);
        }

        /// <summary>
        /// Navigation parameter with a single sub-network, in which the start filter and the walk
        /// use the same navigator instance.
        /// </summary>
        private class Navigation : NetzwerkNavigationsParameter
        {
            public Navigation(NetworkNavigator navigator, Anschluss start)
                : base(new[] { new SubNetzwerkNavigationsParameter(new StartFilter(navigator, start), navigator) }) { }
        }

        /// <summary>
        /// Pipe with both connections set to one medium, and its ends placed at (x1,y1) and (x2,y2)
        /// at height zero; the placement points carry that medium too.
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
        /// Radiator with its supply end at (x,y) and its return end one unit below at (x,y-1), so a
        /// radiator at (3,0) returns at (3,-1).
        /// </summary>
        private static HeizKörper Heizkörper(TestNetzwerk netz, double x, double y)
        {
            var heizkörper = new HeizKörper();
            netz.AddObject(heizkörper, new PointWithMedium(x, y, 0, Medium.HeizwasserVorlauf), new PointWithMedium(x, y - 1, 0, Medium.HeizwasserRücklauf));
            return heizkörper;
        }

        /// <summary>
        /// Runs detection of plain sections from the start connection with the given navigator.
        /// Messages go into a new collection that is never read, and ToArray materialises the
        /// sections so the assertions can count them.
        /// </summary>
        private static Teilstrecke[] Erkenne(TestNetzwerk netz, NetworkNavigator navigator, Anschluss start)
        {
            var parameter = new Navigation(navigator, start);
            var visitor = new TeilstreckenVisitor<Teilstrecke>(
                new TeilstreckenFactory<Teilstrecke>((e, m, a1, a2, a3, a4, id) => new Teilstrecke(e, m, a1, a2, a3, a4, id)));
            return new TeilstreckenErkennungsRegel<Teilstrecke>(visitor, new MessageCollection()).ErkenneTeilstrecken(netz, parameter).ToArray();
        }

        [Fact]
        public void SupplySectionsOfTwoRadiatorsEndInTheRadiatorsSupplySegments()
        {
            var netz = new TestNetzwerk();
            // The supply pipe from (0,0) to the tee at (2,0); the walk starts at its first
            // connection, the (0,0) end.
            var vorlauf = Rohr(netz, Medium.HeizwasserVorlauf, 0, 0, 2, 0);
            // The two branches from the tee lead to radiator 1 at (3,0) and to radiator 2 at
            // (2,1).
            Rohr(netz, Medium.HeizwasserVorlauf, 2, 0, 3, 0);
            Rohr(netz, Medium.HeizwasserVorlauf, 2, 0, 2, 1);
            var hk1 = Heizkörper(netz, 3, 0);
            var hk2 = Heizkörper(netz, 2, 1);

            var teilstrecken = Erkenne(netz, new HeizungsVorlaufNavigator(), vorlauf.Anschluss1);

            // the supply pipe, then one branch section per radiator ending in its supply segment
            Assert.Equal(3, teilstrecken.Length);
            Assert.All(teilstrecken, ts => Assert.Equal(Medium.HeizwasserVorlauf, ts.Medium));
            // Each radiator's supply segment lies in some section, which shows that the walk
            // entered both radiators from the tee.
            Assert.Contains(teilstrecken.SelectMany(ts => ts.Einbauteile), e => e == hk1.Vorlauf);
            Assert.Contains(teilstrecken.SelectMany(ts => ts.Einbauteile), e => e == hk2.Vorlauf);
        }
    
        [Fact]
        public void HeatingSectionTypeDecidesTheNetworkSectionOfTheResult()
        {
            // A single pipe into one radiator gives exactly one section, so Single below throws if
            // detection yields any other count.
            var netz = new TestNetzwerk();
            var vorlauf = Rohr(netz, Medium.HeizwasserVorlauf, 0, 0, 2, 0);
            Heizkörper(netz, 2, 0);
            var teilstrecke = Erkenne(netz, new HeizungsVorlaufNavigator(), vorlauf.Anschluss1).Single();

            // Local function that sets the type on the section's attributes and reads back the
            // network section from the heating data of its design case. Each call overwrites the
            // type left by the previous call, so the asserts below all run on the same object, one
            // after the other.
            HeizungsNetzabschnitt Abschnitt(TeilstreckenTyp? typ)
            {
                teilstrecke.Merkmale.TeilstreckenTyp = typ;
                return teilstrecke.AuslegungsFall.GetHeizungsDaten().HeizungsNetzabschnitt;
            }

            // With no type set, the result falls on Sekundär, the same section that
            // Zwischenanschluss gives.
            Assert.Equal(HeizungsNetzabschnitt.Sekundär, Abschnitt(null));
            Assert.Equal(HeizungsNetzabschnitt.Primär, Abschnitt(TeilstreckenTyp.Heizung.Direktanschluss));
            Assert.Equal(HeizungsNetzabschnitt.Sekundär, Abschnitt(TeilstreckenTyp.Heizung.Zwischenanschluss));
            Assert.Equal(HeizungsNetzabschnitt.Tertiär, Abschnitt(TeilstreckenTyp.Heizung.UntergeordneterStrang));
            // the pipe-run types of the capture fall on the network sections of the default options
            Assert.Equal(HeizungsNetzabschnitt.Ausbreitung, Abschnitt(TeilstreckenTyp.Heizung.VerteilungsLeitung));
            Assert.Equal(HeizungsNetzabschnitt.Steigstrang, Abschnitt(TeilstreckenTyp.Heizung.SteigOderFallLeitung));
            Assert.Equal(HeizungsNetzabschnitt.Anbinder, Abschnitt(TeilstreckenTyp.Heizung.EinzelZuleitung));
        }
    }
}
