using System;
using Talrovel.Common.Domaintypes;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Common.Physics.Fluids;
using Talrovel.Core.Hydraulic.Heizung.Ergebnisse;
using Xunit;

namespace Heating.Tests
{
    /// <summary>
    /// The design mass flow of a heating section (167's TeilstreckenMassenströme): a small system of
    /// one generator and two radiators on one supply run, and the rules the flow rests on.
    /// </summary>
    public class TeilstreckenMassenströmeTests
    {
        private static readonly IFluid Wasser = Talrovel.Common.Physics.Fluids.Wasser.Fluid;
        private static readonly Massenstrom Null = Massenstrom.Zero;
        private static readonly Temperatur T0 = Temperatur.FromGradC(10);

        private static TeilstreckenMassenströme Heizkörper(double kgProH, double gradC) =>
            new TeilstreckenMassenströme(Wasser, Massenstrom.FromKgProH(kgProH), Null, Null, Null, Null,
                Temperatur.FromGradC(gradC), T0, T0, T0, T0, 1, 1, null);

        [Fact]
        public void SupplyRunOfTwoRadiatorsSumsFlowsMixesByMassAndIsCappedByTheGenerator()
        {
            var heizkörper1 = Heizkörper(100, 70);
            var heizkörper2 = Heizkörper(60, 50);

            var vorlauf = new TeilstreckenMassenströme(Wasser, new[] { heizkörper1, heizkörper2 }, 1, 1, new Verhältnis(1.2));

            Assert.Equal(160, vorlauf.MassenstromHeizung.InKgProH, 6);
            // mass-weighted, not the arithmetic mean of 60 °C
            Assert.InRange(vorlauf.TemperaturHeizung.InGradC, 62.3, 62.7);
            Assert.Equal(192, vorlauf.MassenstromErzeuger.Value.InKgProH, 6);
            // a generator above the demand does not raise the design flow
            Assert.Equal(160, vorlauf.BerechnungsMassenstrom.InKgProH, 6);

            var knapp = new TeilstreckenMassenströme(Wasser, new[] { heizkörper1, heizkörper2 }, 1, 1, new Verhältnis(0.8));
            Assert.Equal(128, knapp.BerechnungsMassenstrom.InKgProH, 6);

            var ohneErzeuger = new TeilstreckenMassenströme(Wasser, new[] { heizkörper1, heizkörper2 }, 1, 1, null);
            Assert.Null(ohneErzeuger.MassenstromErzeuger);
            Assert.Equal(160, ohneErzeuger.BerechnungsMassenstrom.InKgProH, 6);
        }

        [Fact]
        public void DemandIsTheLargerOfRegularAndPriorityOperationWithDecentralHotWaterAtItsFactor()
        {
            // heating 100, central 50, decentral 40 x 0.5 = 170; priority 200 + 60 x 0.5 = 230
            var daten = new TeilstreckenMassenströme(Wasser,
                Massenstrom.FromKgProMin(100), Massenstrom.FromKgProMin(50), Massenstrom.FromKgProMin(200),
                Massenstrom.FromKgProMin(40), Massenstrom.FromKgProMin(60),
                T0, T0, T0, T0, T0, 0.5, 0.5, null);
            Assert.Equal(230, daten.SummeBedarfMassenstrom.InKgProMin, 6);

            var ohneVorrang = new TeilstreckenMassenströme(Wasser,
                Massenstrom.FromKgProMin(100), Massenstrom.FromKgProMin(50), Null,
                Massenstrom.FromKgProMin(40), Null,
                T0, T0, T0, T0, T0, 0.5, 0.5, null);
            Assert.Equal(170, ohneVorrang.SummeBedarfMassenstrom.InKgProMin, 6);
        }

        [Fact]
        public void MixTemperatureTakesThePriorityTemperatureAloneOnlyWhenPriorityOutweighs()
        {
            var vorrangÜberwiegt = new TeilstreckenMassenströme(Wasser,
                Massenstrom.FromKgProH(50), Null, Massenstrom.FromKgProH(100), Null, Null,
                Temperatur.FromGradC(70), T0, Temperatur.FromGradC(60), T0, T0, 1, 1, null);
            Assert.Equal(60, vorrangÜberwiegt.MischTemperatur.InGradC, 6);

            // priority below the regular flows stays out of the mix: heating 100 at 70 and
            // central 100 at 50 give 60
            var regulär = new TeilstreckenMassenströme(Wasser,
                Massenstrom.FromKgProH(100), Massenstrom.FromKgProH(100), Massenstrom.FromKgProH(50), Null, Null,
                Temperatur.FromGradC(70), Temperatur.FromGradC(50), Temperatur.FromGradC(10), T0, T0, 1, 1, null);
            Assert.InRange(regulär.MischTemperatur.InGradC, 59.5, 60.5);
        }

        [Fact]
        public void DecentralPriorityOutweighsOnlyHeatingCentralAndSimultaneousDecentralHotWaterTogether()
        {
            // decentral priority 100 against heating 50 at 70 and central 100 at 50: it does not
            // outweigh the 150, so heating and central hot water are mixed to about 56.7
            var daten = new TeilstreckenMassenströme(Wasser,
                Massenstrom.FromKgProH(50), Massenstrom.FromKgProH(100), Null, Null, Massenstrom.FromKgProH(100),
                Temperatur.FromGradC(70), Temperatur.FromGradC(50), T0, T0, Temperatur.FromGradC(60), 1, 1, null);
            Assert.InRange(daten.MischTemperatur.InGradC, 56.2, 57.2);
        }

        [Fact]
        public void ASectionWithoutFluidIsRejected()
        {
            Assert.Throws<ArgumentNullException>(() => new TeilstreckenMassenströme(null));
        }
    }
}
