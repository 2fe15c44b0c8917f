using System.Collections.Generic;
using System.Linq;
using Talrovel.Common.Domaintypes;
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Einbauteile.Verbraucher;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Ergebnisse;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Teilstrecken;
using Talrovel.Core.Hydraulic.Trinkwasser.Contracts.Teilstrecken;
using Talrovel.Core.Hydraulic.Trinkwasser.Services.Berechnung.Ringleitungsberechnung;
using Talrovel.Core.Hydraulic.Trinkwasser.Volumenstromberechnung.Din1988.Model;
using Talrovel.Core.PipeNetwork.Model.Bauteile;
using Talrovel.Material.TechnicalData.RohreFormstücke;
using Xunit;
using static Trinkwasser.Tests.SpitzendurchflussTests;

namespace Trinkwasser.Tests
{
    /// <summary>
    /// A floor ring: the inlet feeds node A, the ring runs A-B-C and back to A through the through
    /// section; a shower hangs at B and a bath at C (0.15 l/s each). The Hardy-Cross distribution
    /// gives each ring section its sum flow; the DIN 1988-300 flow of a ring section is the
    /// consumers' flow scaled to that share.
    /// </summary>
    public class RingleitungsVolumenstromTests
    {
        private static TrinkwasserTeilstrecke Teilstrecke(ITeilstreckenNode von, ITeilstreckenNode nach)
        {
            var teilstrecke = new TrinkwasserTeilstrecke(new Einbauteil[0], Medium.PWC, null, null, null, null, null) { StartNode = von, EndNode = nach };
            von.Add(teilstrecke);
            nach.Add(teilstrecke);
            return teilstrecke;
        }

        [Fact]
        public void Each_ring_section_carries_its_share_of_the_draw_off_points_behind_the_ring()
        {
            var k = new[] { "0", "A", "B", "C", "D", "W" }.Select(id => new TeilstreckenNode(id)).ToArray();
            var eingang = Teilstrecke(k[0], k[1]);
            var ring1 = Teilstrecke(k[1], k[2]);
            var ring2 = Teilstrecke(k[2], k[3]);
            var durchgang = Teilstrecke(k[1], k[3]);
            var dusche = Teilstrecke(k[2], k[4]);
            var wanne = Teilstrecke(k[3], k[5]);
            var duschVolumenstrom = Anschlussleitung(Zapfstelle(variante: VerbraucherVariante.Dusche), 0.15);
            var wannenVolumenstrom = Anschlussleitung(Zapfstelle(variante: VerbraucherVariante.Badewanne), 0.15);
            dusche.AuslegungsFall.AddErgebnis(duschVolumenstrom);
            wanne.AuslegungsFall.AddErgebnis(wannenVolumenstrom);
            // the inlet already carries both: it must not be counted a second time
            eingang.AuslegungsFall.AddErgebnis(new[] { duschVolumenstrom, wannenVolumenstrom }.Sum(Verhältnis.Eins, 2, 1));
            var ringleitung = new Ringleitung { EingangsTeilstrecke = eingang, DurchgangsTeilstrecke = durchgang, Teilstrecken = new[] { ring1, ring2 } };
            var verteilung = new Dictionary<Teilstrecke, Volumenstrom>
            {
                { durchgang, Volumenstrom.FromLtrProSek(0.06) },
                { ring1, Volumenstrom.FromLtrProSek(0.24) },
                { ring2, Volumenstrom.FromLtrProSek(0.09) },
            };

            var ergebnis = new RingleitungsVolumenstromNachDin1988BerechnungsRegel(null).BerechneVolumenstrom(ringleitung, verteilung, Verhältnis.Eins, 2, 1);

            Assert.Equal(3, ergebnis.Count);
            Assert.Equal(0.24, ergebnis[ring1].SummenVolumenstromAllerVerbraucher.InLtrProSek, 6);
            Assert.Equal(0.09, ergebnis[ring2].SummenVolumenstromAllerVerbraucher.InLtrProSek, 6);
            Assert.Equal(0.06, ergebnis[durchgang].SummenVolumenstromAllerVerbraucher.InLtrProSek, 6);
            // above 0.2 l/s the residential peak-flow formula applies to the share
            Assert.Equal(0.7 * System.Math.Pow(0.24, 0.48) - 0.13, ergebnis[ring1].AuslegungsVolumenstrom.InLtrProSek, 6);
            Assert.Equal(0.06, ergebnis[durchgang].AuslegungsVolumenstrom.InLtrProSek, 6);
        }

        [Fact]
        public void A_ring_section_is_turbulent_whichever_way_the_flow_runs()
        {
            var k = new[] { "A", "B" }.Select(id => new TeilstreckenNode(id)).ToArray();
            var ring = Teilstrecke(k[0], k[1]);
            ring.Rohr = new Rohr { Innendurchmesser = Durchmesser.FromMilliMeter(26), Nennweite = 25 };
            ring.AuslegungsFall.GetTrinkwasserDaten().KaltWasserEintrittsTemperaturSommer = Temperatur.FromGradC(10);

            var daten = RingPipeDataFactory.CreateRingPipeData(ring, BetriebsFall.Entnahme);

            // 0.5 l/s in 26 mm is about 0.94 m/s, Re about 19000, against the drawn direction as well
            Assert.True(daten.GetIstTurbulent(Volumenstrom.FromLtrProSek(0.5)));
            Assert.True(daten.GetIstTurbulent(Volumenstrom.FromLtrProSek(-0.5)));
            Assert.False(daten.GetIstTurbulent(Volumenstrom.FromLtrProSek(-0.01)));
        }
    }
}
