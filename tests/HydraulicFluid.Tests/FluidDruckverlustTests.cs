/*
 * Recomputes expected losses from the physics helpers and compares them with
 * TeilstreckenDruckVerlustBerechnung, ApparatBasis and a minimal fluid flow path. Netz builds a 12
 * m TestTeilstrecke from a pipe segment and a given apparatus. It adds a 90° multi-angle part with
 * zeta 0.5, fixes two 90° bends and sets a 26/32 mm pipe. Most tests alter that section in place,
 * such as its pipe, inliner, length or bend count, and then query the calculation again. The
 * calculation is not rebuilt, so these tests also expect it to read the section's current state.
 */
using System;
using System.Linq;
using Talrovel.Common.Domaintypes;
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Common.Physics.Extensions;
using Talrovel.Common.Physics.Fluids;
using Talrovel.Core.Hydraulic.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Fluid.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Fluid.Fließwege;
using Talrovel.Core.Hydraulic.Fluid.Teilstrecken;
using Talrovel.Core.Hydraulic.Fließwege;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Core.Hydraulic.TestInfrastructure;
using Talrovel.Core.PipeNetwork.Model.Bauteile;
using Talrovel.Core.PipeNetwork.Model.Bauteile.Exceptions;
using Talrovel.Material.TechnicalData.RohreFormstücke;
using Xunit;

namespace HydraulicFluid.Tests
{
    /// <summary>
    /// The pressure loss of a fluid section (pipe friction, bends, an apparatus with a fixed Kv) and
    /// the available pressure drop per metre of a flow path, on a small network made here.
    /// </summary>
    public class FluidDruckverlustTests
    {
        // An apparatus as the trades' parts (filter, meter, ...) derive it; only the base class acts.
        [Serializable]
        private class TestApparat : ApparatBasis
        {
        }

        /// <summary>
        /// It adds no extra losses and uses the design case of each section. Its surplus pressure
        /// equals the available friction pressure difference, so only the base class does the
        /// per-metre calculation.
        /// </summary>
        [Serializable]
        private class TestFließweg : FluidFließweg
        {
            public TestFließweg(BasisFließweg fließweg) : base(fließweg) { }
            public override Druck GetDruckverlustOhneRohreUndZetaWerte() => Druck.Zero;
            public override ITeilstreckenDatenDesBetriebsFalls GetBetriebsFallFürDruckVerlustBerechnung(Teilstrecke teilstrecke) => teilstrecke.AuslegungsFall;
            public override Druck GetÜberschüssigenDruck() => VerfügbareRohrreibungsDruckdifferenz;
        }

        /// <summary>
        /// The design temperature of 60 °C and flow of 0.5 l/s are used throughout the friction
        /// checks.
        /// </summary>
        private static readonly Temperatur T60 = Temperatur.FromGradC(60);
        private static readonly Volumenstrom V = Volumenstrom.FromLtrProSek(0.5);

        /// <summary>
        /// Nennweite is the inner diameter cut to a whole number, for example 26 for 26 mm.
        /// </summary>
        private static Rohr Rohr(double innenMm, double aussenMm) => new Rohr
        {
            Innendurchmesser = Durchmesser.FromMilliMeter(innenMm),
            Aussendurchmesser = Durchmesser.FromMilliMeter(aussenMm),
            Rohrrauhigkeit = Länge.FromMilliMeter(0.0015),
            Nennweite = (int)innenMm,
        };

        /// <summary>A section of 12 m with a pipe piece, two 90° bends of zeta 0.5 and an apparatus.</summary>
        private static TestTeilstrecke Netz(ApparatBasis apparat)
        {
            var teilstrecke = new TestTeilstrecke(new PipeSegment(), apparat).WithLänge(Länge.FromMeter(12));
            var winkel = new MultiWinkelBauteil(teilstrecke, 90);
            winkel.Merkmale.ZetaWert = new ZetaWert(0.5);
            teilstrecke.AddBauteil(winkel);
            // With two fixed bends, the expected loss counts zeta 0.5 twice.
            teilstrecke.Merkmale.FestgelegteAnzahlWinkel90Grad = 2;
            teilstrecke.Rohr = Rohr(26, 32);
            return teilstrecke;
        }

        [Fact]
        public void Druckverlust_einer_Teilstrecke_summiert_Rohrreibung_Winkel_und_Apparat()
        {
            var apparat = new TestApparat();
            apparat.Merkmale.FestgelegterKvWert = new KvWert(2.5);
            var teilstrecke = Netz(apparat);
            var berechnung = new TeilstreckenDruckVerlustBerechnung(teilstrecke);

            // The roughness passed in, 0.0015 mm, equals the pipe's own, so the expected friction
            // uses the same value.
            var dp = berechnung.GetDruckVerlust(BetriebsFall.Heizung, Wasser.Fluid, T60, V, Fließrichtung.VonStartNachEnde, false, Länge.FromMilliMeter(0.0015));

            var d = Durchmesser.FromMilliMeter(26);
            var v = V.GetStrömungsGeschwindigkeit(d.Querschnitt);
            // Friction is the R-value in hPa per metre times the 12 m length.
            var reibung = 12 * Wasser.Fluid.GetRwertRohr(d, v, 0.0015, T60).InHPaProM;
            // Bend loss is Σzeta × ρ·v²/2 in Pa, divided by 100 to give hPa.
            var winkel = 2 * 0.5 * Wasser.Fluid.GetDichte(T60).InKgProM3 * v.InMeterProSec * v.InMeterProSec / 2 / 100;
            // Apparatus loss is (V/Kv)² in bar times 1000 for hPa. For example, 0.5 l/s is 1.8
            // m³/h, and (1.8/2.5)² = 0.5184 bar, or 518.4 hPa.
            var apparatHPa = Math.Pow(V.InM3ProH / 2.5, 2) * 1000;
            Assert.Equal(reibung + winkel + apparatHPa, dp.InHPa, 1);
            // Every term must be positive, so dropping any of them from the sum would fail the
            // test.
            Assert.True(reibung > 0 && winkel > 0 && apparatHPa > 0);
        }

        [Fact]
        public void Apparat_ohne_Produkt_und_ohne_Kv_Wert_meldet_das_Bauteil()
        {
            var apparat = new TestApparat();
            var berechnung = new TeilstreckenDruckVerlustBerechnung(Netz(apparat));

            // With no product and no Kv value the loss cannot be set. The exception must name the
            // apparatus among the faulty parts.
            var fehler = Assert.Throws<InvalidBauteilException>(() =>
                berechnung.GetApparateDruckverlust(BetriebsFall.Heizung, V, Fließrichtung.VonStartNachEnde));
            Assert.Contains(apparat, fehler.RohrnetzBauteile);
        }

        [Fact]
        public void Festgelegte_Schaltdruckdifferenz_gilt_ohne_Kv_und_Kv_geht_ihr_vor()
        {
            var apparat = new TestApparat();
            // With only a switching pressure difference set, the loss is a fixed 150 hPa whatever
            // the flow.
            apparat.Merkmale.FestgelegteSchaltdruckdifferenz = DruckVerlust.FromHPa(150);
            Assert.Equal(150, apparat.BerechneDruckverlust(V).InHPa, 6);

            // Once Kv 1.8 is set, 1.8 m³/h gives (1.8/1.8)² × 1000 = 1000 hPa, not 150, so Kv
            // takes precedence.
            apparat.Merkmale.FestgelegterKvWert = new KvWert(1.8);
            Assert.Equal(Math.Pow(1.8 / 1.8, 2) * 1000, apparat.BerechneDruckverlust(Volumenstrom.FromM3ProH(1.8)).InHPa, 6);
        }

        [Fact]
        public void Mit_Inliner_stroemt_das_Wasser_im_Ringspalt()
        {
            var teilstrecke = Netz(new TestApparat());
            teilstrecke.Rohr = Rohr(100, 110);
            var berechnung = new TeilstreckenDruckVerlustBerechnung(teilstrecke);
            // Without an inliner, the hydraulic diameter equals the pipe's inner diameter.
            Assert.Equal(100, berechnung.GetHydraulischerDurchmesser().InMilliMeter, 6);

            teilstrecke.InlinerRohr = Rohr(40, 50);
            // With an inliner of outer diameter 50 in a bore of 100, the annulus's hydraulic
            // diameter is 100 − 50 = 50.
            Assert.Equal(50, berechnung.GetHydraulischerDurchmesser().InMilliMeter, 6);
            // The flow area is the bore area minus the area covered by the inliner's outer
            // diameter.
            var ring = Durchmesser.FromMilliMeter(100).Querschnitt.InM2 - Durchmesser.FromMilliMeter(50).Querschnitt.InM2;
            Assert.Equal(ring, berechnung.GetQuerschnittsfläche().InM2, 9);
        }

        [Fact]
        public void Winkel_zaehlen_in_Fliessrichtung_nur_wenn_vorhanden()
        {
            var teilstrecke = Netz(new TestApparat());
            Assert.Contains(teilstrecke.Einbauteile, e => e is MultiWinkelBauteil);
            Assert.Contains(teilstrecke.GetEinbauteile(Fließrichtung.VonStartNachEnde), e => e is MultiWinkelBauteil);

            // With the bend count set to 0, the bend part drops out of the flow-direction list but
            // stays in Einbauteile.
            teilstrecke.Merkmale.FestgelegteAnzahlWinkel90Grad = 0;
            Assert.DoesNotContain(teilstrecke.GetEinbauteile(Fließrichtung.VonStartNachEnde), e => e is MultiWinkelBauteil);
            // Read backwards, the list begins with the apparatus, which was passed last.
            var rückwärts = teilstrecke.GetEinbauteile(Fließrichtung.VonEndeNachStart).ToArray();
            Assert.IsType<TestApparat>(rückwärts.First());
        }

        [Fact]
        public void Ein_und_Ausgang_der_Teilstrecke_folgen_der_Fliessrichtung()
        {
            var erstes = new PipeSegment();
            var letztes = new PipeSegment();
            var teilstrecke = new TestTeilstrecke(erstes, letztes);

            // Going forwards, the entry is Anschluss1 of the first part and the exit is Anschluss2
            // of the last. Going backwards swaps them.
            Assert.Same(erstes.Anschluss1, teilstrecke.GetEingangsAnschluss(Fließrichtung.VonStartNachEnde));
            Assert.Same(letztes.Anschluss2, teilstrecke.GetAusgangsAnschluss(Fließrichtung.VonStartNachEnde));
            Assert.Same(letztes.Anschluss2, teilstrecke.GetEingangsAnschluss(Fließrichtung.VonEndeNachStart));
            Assert.Same(erstes.Anschluss1, teilstrecke.GetAusgangsAnschluss(Fließrichtung.VonEndeNachStart));
        }

        [Fact]
        public void Verfuegbares_Druckgefaelle_je_Meter_und_Fliessweg_ohne_Laenge()
        {
            var teilstrecke = Netz(new TestApparat());
            teilstrecke.WithLänge(Länge.FromMeter(40));
            var fließweg = new TestFließweg(new Fließweg(new Teilstrecke[] { teilstrecke }));
            // 120 hPa spread over 40 m gives 3 hPa per metre.
            Assert.Equal(3, fließweg.BerechneVerfügbarenDruckVerlustProMeter(Druck.FromHPa(120)).InHPa, 6);

            teilstrecke.WithLänge(Länge.Zero);
            // A flow path of zero length raises InvalidFließwegException instead of dividing by
            // zero.
            Assert.Throws<InvalidFließwegException>(() => fließweg.BerechneVerfügbarenDruckVerlustProMeter(Druck.FromHPa(120)));
        }
    }
}
