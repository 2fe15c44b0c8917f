/*
 * Runs the heating load and mass-flow rule on a network of one generator and two radiators. A
 * helper builds the network, and detection turns it into sections and flow paths. The return
 * sections are reversed, the paths are wrapped as supply or return, and every section gets water.
 * The rule then runs with a simultaneity factor of 1. The tests check that flows add up toward the
 * generator, that a generator's fixed supply temperature takes precedence, and that a deviating
 * radiator temperature is collected as an error.
 */
using System.Linq;
using Talrovel.Common.Domaintypes;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Common.Physics.Fluids;
using Talrovel.Common.UiServices.Messages;
using Talrovel.Core.Hydraulic.Contracts.Optionen.Immutable;
using Talrovel.Core.Hydraulic.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Extensions;
using Talrovel.Core.Hydraulic.Heizung.Bauteile.Erzeuger;
using Talrovel.Core.Hydraulic.Heizung.Bauteile.Teilstrecken;
using Talrovel.Core.Hydraulic.Heizung.Bauteile.Verbraucher.Heizflächen;
using Talrovel.Core.Hydraulic.Heizung.Contracts.Optionen.Immutable;
using Talrovel.Core.Hydraulic.Heizung.Ergebnisse;
using Talrovel.Core.Hydraulic.Heizung.Gleichzeitigkeiten;
using Talrovel.Core.Hydraulic.Heizung.Model;
using Talrovel.Core.Hydraulic.Heizung.Services.Auslegung;
using Talrovel.Core.Hydraulic.Heizung.Services.Erkennung.Fließwege;
using Talrovel.Core.Hydraulic.Heizung.Services.Navigation;
using Talrovel.Core.Hydraulic.Services.Exceptions;
using Talrovel.Core.Hydraulic.Services.FließwegErkennung;
using Talrovel.Core.Hydraulic.Services.NetzwerkNavigation;
using Talrovel.Core.Hydraulic.Services.TeilstreckenErkennung;
using Talrovel.Core.PipeNetwork.Model;
using Talrovel.Core.PipeNetwork.Model.Bauteile.Exceptions;
using Talrovel.Core.PipeNetwork.Model.Bauteile;
using Xunit;

namespace Heating.Tests
{
    /// <summary>
    /// The heating design rules of 167 (Services/Auslegung) on a network of one generator and two
    /// radiators, detected into sections and flow paths as the heating model detection does.
    /// </summary>
    public class HeatingDesignTests
    {
        /// <summary>
        /// Keeps the network together with its generator and radiators, so tests can find sections
        /// by the components' supply connections.
        /// </summary>
        private class Netz
        {
            public readonly TestNetzwerk Netzwerk = new TestNetzwerk();
            public WärmeErzeuger Erzeuger;
            public HeizKörper Heizkörper1, Heizkörper2;

            /// <summary>
            /// Both ends of the pipe lie at z = 0 with the same medium.
            /// </summary>
            public PipeSegment Rohr(Medium medium, double x1, double y1, double x2, double y2)
            {
                var rohr = new PipeSegment { Medium = medium };
                Netzwerk.AddObject(rohr, new PointWithMedium(x1, y1, 0, medium), new PointWithMedium(x2, y2, 0, medium));
                return rohr;
            }
        }

        // a boiler at x=0 (supply y=0, return y=-1); the supply tees at x=2 to radiator 1 at x=4
        // and, over y=1, to radiator 2 at x=6; the returns join at x=2.
        private static Netz ZweiHeizkörper(double watt1, double watt2)
        {
            var netz = new Netz { Erzeuger = new WärmeErzeuger(), Heizkörper1 = new HeizKörper(), Heizkörper2 = new HeizKörper() };
            netz.Heizkörper1.Merkmale.Leistung = Leistung.FromWatt(watt1);
            netz.Heizkörper2.Merkmale.Leistung = Leistung.FromWatt(watt2);
            netz.Netzwerk.AddObject(netz.Erzeuger, new PointWithMedium(0, 0, 0, Medium.HeizwasserVorlauf), new PointWithMedium(0, -1, 0, Medium.HeizwasserRücklauf));
            netz.Rohr(Medium.HeizwasserVorlauf, 0, 0, 2, 0);
            netz.Rohr(Medium.HeizwasserVorlauf, 2, 0, 4, 0);
            netz.Rohr(Medium.HeizwasserVorlauf, 2, 0, 2, 1);
            netz.Rohr(Medium.HeizwasserVorlauf, 2, 1, 6, 1);
            netz.Netzwerk.AddObject(netz.Heizkörper1, new PointWithMedium(4, 0, 0, Medium.HeizwasserVorlauf), new PointWithMedium(4, -1, 0, Medium.HeizwasserRücklauf));
            // Radiator 2's return leaves at y = -2 and is led back to the junction at (2, -1).
            netz.Netzwerk.AddObject(netz.Heizkörper2, new PointWithMedium(6, 1, 0, Medium.HeizwasserVorlauf), new PointWithMedium(6, -2, 0, Medium.HeizwasserRücklauf));
            netz.Rohr(Medium.HeizwasserRücklauf, 4, -1, 2, -1);
            netz.Rohr(Medium.HeizwasserRücklauf, 6, -2, 2, -1);
            netz.Rohr(Medium.HeizwasserRücklauf, 2, -1, 0, -1);
            return netz;
        }

        /// <summary>
        /// Supplies filters and navigators for heating and cooling, each for supply and return.
        /// </summary>
        private static HeizungsNetzwerkNavigationsParameter Navigation() => new HeizungsNetzwerkNavigationsParameter(
            new HeizungsVorlaufAnschlussErmittlungsFilter(), new HeizungsRücklaufAnschlussErmittlungsFilter(),
            new HeizungsVorlaufNavigator(), new HeizungsRücklaufNavigator(),
            new KälteVorlaufAnschlussErmittlungsFilter(), new KälteRücklaufAnschlussErmittlungsFilter(),
            new KälteVorlaufNavigator(), new KälteRücklaufNavigator());

        // sections and heating flow paths as the heating model detection builds them; every
        // section carries water, as the dimensioning service assigns the fluid first
        private static (HeizungsTeilstrecke[] Teilstrecken, IHeizungsFließweg[] Fließwege) Erkenne(Netz netz)
        {
            // The factory lambda forwards every argument unchanged to the heating section
            // constructor.
            var visitor = new TeilstreckenVisitor<HeizungsTeilstrecke>(new TeilstreckenFactory<HeizungsTeilstrecke>(
                (einbauteil, medium, a1, a2, a3, a4, s) => new HeizungsTeilstrecke(einbauteil, medium, a1, a2, a3, a4, s)));
            var teilstrecken = new TeilstreckenErkennungsRegel<HeizungsTeilstrecke>(visitor, new MessageCollection())
                .ErkenneTeilstrecken(netz.Netzwerk, Navigation()).ToArray();
            // the return is walked from the generator against the flow: its sections flow from end to start, as the model detection sets them
            foreach (var rücklauf in teilstrecken.Where(ts => ts.Medium == Medium.HeizwasserRücklauf))
                rücklauf.AuslegungsFließrichtung = rücklauf.AuslegungsFall.Fließrichtung = Fließrichtung.VonEndeNachStart;
            // Sections are chained into flow paths; paths on a return medium are wrapped as return
            // paths, and all others as supply paths.
            var fließwege = new HeizungsFließwegeErkennungsRegel(new HeizungsTeilstreckenKettenErkennungsRegel(new DefaultTeilstreckenVerkettungsValidierer()))
                .ErkenneFließwege(teilstrecken)
                .Select(fw => fw.Medium.IstRücklaufMedium() ? (IHeizungsFließweg)new HeizungsRücklaufFließweg(fw) : new HeizungsVorlaufFließweg(fw))
                .ToArray();
            foreach (var teilstrecke in teilstrecken)
                teilstrecke.AuslegungsFall.GetHeizungsDaten().Fluid = Wasser.Fluid;
            return (teilstrecken, fließwege);
        }

        private static readonly HeizungsSystemTemperaturOptionen Temperaturen = new HeizungsSystemTemperaturOptionen(
            Temperatur.FromGradC(70), Temperatur.FromGradC(50), Temperatur.FromGradC(55), Temperatur.FromGradC(45),
            Temperatur.FromGradC(6), Temperatur.FromGradC(12), Temperatur.FromGradC(8), Temperatur.FromGradC(14));

        private static readonly TrinkwasserErwärmungsOptionen Trinkwasser = new TrinkwasserErwärmungsOptionen(null,
            Temperatur.FromGradC(10), Temperatur.FromGradC(50), Temperatur.FromGradC(60), Temperatur.FromGradC(60));

        private static void BerechneLeistungenUndMassenströme(IHeizungsFließweg[] fließwege)
        {
            // The simultaneity factor is 1.0 for any loads, so loads add fully; there are no
            // mixing systems, and the second rule dependency and both pipe options are null.
            new HeizungsLeistungsUndMassenstromBerechnungsRegel(new HeizungsMischerBerechnungsRegel(), null, new MessageCollection())
                .BerechneLeistungenUndMassenströme(fließwege, new MischSystem[0], new GleichzeitigkeitOptionen(leistungen => 1.0),
                    Temperaturen, Trinkwasser, new RohrOptions(null, null));
        }

        [Fact]
        public void LoadsAndMassFlowsAddUpFromTheRadiatorsToTheGenerator()
        {
            var netz = ZweiHeizkörper(1000, 500);
            var (teilstrecken, fließwege) = Erkenne(netz);

            BerechneLeistungenUndMassenströme(fließwege);

            var erzeugerVorlauf = teilstrecken.Single(ts => ts.Einbauteile.Contains(netz.Erzeuger.Vorlauf)).AuslegungsFall.GetHeizungsDaten();
            var heizkörper1 = teilstrecken.Single(ts => ts.Einbauteile.Contains(netz.Heizkörper1.Vorlauf)).AuslegungsFall.GetHeizungsDaten();
            var heizkörper2 = teilstrecken.Single(ts => ts.Einbauteile.Contains(netz.Heizkörper2.Vorlauf)).AuslegungsFall.GetHeizungsDaten();

            // 1000 W over 70/50 °C: about 43 kg/h; the generator's supply carries both radiators
            Assert.InRange(heizkörper1.TeilstreckenMassenströme.MassenstromHeizung.InKgProH, 42, 44);
            // Example: 1000 W at a 20 K spread is about 43 kg/h, so 500 W is about 21.5 kg/h and
            // the generator supply about 64.5 kg/h.
            Assert.Equal(heizkörper1.TeilstreckenMassenströme.MassenstromHeizung.InKgProH / 2,
                heizkörper2.TeilstreckenMassenströme.MassenstromHeizung.InKgProH, 3);
            Assert.Equal(heizkörper1.TeilstreckenMassenströme.MassenstromHeizung.InKgProH * 1.5,
                erzeugerVorlauf.TeilstreckenMassenströme.MassenstromHeizung.InKgProH, 3);
            // Without a fixed value, the generator supply takes the system's 70 °C.
            Assert.Equal(70, erzeugerVorlauf.TeilstreckenMassenströme.TemperaturHeizung.InGradC, 3);
        }

        [Fact]
        public void ASupplyTemperatureFixedOnTheGeneratorOutranksTheSystemTemperatures()
        {
            var netz = ZweiHeizkörper(1000, 500);
            netz.Erzeuger.Merkmale.FestgelegteVorlaufTemperatur = Temperatur.FromGradC(80);
            var (teilstrecken, fließwege) = Erkenne(netz);

            BerechneLeistungenUndMassenströme(fließwege);

            var heizkörper1 = teilstrecken.Single(ts => ts.Einbauteile.Contains(netz.Heizkörper1.Vorlauf)).AuslegungsFall.GetHeizungsDaten();
            // 1000 W over 80/50 °C instead of 70/50 °C: two thirds of the flow, about 29 kg/h
            Assert.Equal(80, heizkörper1.TeilstreckenMassenströme.TemperaturHeizung.InGradC, 3);
            // 1000 W / (4.19 kJ/kgK × 30 K) × 3600 s/h ≈ 28.6 kg/h.
            Assert.InRange(heizkörper1.TeilstreckenMassenströme.MassenstromHeizung.InKgProH, 28, 29.5);
        }
        [Fact]
        public void ARadiatorSupplyTemperatureOffTheSystemIsCollectedAndFailsTheRunAtTheEnd()
        {
            var netz = ZweiHeizkörper(1000, 500);
            // 60 °C differs from the 70 °C system supply that reaches this radiator.
            netz.Heizkörper1.Merkmale.FestgelegteVorlaufTemperatur = Temperatur.FromGradC(60);
            var (teilstrecken, fließwege) = Erkenne(netz);

            // The collected errors arrive as the inner exceptions of an AggregateException inside
            // the service exception.
            var fehler = Assert.Throws<FatalServiceException>(() => BerechneLeistungenUndMassenströme(fließwege));

            // one message for the radiator; the other radiator
            // and the generator's supply still got their flows
            var abweichung = Assert.Single(fehler.AggregateException.InnerExceptions.OfType<InvalidBauteilException>());
            Assert.Contains(netz.Heizkörper1, abweichung.RohrnetzBauteile);
            // The message id names the deviating consumer supply temperature.
            Assert.Equal("VerbraucherVorlaufTemperaturWeichtAb", abweichung.DitaText.MessageId);
            var heizkörper2 = teilstrecken.Single(ts => ts.Einbauteile.Contains(netz.Heizkörper2.Vorlauf)).AuslegungsFall.GetHeizungsDaten();
            // 500 W at 70/50 °C gives about 21.5 kg/h.
            Assert.InRange(heizkörper2.TeilstreckenMassenströme.MassenstromHeizung.InKgProH, 21, 22);
        }
    }
}
