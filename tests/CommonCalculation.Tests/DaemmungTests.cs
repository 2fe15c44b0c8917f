using System;
using Talrovel.Common.BuildingServices.Contracts;
using Talrovel.Common.BuildingServices.Insulation;
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Xunit;

namespace CommonCalculation.Tests
{
    public class DaemmungTests
    {
        private static DämmNormAnforderung Anforderung(DämmNormId norm, double innenMm, double außenMm, double nennweite, Medium medium,
            bool zirkulierend, bool einzelOderRing = false, bool verteilOderSteig = false, double umgebungGradC = 20, Temperatur? fluid = null) =>
            DämmNormAnforderungenRepository.Anforderungen[norm].GetAnforderung(Durchmesser.FromMilliMeter(innenMm), Durchmesser.FromMilliMeter(außenMm),
                nennweite, Temperatur.FromGradC(umgebungGradC), medium, zirkulierend, einzelOderRing, verteilOderSteig, fluid);

        private static double DickeInMm(DämmNormAnforderung anforderung, double außenMm, double innenMm, double nennweite, double? lambda = null) =>
            anforderung.GetDicke(Durchmesser.FromMilliMeter(außenMm), Durchmesser.FromMilliMeter(innenMm), nennweite,
                lambda.HasValue ? Wärmeleitfähigkeit.FromWattProMeterUndKelvin(lambda.Value) : (Wärmeleitfähigkeit?)null).InMilliMeter;

        /// <summary>EnEV, circulating heating water, inner diameter 28 mm (from 22 to under 35 mm): 30 mm at λ 0.035 W/(m·K).</summary>
        [Fact]
        public void EnEv_HeizwasserZirkulierend_28mm_Braucht30mm()
        {
            var anforderung = Anforderung(new DämmNormId("enev"), 28, 30, 25, Medium.Heizwasser, zirkulierend: true);

            Assert.Equal(30, DickeInMm(anforderung, 30, 28, 25), 6);
            Assert.Equal(0.035, anforderung.ReferenzWärmeleitfähigkeit.InWattProMeterKelvin, 6);
        }

        [Fact]
        public void EnEv_Regeln()
        {
            var enEv = DämmNormAnforderungenRepository.EnEvDämmNormId;
            // From 35 mm to under 100 mm the thickness equals the inner diameter.
            Assert.Equal(50, DickeInMm(Anforderung(enEv, 50, 54, 50, Medium.Heizwasser, true), 54, 50, 50), 6);
            // Non-circulating heating water: 4 mm whatever the diameter.
            Assert.Equal(4, DickeInMm(Anforderung(enEv, 50, 54, 50, Medium.Heizwasser, false), 54, 50, 50), 6);
            // Non-circulating hot drinking water up to 25 °C ambient: cold table (22 °C -> 13 mm), in single-storey or ring lines 4 mm.
            Assert.Equal(13, DickeInMm(Anforderung(enEv, 20, 22, 20, Medium.Trinkwarmwasser, false, umgebungGradC: 22), 22, 20, 20), 6);
            Assert.Equal(4, DickeInMm(Anforderung(enEv, 20, 22, 20, Medium.Trinkwarmwasser, false, einzelOderRing: true, umgebungGradC: 22), 22, 20, 20), 6);
            // Cold drinking water is rejected, an unlisted medium has no requirement.
            Assert.Throws<ArgumentException>(() => Anforderung(enEv, 20, 22, 20, Medium.Trinkwasserkalt, false));
            Assert.Null(Anforderung(enEv, 20, 22, 20, Medium.Solar, false));
        }

        [Fact]
        public void ÖNormSiaIecc_Regeln()
        {
            // ÖNORM: hot drinking water at nominal size 32 needs 30 mm up to 40 °C and 40 mm above.
            var öNorm = DämmNormAnforderungenRepository.ÖNormDämmNormId;
            Assert.Equal(30, DickeInMm(Anforderung(öNorm, 33, 35, 32, Medium.VerbrauchsWarmWasser, true, fluid: Temperatur.FromGradC(40)), 35, 33, 32), 6);
            Assert.Equal(40, DickeInMm(Anforderung(öNorm, 33, 35, 32, Medium.VerbrauchsWarmWasser, true, fluid: Temperatur.FromGradC(41)), 35, 33, 32), 6);

            // SIA: circulating warm line of 28 mm outside diameter, λ 0.0275 lies between 0.025 (34 mm) and 0.03 (49 mm): 41.5 mm.
            var sia = Anforderung(DämmNormAnforderungenRepository.SiaDämmNormId, 26, 28, 25, Medium.Warm, zirkulierend: true);
            Assert.Equal(41.5, DickeInMm(sia, 28, 26, 25, 0.0275), 6);
            Assert.Throws<ArgumentOutOfRangeException>(() => DickeInMm(sia, 28, 26, 25, 0.06));

            // IECC: 150 °F lies in the band up to 200 °F: 1.5 in below 1.5 in nominal size for λ from 0.25 to 0.29 Btu·in/(h·ft²·°F).
            var iecc = Anforderung(DämmNormAnforderungenRepository.IeccDämmNormId, 48, 50.8, 25, Medium.Heizwasser, true, fluid: Temperatur.FromFahrenheit(150));
            var innerhalb = Wärmeleitfähigkeit.FromBtuInProHFt2F(0.27);
            Assert.Equal(1.5, iecc.GetDicke(Durchmesser.FromMilliMeter(50.8), Durchmesser.FromMilliMeter(48), 25, innerhalb).InInch, 6);
            // Above the range the thickness is scaled: r·((1 + t/r)^(λ/λref) − 1) = 1 in·(2.5^1.2 − 1).
            var darüber = Wärmeleitfähigkeit.FromBtuInProHFt2F(0.29 * 1.2);
            Assert.Equal(Math.Pow(2.5, 1.2) - 1, iecc.GetDicke(Durchmesser.FromMilliMeter(50.8), Durchmesser.FromMilliMeter(48), 25, darüber).InInch, 6);
            Assert.Throws<ArgumentException>(() => Anforderung(DämmNormAnforderungenRepository.IeccDämmNormId, 48, 50.8, 25, Medium.Heizwasser, true));
        }
    }
}
