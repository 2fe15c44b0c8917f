using System;
using Talrovel.Common.BuildingServices.Model;
using Talrovel.Common.BuildingServices.Thermodynamics;
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Common.Physics.Fluids;
using Xunit;

namespace CommonCalculation.Tests
{
    public class ThermalChangeTests
    {
        /// <summary>
        /// Copper pipe 22 × 1 mm (λ 380) with 20 mm insulation (λ 0.035), 10 m, 60 °C inside, 20 °C outside, 10 W/(m²·K) at the surface:
        /// k = π / (ln(11/10)/760 + ln(31/11)/0.07 + 1/(10·0.062)) = 0.1914 W/(m·K), so 10 m lose 76.6 W.
        /// </summary>
        [Fact]
        public void ThermalChange_WärmeverlustUndAusgangstemperatur()
        {
            var rohr = new PipeData(Durchmesser.FromMilliMeter(20), Wärmeleitfähigkeit.FromWattProMeterUndKelvin(380), Länge.FromMilliMeter(1));
            var dämmung = new InsulationData(Länge.FromMilliMeter(20), Wärmeleitfähigkeit.FromWattProMeterUndKelvin(0.035));
            var daten = new ThermalChangeInputData(Länge.FromMeter(10), Temperatur.FromGradC(20), rohr, dämmung);
            var service = new ThermalChangeComputationService();

            double k = Math.PI / (Math.Log(11.0 / 10) / 760 + Math.Log(31.0 / 11) / 0.07 + 1 / (10 * 0.062));
            Assert.Equal(k, service.BerechneWärmeDurchgangskoeffizient(rohr, dämmung).InWattProMeterKelvin, 6);
            Assert.Equal(k * 10 * 40, service.BerechneWärmeVerluste(daten, Temperatur.FromGradC(60), ThermalChangeComputationMode.Default).InWatt, 6);
            Assert.Equal(0, service.BerechneWärmeVerluste(daten, Temperatur.FromGradC(10), ThermalChangeComputationMode.OnlyPositive).InWatt, 6);

            // 0.05 l/s of water cool by about Q / (m·c) = 76 W / 206 W/K = 0.37 K.
            var aus = service.BerechneAusgangstemperatur(Wasser.Fluid, daten, Temperatur.FromGradC(60), Volumenstrom.FromLtrProSek(0.05), ThermalChangeComputationMode.Default);
            Assert.InRange(aus.InGradC, 59.6, 59.66);
        }
    }
}
