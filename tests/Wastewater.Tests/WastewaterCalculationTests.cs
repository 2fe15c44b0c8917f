using System;
using Talrovel.Common.Domaintypes;
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Common.Physics.Extensions;
using Talrovel.Common.Physics.Fluids;
using Talrovel.Core.Hydraulic.Abwasser.Bauteile.Teilstrecken;
using Talrovel.Core.Hydraulic.Abwasser.Model;
using Talrovel.Core.Hydraulic.Abwasser.Services.Auslegung.Nennweitenbestimmung.TeilstreckenTypDimensionierungsStrategien;
using Talrovel.Core.Hydraulic.Abwasser.Services.Auslegung.SchmutzwasserAbflussberechnung;
using Talrovel.Core.Hydraulic.Abwasser.Services.Auslegung.Überflutungsnachweis;
using Talrovel.Core.Hydraulic.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Core.PipeNetwork.Model.Bauteile;
using Talrovel.Material.TechnicalData.RohreFormstücke;
using Xunit;

namespace Wastewater.Tests
{
    /// <summary>
    /// The wastewater calculation pieces that stand in the build: sizing of collecting connection
    /// pipes from the sum of discharge units, the capacity of partly filled gravity pipes after
    /// Prandtl-Colebrook, and the pressure loss of a pressure drainage section.
    /// </summary>
    public class WastewaterCalculationTests
    {
        private static readonly int[] AlleNennweiten = { 50, 56, 60, 70, 80, 90, 100 };

        [Fact]
        public void Sammelanschlussleitung_bekommt_die_kleinste_passende_Nennweite_und_ihren_Abfluss()
        {
            // 5 l/s of discharge units with K = 0.5: DN 70 is the first size whose table limit (9 l/s) holds it.
            var passend = BemessungsTabelleSammelanschlussleitungen.GetPassendeNennweiten(Volumenstrom.FromLtrProSek(5), 0.5, AlleNennweiten);

            Assert.Equal(new[] { 70, 80, 90, 100 }, passend.Keys);
            Assert.Equal(0.5 * Math.Sqrt(9), passend[70].InLtrProSek, 6);
        }

        [Fact]
        public void Ohne_groessere_DU_Werte_bleiben_nur_Nennweiten_mit_demselben_Grenzwert()
        {
            // K = 0.7 uses the middle column: DN 56 and DN 60 share the limit of 2 l/s, DN 70 has 4.6 l/s.
            var passend = BemessungsTabelleSammelanschlussleitungen.GetPassendeNennweiten(Volumenstrom.FromLtrProSek(1.5), 0.7, AlleNennweiten, false);
            Assert.Equal(new[] { 56, 60 }, passend.Keys);

            // A size the article range does not hold is not offered, and a sum over every limit finds none.
            Assert.Equal(new[] { 60 }, BemessungsTabelleSammelanschlussleitungen.GetPassendeNennweiten(Volumenstrom.FromLtrProSek(1.5), 0.7, new[] { 60 }, false).Keys);
            Assert.Empty(BemessungsTabelleSammelanschlussleitungen.GetPassendeNennweiten(Volumenstrom.FromLtrProSek(20), 1.0, AlleNennweiten));
        }

        [Fact]
        public void Halbgefuellte_Leitung_DN100_mit_1_Prozent_Gefaelle_nach_Prandtl_Colebrook()
        {
            var d = Durchmesser.FromMilliMeter(100);
            var ergebnis = MaxSchmutzwasserabflussCalculator.BerechneSchmutzwasserAbflussErgebnisNachPrandtlColebrook(d, Verhältnis.FromProzent(50), Verhältnis.FromProzent(1));

            // Half full, the hydraulic diameter is the pipe's; kb = 1 mm, nu = 1.31e-6 m²/s.
            var s = Math.Sqrt(2 * 9.81 * 0.01 * 0.1);
            var v = -2 * Math.Log10(2.51 * 1.31e-6 / (0.1 * s) + 0.001 / (3.71 * 0.1)) * s;
            Assert.Equal(0.05, ergebnis.FüllHöhe.InMeter, 6);
            Assert.Equal(0.1, ergebnis.HydraulischerDurchmesser.InMeter, 6);
            Assert.Equal(v * Math.PI * 0.01 / 8 * 1000, ergebnis.Schmutzwasserabfluss.InLtrProSek, 3);
            Assert.InRange(ergebnis.Schmutzwasserabfluss.InLtrProSek, 2.7, 2.9);
        }

        [Fact]
        public void Effektive_Fuellung_findet_zum_Abfluss_die_Fuellhoehe_und_ohne_Abfluss_null()
        {
            var d = Durchmesser.FromMilliMeter(100);
            var qHalb = MaxSchmutzwasserabflussCalculator.BerechneMaximalenSchmutzwasserAbflussQmaxNachPrandtlColebrook(d, Verhältnis.FromProzent(50), Verhältnis.FromProzent(1));
            var qDrittel = MaxSchmutzwasserabflussCalculator.BerechneMaximalenSchmutzwasserAbflussQmaxNachPrandtlColebrook(d, Verhältnis.FromProzent(30), Verhältnis.FromProzent(1));

            Assert.Equal(0.05, EffektivesAbflussErgebnisCalculator.BerechneEffektivesAbflussErgebnis(qHalb, d, Verhältnis.FromProzent(1)).FüllHöhe.InMeter, 3);
            Assert.Equal(0.03, EffektivesAbflussErgebnisCalculator.BerechneEffektivesAbflussErgebnis(qDrittel, d, Verhältnis.FromProzent(1)).FüllHöhe.InMeter, 3);
            Assert.True(qDrittel < qHalb);

            var ohneGefälle = EffektivesAbflussErgebnisCalculator.BerechneEffektivesAbflussErgebnis(qHalb, d, Verhältnis.Zero);
            Assert.Equal(0, ohneGefälle.Schmutzwasserabfluss.InLtrProSek);
            Assert.Equal(0, ohneGefälle.StrömungsGeschwindigkeit.InMeterProSec);
        }

        [Fact]
        public void Druckentwaesserung_bekommt_ihre_Teilstrecke_und_rechnet_den_Rohrreibungsverlust()
        {
            var rohrstück = new PipeSegment();
            var teilstrecke = AbwasserTeilstrecke.CreateAbwasserTeilstrecke(new Einbauteil[] { rohrstück }, Medium.DruckentwässerungAbwasser, rohrstück.Anschluss1, rohrstück.Anschluss2, rohrstück.Anschluss1, rohrstück.Anschluss2, null);
            var freispiegel = AbwasserTeilstrecke.CreateAbwasserTeilstrecke(new Einbauteil[0], Medium.Abwasser, null, null, null, null, null);

            var druckTeilstrecke = Assert.IsType<DruckentwässerungsTeilstrecke>(teilstrecke);
            Assert.IsType<AbwasserTeilstrecke>(freispiegel);
            Assert.IsType<VakuumTeilstrecke>(AbwasserTeilstrecke.CreateAbwasserTeilstrecke(new Einbauteil[0], Medium.Vakuum, null, null, null, null, null));
            Assert.IsType<AbwasserTeilstreckenMerkmale>(teilstrecke.Merkmale);

            teilstrecke.Merkmale.FestgelegteLänge = Länge.FromMeter(10);
            teilstrecke.Rohr = new Rohr { Innendurchmesser = Durchmesser.FromMilliMeter(50), Aussendurchmesser = Durchmesser.FromMilliMeter(56), Nennweite = 50 };
            var q = Volumenstrom.FromLtrProSek(2);
            var t = DruckentwässerungsTeilstrecke.DefaultDruckentwässerungsWasserTemperatur;

            var dp = druckTeilstrecke.GetDruckVerlust(BetriebsFall.None, Wasser.Fluid, t, q, Fließrichtung.VonStartNachEnde);

            // Pipe friction only, with the pressure drainage roughness of 0.25 mm at 10 °C.
            var d = Durchmesser.FromMilliMeter(50);
            var v = q.GetStrömungsGeschwindigkeit(d.Querschnitt);
            Assert.Equal(10 * Wasser.Fluid.GetRwertRohr(d, v, 0.25, t).InHPaProM, dp.InHPa, 1);
            Assert.True(dp.InHPa > 0);
        }

        [Fact]
        public void Freiflaeche_mit_Aufstaukante_staut_so_hoch_wie_ihr_Keil_fasst()
        {
            var hof = new Freifläche { EindeutigeBezeichnung = "Hof", FestgelegteFläche = Fläche.FromM2(100), Gefälle = Verhältnis.FromProzent(2),
                AufstauKante = Länge.FromMeter(10) };

            var nachweis = Assert.Single(ÜberflutungsnachweisCalculator.GetEinzelNachweise(new[] { hof }, Fläche.FromM2(100), Volumen.FromM3(1)));

            // Behind a 10 m edge on a 2 % slope the water reaches back h / 0.02; the wedge of
            // half h times that length times the edge must hold the 1 m³.
            var h = nachweis.Hü.InMeter;
            Assert.Equal(1, 0.5 * h * (h / 0.02) * 10, 6);
        }
    }
}
