/*
 * Exercises the ejection-time service on one 5 m cold-water section that a helper builds afresh
 * for each test. It checks the stagnation temperature after given times and the inverse time
 * needed to reach a temperature. It also checks how a flushed section behaves with and without
 * stagnation, and the flow time of a tap that has no rated flow. Each test creates its own service
 * with a real heat-loss service and null as the second dependency.
 */
using System;
using Moq;
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Common.Physics.Fluids;
using Talrovel.Core.Hydraulic.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Services.Auslegung;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Einbauteile.Verbraucher;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Ergebnisse;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Teilstrecken;
using Talrovel.Core.Hydraulic.Trinkwasser.Contracts.Ergebnisse;
using Talrovel.Core.Hydraulic.Trinkwasser.Contracts.Options;
using Talrovel.Core.Hydraulic.Trinkwasser.Services.Auslegung.Thermisch;
using Talrovel.Core.PipeNetwork.Model.Bauteile;
using Talrovel.Material.TechnicalData.RohreFormstücke;
using Xunit;

namespace Trinkwasser.Tests
{
    /// <summary>
    /// Stagnation of cold drinking water in a bare copper pipe 28 x 1 mm, 5 m, in a 25 °C room, filled at the 10 °C
    /// summer inlet temperature: the water warms towards the room, the way the ejection times and flush volumes
    /// of the draw-off paths are worked out.
    /// </summary>
    public class AusstosszeitTests
    {
        /// <summary>
        /// The section has no built-in parts and nulls for the remaining constructor arguments; the
        /// diameters and wall agree (26 + 2 x 1 = 28 mm), and the heat exchange uses the copper
        /// conductivity against the 25 °C default surroundings.
        /// </summary>
        private static TrinkwasserTeilstrecke KaltwasserLeitung()
        {
            var teilstrecke = new TrinkwasserTeilstrecke(new Einbauteil[0], Medium.Trinkwasserkalt, null, null, null, null, null)
            {
                Rohr = new Rohr
                {
                    Innendurchmesser = Durchmesser.FromMilliMeter(26), Aussendurchmesser = Durchmesser.FromMilliMeter(28), Nennweite = 25,
                    WanddickeRohr = Länge.FromMilliMeter(1), MittlereWärmeleitfähigkeitRohr = Kupfer.Wärmeleitfähigkeit
                },
                DefaultUmgebungsTemperatur = Temperatur.FromGradC(25)
            };
            // The fixed length sets the stagnating volume: 5 m of 26 mm inside hold pi/4 x 0.026²
            // x 5, about 0.00265 m³ or 2.65 l.
            teilstrecke.Merkmale.FestgelegteLänge = Länge.FromMeter(5);
            // The summer cold-water inlet temperature of the design case is the starting point,
            // which is why zero stagnation time gives exactly 10 °C.
            teilstrecke.AuslegungsFall.GetTrinkwasserDaten().KaltWasserEintrittsTemperaturSommer = Temperatur.FromGradC(10);
            return teilstrecke;
        }

        [Fact]
        public void Stagnating_cold_water_warms_towards_the_room_and_the_warming_time_inverts_it()
        {
            var service = new AusstoßzeitErmittlungsService(new WärmeVerlusteBerechnungsService(), null);
            var leitung = KaltwasserLeitung();

            // The third argument asks for stagnation; at zero time the exponential factor is 1, so
            // the result is the inlet temperature itself.
            var sofort = service.BerechneStagnationsTemperatur(leitung, TimeSpan.Zero, true);
            var nachEinerStunde = service.BerechneStagnationsTemperatur(leitung, TimeSpan.FromHours(1), true);
            var nachEinerWoche = service.BerechneStagnationsTemperatur(leitung, TimeSpan.FromDays(7), true);

            Assert.Equal(10, sofort.InGradC, 6);
            Assert.InRange(nachEinerStunde.InGradC, 10.5, 24.5);
            // After a week the exponent is so large that the gap to the room vanishes within two
            // decimals.
            Assert.Equal(25, nachEinerWoche.InGradC, 2);
            // T = Tu - (Tu - Tk) e^(-U t / (c rho V)): the time to warm from 10 °C to the one-hour temperature is one hour.
            Assert.Equal(3600, service.GetTemperaturÄnderungsZeit(leitung, Temperatur.FromGradC(10), nachEinerStunde).TotalSeconds, 0);
            // A temperature the water never reaches in this room takes for ever.
            Assert.Equal(TimeSpan.MaxValue, service.GetTemperaturÄnderungsZeit(leitung, Temperatur.FromGradC(10), Temperatur.FromGradC(30)));
        }

        [Fact]
        public void A_flushed_cold_water_section_holds_fresh_inlet_water_unless_its_stagnation_is_asked_for()
        {
            var service = new AusstoßzeitErmittlungsService(new WärmeVerlusteBerechnungsService(), null);
            var leitung = KaltwasserLeitung();
            leitung.AuslegungsFall.GetTrinkwasserDaten().IstGespült = true;

            // Eight hours are long enough that with stagnation asked for the water passes 15 °C,
            // while the flushed result without it stays at the 10 °C inlet.
            Assert.Equal(10, service.BerechneStagnationsTemperatur(leitung, TimeSpan.FromHours(8), false).InGradC, 6);
            Assert.True(service.BerechneStagnationsTemperatur(leitung, TimeSpan.FromHours(8), true).InGradC > 15);
        }

        [Fact]
        public void A_tap_without_a_rated_flow_never_delivers_its_first_litre()
        {
            var service = new AusstoßzeitErmittlungsService(new WärmeVerlusteBerechnungsService(), null);
            var fließweg = new Mock<IPwcPwhEntnahmeFließweg>();
            // The mocked path supplies only its consumer, a new cold-water draw-off point whose
            // rated flow is never set; a litre over no flow gives TimeSpan.MaxValue rather than an
            // exception.
            fließweg.Setup(fw => fw.GetVerbraucher()).Returns(new EinzelVerbraucherPwc());

            Assert.Equal(TimeSpan.MaxValue, service.BerechneZeitspanneFürDurchfluss(fließweg.Object, Volumen.FromLtr(1), AusstoßzeitBerechnungsArt.VolumenstromBeiFließdruck));
        }
    }
}
