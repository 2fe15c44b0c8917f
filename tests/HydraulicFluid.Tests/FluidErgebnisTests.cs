/*
 * Tests a section's design result and the component loss read from it. Netz builds a 20 m section
 * of a pipe segment and an apparatus with Kv 4, gives it a 20/25 mm pipe and 10 °C, and attaches a
 * water TestErgebnis in both directions. The result gets the design case, and the design case
 * receives the result. DruckverlustUtils finds the apparatus's section through the lambda it is
 * given and reads the loss from that result. Flow speed, friction and Reynolds number are all
 * derived from the flow set on the result.
 */
using System;
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Common.Physics.Extensions;
using Talrovel.Common.Physics.Fluids;
using Talrovel.Core.Hydraulic.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Fluid.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Fluid.Services.Auslegung;
using Talrovel.Core.Hydraulic.Fluid.Teilstrecken;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Core.Hydraulic.TestInfrastructure;
using Talrovel.Material.TechnicalData.RohreFormstücke;
using Xunit;

namespace HydraulicFluid.Tests
{
    /// <summary>
    /// The hydraulic result of a section in its design case and the loss of one component read
    /// from it, as the property views and reports ask for it.
    /// </summary>
    public class FluidErgebnisTests
    {
        [Serializable]
        private class TestApparat : ApparatBasis
        {
        }

        // The trades' results differ only in how they pick the flow and total the loss.
        [Serializable]
        private class TestErgebnis : FluidTeilstreckenErgebnis
        {
            /// <summary>
            /// With no flow set, a zero flow is used, so derived values do not fail.
            /// </summary>
            protected override Volumenstrom SafeVolumenstrom => Volumenstrom ?? Talrovel.Common.Domaintypes.Hydraulik.Volumenstrom.Zero;
            public override DruckVerlust GetDruckVerlust() => DruckVerlustAusRohrreibungUndEinzelwiderständenMitZetaWert;
        }

        private static readonly Temperatur T10 = Temperatur.FromGradC(10);

        private static (TestTeilstrecke, TestApparat, TestErgebnis) Netz()
        {
            var apparat = new TestApparat();
            apparat.Merkmale.FestgelegterKvWert = new KvWert(4);
            var teilstrecke = new TestTeilstrecke(new PipeSegment(), apparat).WithLänge(Länge.FromMeter(20));
            teilstrecke.Rohr = new Rohr
            {
                Innendurchmesser = Durchmesser.FromMilliMeter(20),
                Aussendurchmesser = Durchmesser.FromMilliMeter(25),
                Rohrrauhigkeit = Länge.FromMilliMeter(0.007),
            };
            teilstrecke.AuslegungsTemperatur = T10;
            var ergebnis = new TestErgebnis { Fluid = Wasser.Fluid };
            ergebnis.SetTeilstreckenDatenDesBetriebsFalls(teilstrecke.AuslegungsFall);
            teilstrecke.AuslegungsFall.AddErgebnis(ergebnis);
            return (teilstrecke, apparat, ergebnis);
        }

        [Fact]
        public void Druckverlust_eines_Bauteils_aus_dem_Auslegungsergebnis()
        {
            var (teilstrecke, apparat, ergebnis) = Netz();
            // No flow has been set yet, so no loss can be read.
            Assert.Null(DruckverlustUtils.TryGetDruckverlust(apparat, b => teilstrecke));

            ergebnis.Volumenstrom = Volumenstrom.FromM3ProH(2);
            // 2 m³/h through Kv 4 gives (2/4)² = 0.25 bar, or 250 hPa.
            Assert.Equal(Math.Pow(2.0 / 4, 2) * 1000, DruckverlustUtils.TryGetDruckverlust(apparat, b => teilstrecke).Value.InHPa, 6);
            // If the lambda finds no section for the component, the result is null.
            Assert.Null(DruckverlustUtils.TryGetDruckverlust(apparat, b => null));

            var v = ergebnis.Volumenstrom.Value.GetStrömungsGeschwindigkeit(Durchmesser.FromMilliMeter(20).Querschnitt);
            Assert.Equal(v.InMeterProSec, ergebnis.MittlereFließGeschwindigkeit.InMeterProSec, 9);
            // Pipe friction is the R-value times the 20 m length.
            Assert.Equal(20 * ergebnis.Rwert.InHPaProM, ergebnis.DruckVerlustAusRohrreibung.InHPa, 6);
            // Above 2320 the flow counts as turbulent.
            Assert.True(ergebnis.Reynoldszahl > 2320);
        }

        [Fact]
        public void Ungueltiger_Volumenstrom_wird_abgewiesen_und_Aenderung_verwirft_Temperaturen()
        {
            var (_, _, ergebnis) = Netz();
            Assert.Throws<ArgumentException>(() => ergebnis.Volumenstrom = Volumenstrom.FromLtrProSek(double.NaN));

            ergebnis.Volumenstrom = Volumenstrom.FromLtrProSek(0.2);
            ergebnis.EingangsTemperatur = T10;
            var rohrreibung = ergebnis.DruckVerlustAusRohrreibung;
            // Changing the flow clears the inlet temperature. Doubling it more than triples the
            // friction, as expected of turbulent flow.
            ergebnis.Volumenstrom = Volumenstrom.FromLtrProSek(0.4);
            Assert.Null(ergebnis.EingangsTemperatur);
            Assert.True(ergebnis.DruckVerlustAusRohrreibung.InHPa > 3 * rohrreibung.InHPa);
        }

        [Fact]
        public void Zetawert_setzt_eine_dimensionierte_Teilstrecke_voraus()
        {
            var (teilstrecke, _, ergebnis) = Netz();
            // Without bends or fittings, the zeta sum is 0. Once the pipe is removed, the value
            // cannot be worked out and the call throws.
            Assert.Equal(0, ergebnis.GetZetaWert().Value, 9);
            teilstrecke.Rohr = null;
            Assert.Throws<ArgumentException>(() => ergebnis.GetZetaWert());
        }
    }
}
