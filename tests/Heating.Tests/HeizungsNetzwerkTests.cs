/*
 * Tests the heating checks and section detection on a network of one generator and two radiators.
 * The tests cover connection, start-part and crossing validation, the split into supply and return
 * sections, the supply-area tree built from circulation loops, and the design result's check of
 * radiator output. Netz holds a TestNetzwerk together with the parts the asserts look up, and
 * ZweiHeizkörper builds the standard network, optionally leaving radiator 2's return open.
 * ValidiereNetzwerk assembles the validation service in a new Unity container on each call.
 * ErkenneTeilstrecken detects heating sections with the full navigation parameter, and the last
 * test derives flow paths and a design result from them.
 */
using System.Collections.Generic;
using System.Linq;
using Moq;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.UiServices.Messages;
using Talrovel.Common.UiServices.Progress;
using Talrovel.Core.Hydraulic.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Heizung;
using Talrovel.Core.Hydraulic.Heizung.Bauteile.Erzeuger;
using Talrovel.Core.Hydraulic.Heizung.Bauteile.Teilstrecken;
using Talrovel.Core.Hydraulic.Heizung.Bauteile.Verbraucher.Heizflächen;
using Talrovel.Core.Hydraulic.Heizung.Services.Navigation;
using Talrovel.Core.Hydraulic.Services;
using Talrovel.Core.Hydraulic.Services.Extensions;
using Talrovel.Core.Hydraulic.Services.GewerkModel;
using Talrovel.Core.Hydraulic.Services.NetzwerkNavigation;
using Talrovel.Core.Hydraulic.Services.TeilstreckenErkennung;
using Talrovel.Core.Hydraulic.Services.Validation;
using Talrovel.Core.PipeNetwork.Model;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Common.Domaintypes;
using Talrovel.Core.Hydraulic.Extensions;
using Talrovel.Core.Hydraulic.Heizung.Contracts.Optionen.Immutable;
using Talrovel.Core.Hydraulic.Heizung.Model;
using Talrovel.Core.Hydraulic.Heizung.Services;
using Talrovel.Core.Hydraulic.Heizung.Services.Auslegung;
using Talrovel.Core.Hydraulic.Heizung.Services.Auslegung.Model;
using Talrovel.Core.Hydraulic.Fluid.Contracts;
using Talrovel.Core.Hydraulic.Fluid.Teilstrecken;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Core.Hydraulic.Heizung.Services.Erkennung.Fließwege;
using Talrovel.Core.Hydraulic.Heizung.Services.Validation.ErgebnisValidierung;
using Talrovel.Core.Hydraulic.Services.Auslegung;
using Talrovel.Core.Hydraulic.Services.FließwegErkennung;
using Talrovel.Messages.Contracts;
using Talrovel.Messages.Services;
using Microsoft.Practices.Unity;
using Xunit;

namespace Heating.Tests
{
    /// <summary>
    /// A heating network of one generator and two radiators, validated and split into sections
    /// with the heating trade, navigation and network rules the heating kernel registers.
    /// </summary>
    public class HeizungsNetzwerkTests
    {
        /// <summary>
        /// Holder for the network and its named parts. Fields that a test does not set stay null,
        /// as Erzeuger does in the test without a generator.
        /// </summary>
        private class Netz
        {
            public readonly TestNetzwerk Netzwerk = new TestNetzwerk();
            public WärmeErzeuger Erzeuger;
            public HeizKörper Heizkörper1, Heizkörper2;

            /// <summary>
            /// Adds a PipeSegment of one medium between two points at height zero and returns it so
            /// callers can refer to it.
            /// </summary>
            public PipeSegment Rohr(Medium medium, double x1, double y1, double x2, double y2)
            {
                var rohr = new PipeSegment { Medium = medium };
                Netzwerk.AddObject(rohr, new PointWithMedium(x1, y1, 0, medium), new PointWithMedium(x2, y2, 0, medium));
                return rohr;
            }
        }

        // a boiler at x=0 (supply y=0, return y=-1); the supply tees at x=2 to radiator 1 at x=4
        // (supply y=0, return y=-1) and, over y=1, to radiator 2 at x=6 (supply y=1, return y=-2);
        // the returns join at x=2.
        private static Netz ZweiHeizkörper(bool rücklauf2Verbunden = true)
        {
            // The generator's supply end sits at (0,0) and its return end at (0,-1), matching the
            // start points of the first supply and last return pipes.
            var netz = new Netz { Erzeuger = new WärmeErzeuger(), Heizkörper1 = new HeizKörper(), Heizkörper2 = new HeizKörper() };
            netz.Netzwerk.AddObject(netz.Erzeuger, new PointWithMedium(0, 0, 0, Medium.HeizwasserVorlauf), new PointWithMedium(0, -1, 0, Medium.HeizwasserRücklauf));
            netz.Rohr(Medium.HeizwasserVorlauf, 0, 0, 2, 0);
            netz.Rohr(Medium.HeizwasserVorlauf, 2, 0, 4, 0);
            netz.Rohr(Medium.HeizwasserVorlauf, 2, 0, 2, 1);
            // Radiator 2's supply rises from the tee to y=1 and then runs along y=1 to x=6.
            netz.Rohr(Medium.HeizwasserVorlauf, 2, 1, 6, 1);
            netz.Netzwerk.AddObject(netz.Heizkörper1, new PointWithMedium(4, 0, 0, Medium.HeizwasserVorlauf), new PointWithMedium(4, -1, 0, Medium.HeizwasserRücklauf));
            // Radiator 2 returns at (6,-2), below the return line at y=-1, so its return pipe runs
            // slanted to the join at (2,-1).
            netz.Netzwerk.AddObject(netz.Heizkörper2, new PointWithMedium(6, 1, 0, Medium.HeizwasserVorlauf), new PointWithMedium(6, -2, 0, Medium.HeizwasserRücklauf));
            netz.Rohr(Medium.HeizwasserRücklauf, 4, -1, 2, -1);
            // With false, radiator 2's return end is left with nothing attached, and the
            // open-connection test expects exactly this end to be warned about.
            if (rücklauf2Verbunden)
                netz.Rohr(Medium.HeizwasserRücklauf, 6, -2, 2, -1);
            netz.Rohr(Medium.HeizwasserRücklauf, 2, -1, 0, -1);
            return netz;
        }

        // The kernel's navigation parameter: heating and cooling supply and return.
        private static HeizungsNetzwerkNavigationsParameter Navigation() => new HeizungsNetzwerkNavigationsParameter(
            new HeizungsVorlaufAnschlussErmittlungsFilter(), new HeizungsRücklaufAnschlussErmittlungsFilter(),
            new HeizungsVorlaufNavigator(), new HeizungsRücklaufNavigator(),
            new KälteVorlaufAnschlussErmittlungsFilter(), new KälteRücklaufAnschlussErmittlungsFilter(),
            new KälteVorlaufNavigator(), new KälteRücklaufNavigator());

        // The network validation as the heating kernel joins it: the heating trade, the navigation
        // parameter and every network rule of the common and the heating services.
        private static IMessage[] ValidiereNetzwerk(TestNetzwerk netzwerk)
        {
            var container = new UnityContainer();
            var messages = new MessageCollection();
            container.RegisterInstance<IMessageCollection>(messages);
            // The heating trade instance is registered as the container's IGewerk.
            container.RegisterInstance(new ProgressManager());
            container.RegisterInstance<IGewerk>(HeizungsGewerk.Gewerk);
            var navigation = Navigation();
            container.RegisterInstance<INetzwerkNavigationsParameter>(navigation);
            // The connected-parts service gets the same navigation parameter instance that is
            // registered above.
            container.RegisterInstance<IAngeschlosseneBauteileErmittlungsService>(new AngeschlosseneBauteileErmittlungsService(navigation, new NetworkVisitorMitCallback()));
            // Every type assignable to INetworkValidationRule is registered from two assemblies:
            // the one that declares the interface and the one that declares the heating navigation
            // parameter.
            container.RegisterTypesAssignableFrom<INetworkValidationRule>(typeof(INetworkValidationRule).Assembly);
            container.RegisterTypesAssignableFrom<INetworkValidationRule>(typeof(HeizungsNetzwerkNavigationsParameter).Assembly);
            // An exception thrown during validation reaches the caller instead of a message, which
            // the test without a generator relies on.
            return container.Resolve<HydraulikNetzwerkValidierungsService>().Execute(netzwerk).Messages.ToArray();
        }

        private static HeizungsTeilstrecke[] ErkenneTeilstrecken(Netz netz)
        {
            // The factory creates heating sections, so the tests below can hand them on to
            // flow-path detection and the design result. Messages go into a new collection that is
            // never read.
            var visitor = new TeilstreckenVisitor<HeizungsTeilstrecke>(new TeilstreckenFactory<HeizungsTeilstrecke>(
                (einbauteil, medium, a1, a2, a3, a4, s) => new HeizungsTeilstrecke(einbauteil, medium, a1, a2, a3, a4, s)));
            return new TeilstreckenErkennungsRegel<HeizungsTeilstrecke>(visitor, new MessageCollection())
                .ErkenneTeilstrecken(netz.Netzwerk, Navigation()).ToArray();
        }

        [Fact]
        public void TwoRadiatorNetworkIsSplitIntoSupplyAndReturnSectionsFromTheGenerator()
        {
            var netz = ZweiHeizkörper();

            // Only warnings and worse make the test fail; information messages may appear.
            Assert.DoesNotContain(ValidiereNetzwerk(netz.Netzwerk), m => m.Level >= MessageLevel.Warning);

            var teilstrecken = ErkenneTeilstrecken(netz);

            var vorlauf = teilstrecken.Where(ts => ts.Medium == Medium.HeizwasserVorlauf).ToArray();
            var rücklauf = teilstrecken.Where(ts => ts.Medium == Medium.HeizwasserRücklauf).ToArray();
            // supply: generator to the tee, then one branch to each radiator; return likewise back
            Assert.Equal(3, vorlauf.Length);
            Assert.Equal(3, rücklauf.Length);
            // Every section is either supply or return, so no section of another medium was
            // detected.
            Assert.Equal(teilstrecken.Length, vorlauf.Length + rücklauf.Length);
            Assert.Contains(vorlauf, ts => ts.Einbauteile.Contains(netz.Erzeuger.Vorlauf));
            Assert.Contains(vorlauf, ts => ts.Einbauteile.Contains(netz.Heizkörper1.Vorlauf));
            Assert.Contains(vorlauf, ts => ts.Einbauteile.Contains(netz.Heizkörper2.Vorlauf));
            Assert.Contains(rücklauf, ts => ts.Einbauteile.Contains(netz.Erzeuger.Rücklauf));
            Assert.Contains(rücklauf, ts => ts.Einbauteile.Contains(netz.Heizkörper2.Rücklauf));
        }

        [Fact]
        public void AnUnconnectedRadiatorReturnIsReportedOnceAsAnOpenHeatingConnection()
        {
            var netz = ZweiHeizkörper(rücklauf2Verbunden: false);

            // Only warnings and worse are kept, so information messages do not break the Single
            // below.
            var offen = ValidiereNetzwerk(netz.Netzwerk).Where(m => m.Level >= MessageLevel.Warning).ToArray();

            // the heating trade's open-connection rule: one warning for the radiator's return
            var message = Assert.Single(offen);
            Assert.Equal(MessageLevel.Warning, message.Level);
            Assert.Equal("NichtVerbundenerAnschluss", message.MessageId);
        }
    
        [Fact]
        public void ANetworkWithoutGeneratorAbortsTheValidationForWantOfAStartPart()
        {
            // No generator is placed; only a radiator at (2,0) with one supply pipe and one return
            // pipe.
            var netz = new Netz { Heizkörper1 = new HeizKörper() };
            netz.Rohr(Medium.HeizwasserVorlauf, 0, 0, 2, 0);
            netz.Netzwerk.AddObject(netz.Heizkörper1, new PointWithMedium(2, 0, 0, Medium.HeizwasserVorlauf), new PointWithMedium(2, -1, 0, Medium.HeizwasserRücklauf));
            netz.Rohr(Medium.HeizwasserRücklauf, 2, -1, 0, -1);

            // Validation throws instead of returning messages, and the exception's DitaText
            // carries the message id.
            var fehler = Assert.Throws<TalrovelException>(() => ValidiereNetzwerk(netz.Netzwerk));
            Assert.Equal("KeinStartbauteilVorhanden", fehler.DitaText.MessageId);
        }

        [Fact]
        public void AFourWayNodeIsAnUnsupportedCrossingOnlyInASchematicDrawing()
        {
            var netz = ZweiHeizkörper();
            // a fourth supply pipe at the tee of x=2
            netz.Rohr(Medium.HeizwasserVorlauf, 2, 0, 2, -0.5);

            // In a network that is not flagged as a schematic drawing, the four-way node gives no
            // final-check error.
            Assert.DoesNotContain(ValidiereNetzwerk(netz.Netzwerk), m => m.Level == MessageLevel.FinalCheckError);

            // Only the schematic-drawing flag changes, and the same network is then validated
            // again in a new container.
            netz.Netzwerk.IsNetworkSourceSchematicDrawing = true;
            var kreuzung = Assert.Single(ValidiereNetzwerk(netz.Netzwerk), m => m.Level == MessageLevel.FinalCheckError);
            Assert.Equal("BauteilKreuzungsPunktWirdNichtUnterstuetzt", kreuzung.MessageId);
        }

        [Fact]
        public void LoopsThatStartAtDifferentSupplySectionsGiveNoSupplyAreaTree()
        {
            var teilstrecken = ErkenneTeilstrecken(ZweiHeizkörper());
            var vorlauf = teilstrecken.Where(ts => ts.Medium == Medium.HeizwasserVorlauf).ToArray();
            var rücklauf = teilstrecken.Where(ts => ts.Medium == Medium.HeizwasserRücklauf).ToArray();
            // Mocks a circulation loop made of one supply and one return section, with the supply
            // section as its first supply section.
            IZirkulationsKreis Kreis(FluidTeilstrecke vl, FluidTeilstrecke rl)
            {
                var kreis = new Mock<IZirkulationsKreis>();
                kreis.Setup(k => k.Teilstrecken).Returns(new[] { vl, rl });
                kreis.Setup(k => k.Vorlauf).Returns(new[] { vl });
                kreis.Setup(k => k.Rücklauf).Returns(new[] { rl });
                kreis.Setup(k => k.ErsteVorlaufTeilstrecke).Returns(vl);
                return kreis.Object;
            }

            // two loops, each from its own supply section: the service answers with no tree, which
            // its caller reports as an invalid pipe layout
            var wurzel = new VersorgungsBereichErmittlungsService().CreateVersorgungsBereicheTree(
                new[] { Kreis(vorlauf[0], rücklauf[0]), Kreis(vorlauf[1], rücklauf[1]) },
                new Dictionary<Teilstrecke, EinrohrKreisInfo>(), ts => new FluidTeilstrecke[0], out var ersteVorlaufTeilstrecke);

            // Both the tree root and the first supply section from the out parameter come back
            // null.
            Assert.Null(wurzel);
            Assert.Null(ersteVorlaufTeilstrecke);
        }

        [Fact]
        public void DesignResultValidationNotesTheRadiatorBelowTheMinimumOutput()
        {
            var netz = ZweiHeizkörper();
            // Radiator 1 gets 80 W and radiator 2 gets 1200 W, and only one note is expected for
            // the two.
            netz.Heizkörper1.Merkmale.Leistung = Leistung.FromWatt(80);
            netz.Heizkörper2.Merkmale.Leistung = Leistung.FromWatt(1200);
            var teilstrecken = ErkenneTeilstrecken(netz);
            // the heating flow paths from generator to radiator and back, as the heating model
            // detection wraps them
            var fließwege = new HeizungsFließwegeErkennungsRegel(new HeizungsTeilstreckenKettenErkennungsRegel(new DefaultTeilstreckenVerkettungsValidierer()))
                .ErkenneFließwege(teilstrecken)
                .Select(fw => fw.Medium.IstRücklaufMedium() ? (HeizungsFließweg)new HeizungsRücklaufFließweg(fw) : new HeizungsVorlaufFließweg(fw))
                .ToArray();
            // Each flow path with a return medium is wrapped as a return path and every other as a
            // supply path. The result then joins these paths with the sections.
            var ergebnis = new HeizungsAuslegungsErgebnis(fließwege, teilstrecken);

            // the result validation as the heating kernel joins it: the rules of all trades and of
            // heating
            var container = new UnityContainer();
            container.RegisterInstance<IMessageCollection>(new MessageCollection());
            container.RegisterType<ISuccessMessageFactory, SuccessMessageFactory>();
            container.RegisterInstance<IMessageGroupProvider>(new MessageGroupProvider());
            // Result rules are registered by type from the assemblies that declare the all-trades
            // rule interface and the heating rule interface.
            container.RegisterTypesAssignableFrom<IAlleGewerkeErgebnisValidierungsRegel>(typeof(IAlleGewerkeErgebnisValidierungsRegel).Assembly);
            container.RegisterTypesAssignableFrom<IHeizungsResultValidationRule>(typeof(IHeizungsResultValidationRule).Assembly);
            // Balancing options with fixed ratios, two flags and a pressure loss of 100 hPa. They
            // are only handed to the validation, together with component properties built with
            // true, while the other option parts stay null.
            var abgleich = new HeizungHydraulischerAbgleichOptionen(new Verhältnis(0.5), new Verhältnis(0.3), new Verhältnis(0.7),
                new Verhältnis(0.5), new Verhältnis(0.3), new Verhältnis(0.7), true, false, DruckVerlust.FromHPa(100));
            var optionen = new HeizungsBerechnungsOptionen(null, abgleich, null, null, new HeizungsBauteilEigenschaftenOptionen(true));
            var messages = container.Resolve<HeizungsAuslegungsErgebnisValidierungsService>().Execute(ergebnis, optionen).Messages;

            // Two radiators, each with one supply and one return path from and back to the
            // generator, give 2 × 2 = 4 flow paths.
            Assert.Equal(4, fließwege.Length);
            // Exactly one message carries this id. Its level is Information, so a warning filter
            // would not catch it.
            var hinweis = Assert.Single(messages, m => m.MessageId == "HZ_Mindest_Leistung_Hinweis");
            Assert.Equal(MessageLevel.Information, hinweis.Level);
        }
    }
}
