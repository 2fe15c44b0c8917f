using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Common.Physics.Fluids;
using Xunit;

namespace CommonCalculation.Tests
{
    public class WasserTests
    {
        [Fact]
        public void Wasser_Stoffwerte()
        {
            var wasser = Wasser.Fluid;
            // ρ = 1000 − ((t − 4) / 10)^1.65 above 4 °C: 54 °C gives 1000 − 5^1.65.
            Assert.Equal(1000 - System.Math.Pow(5, 1.65), wasser.GetDichte(Temperatur.FromGradC(54)).InKgProM3, 6);
            Assert.Equal(1000, wasser.GetDichte(Temperatur.FromGradC(2)).InKgProM3, 6);
            // Table values: conductivity 0.5995 W/(m·K) at 20 °C, vapour pressure 1.01 bar at 100 °C; between the points the curve stays between them.
            Assert.Equal(0.5995, wasser.GetWärmeleitfähigkeit(Temperatur.FromGradC(20)).InWattProMeterKelvin, 6);
            Assert.InRange(wasser.GetWärmeleitfähigkeit(Temperatur.FromGradC(25)).InWattProMeterKelvin, 0.5995, 0.615);
            Assert.Equal(1.01, wasser.GetVerdampfungsDruck(Temperatur.FromGradC(100)).InBar, 6);
            Assert.InRange(wasser.GetVerdampfungsDruck(Temperatur.FromGradC(102.5)).InBar, 1.01, 1.21);
            Assert.Equal("Wasser", wasser.DisplayName);
        }

        [Fact]
        public void GlykolN25_ZähigkeitLiegtZwischenN20UndN30()
        {
            // More glycol makes the mixture more viscous: between 0 and 20 °C the 25 % mix lies between the 20 % and the 30 % mix.
            foreach (var gradC in new[] { 5.0, 10.0, 15.0 })
            {
                var temperatur = Temperatur.FromGradC(gradC);
                Assert.InRange(GlykolN25.Fluid.GetKinematischeViskosität(temperatur).InMM2PerSec,
                    GlykolN20.Fluid.GetKinematischeViskosität(temperatur).InMM2PerSec, GlykolN30.Fluid.GetKinematischeViskosität(temperatur).InMM2PerSec);
            }
        }
    }
}
