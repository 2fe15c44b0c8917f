/*
 * Exercises the calculation services without hydraulics or product data. The tests cover the
 * demand-dependent default options, the tank sensor positions with the daily loading simulation,
 * the failures for an oversized generator and for an undersized tank, and the cost score used to
 * rank variants. Each test builds its options with CreateOptionen, a single 0.5 l/s morning draw.
 * Each simulation test calls SetzeFühlerPositionen on the tank before
 * BerechneLadeprofilThermoTank, using a result that already carries a design return temperature of
 * 25 °C.
 */
using System;
using System.Linq;
using Talrovel.Common.Domaintypes;
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Common.Physics.Extensions;
using Talrovel.Common.Physics.Fluids;
using Talrovel.Common.Physics.WärmetauscherBerechnung.Telviro;
using Talrovel.KTS.Contracts.Result;
using Talrovel.KTS.Exceptions;
using Talrovel.KTS.ObjectModel;
using Talrovel.KTS.Services.Bedarfsermittlung;
using Talrovel.KTS.Services.Berechnung;
using Talrovel.KTS.Services.Berechnung.Thermobox;
using Talrovel.KTS.Services.Berechnung.Thermotank;
using Talrovel.KTS.Services.Validation;
using Xunit;

namespace Kts.Tests
{
    public class KtsCalculationTests
    {
        /// <summary>
        /// This draw rate is shared. The tests recompute the drawn power from it, so their expected
        /// values follow any change made here.
        /// </summary>
        private static readonly Volumenstrom Zapfung = Volumenstrom.FromLtrProSek(0.5);

        /// <summary>A morning draw of 0.5 l/s from 07:00 for the given minutes at 10 °C / 60 °C.</summary>
        private static BerechnungsOptionen CreateOptionen(int minuten = 30)
        {
            var optionen = new BerechnungsOptionen();
            optionen.ThermoBoxOptionen.TemperaturPWC = Temperatur.FromGradC(10);
            optionen.ThermoBoxOptionen.TemperaturPWH = Temperatur.FromGradC(60);
            var profil = new BedarfsprofilZusätzlicheEntnahmen { Name = "Morgen" };
            // UhrzeitBis is offset from UhrzeitVon by the given minutes, so 15 minutes at 0.5 l/s
            // draws 450 l and 30 minutes draws 900 l.
            profil.Entnahmen.Add(new Entnahme { UhrzeitVon = TimeSpan.FromHours(7), UhrzeitBis = TimeSpan.FromHours(7) + TimeSpan.FromMinutes(minuten), Volumenstrom = Zapfung });
            optionen.VerbrauchsProfile.Add(profil);
            return optionen;
        }

        private static KtsBerechnungsService CreateService()
        {
            var wt = new WärmetauscherBerechnungNachTelviroService();
            // Hydraulics, product data and the last dependency are passed as null. The validation
            // service gets an empty rule array.
            return new KtsBerechnungsService(new ThermoboxBerechnung(wt), null, new ThermotankFühlerBerechnungsService(),
                new KtsValidationService(new Talrovel.KTS.Services.Validation.Rules.ValidationRule[0]), null, null);
        }

        /// <summary>A 1000 l tank of 1.6 m cylinder height, 60 l per dished end.</summary>
        private static ThermoTank CreateTank() => new ThermoTank
        {
            AnzahlInKaskade = 1,
            Volumen = Volumen.FromLtr(1000),
            KlöpperbodenVolumen = Volumen.FromLtr(60),
            HöheZylinder = Länge.FromMeter(1.6),
            AbstandUntersterAnschlussZuUntererSchweissnaht = Länge.FromMeter(0.1),
        };

        [Fact]
        public void Demand_profile_sets_generator_power_between_mean_and_peak_and_the_peak_flow()
        {
            var optionen = CreateOptionen();

            CreateService().SetBedarfsAbhängigeDefaultOptions(optionen);

            var spitze = Wasser.Fluid.ConvertVolumenstromToLeistung(Zapfung, Temperatur.FromGradC(10), Temperatur.FromGradC(60));
            // The mean power is the peak spread over the 30 drawn minutes of a 1440-minute day,
            // rounded up to whole kW. For a peak of 104 kW that is 104 * 30 / 1440 = 2.17, rounded
            // up to 3, and the expected generator power is (3 + 104) / 2 = 53.5 kW.
            var mittel = Math.Ceiling(spitze.InKW * 30 / 1440);
            Assert.Equal((mittel + spitze.InKW) / 2, optionen.LeistungWärmeErzeuger.Value.InKW, 3);
            // The expected peak flow equals the flow of the single draw, 0.5 l/s.
            Assert.Equal(0.5, optionen.ThermoBoxOptionen.SpitzenvolumenstromNachDIN.Value.InLtrProSek, 3);
            Assert.True(optionen.ErstesDurchrechnenNachBedarfsprofilÄnderung);
        }

        [Fact]
        public void Tank_sensors_and_loading_profile_count_the_generator_cycles()
        {
            var optionen = CreateOptionen(15);
            var service = CreateService();
            var summenlinie = service.CreateSummenLinie(optionen);
            var tank = CreateTank();
            // The generator's 30 kW is the same power that is passed to the loading simulation
            // below.
            var baugruppe = new KtsBaugruppe(new WärmeErzeuger { Leistung = Leistung.FromKW(30) }, tank, new ThermoBox());
            var ergebnis = new BerechnungsErgebnis { BerechnungsOptionen = optionen, KtsBaugruppe = baugruppe, AuslegungsPrimärkreisRücklaufTemperatur = Temperatur.FromGradC(25) };

            new ThermotankFühlerBerechnungsService().SetzeFühlerPositionen(tank, optionen);
            summenlinie.BerechneLadeprofilThermoTank(baugruppe, Temperatur.FromGradC(70), ergebnis, baugruppe.WärmeErzeuger.Leistung);

            // Usable 1000 - 60 - 0.1 m of cylinder; split 100 : 70 : 30 into demand, safety and buffer.
            Assert.True(tank.AbstandTF04.Value < tank.AbstandTF05.Value);
            Assert.Equal(tank.BedarfsVolumen.Value.InLtr * 0.3, tank.RücklaufPufferVolumen.Value.InLtr, 6);
            // One morning draw empties the tank below TF04 once: the generator switches on once and
            // refills it, so the day ends with the energy drawn supplied again.
            Assert.Equal(1, ergebnis.AnzahlTaktungen);
            // The last accumulated value minus the first is the energy supplied over the simulated
            // day.
            var zugeführt = ergebnis.AkkumulierteZugeführteEnergie.Last() - ergebnis.AkkumulierteZugeführteEnergie.First();
            // The energy drawn is the power for 0.5 l/s heated from 10 to 60 °C, held for the 15
            // minutes of the draw.
            var entnommen = Wasser.Fluid.ConvertVolumenstromToLeistung(Zapfung, Temperatur.FromGradC(10), Temperatur.FromGradC(60)).GetEnergie(TimeSpan.FromMinutes(15));
            Assert.True(zugeführt >= entnommen, $"{zugeführt} < {entnommen}");
            // The accumulated series holds one value for each simulation interval of the day.
            Assert.Equal(Summenlinie.AnzahlIntervalleProTag, ergebnis.AkkumulierteZugeführteEnergie.Count());
        }

        [Fact]
        public void Generator_that_fills_the_tank_within_five_minutes_is_rejected()
        {
            var optionen = CreateOptionen(15);
            var summenlinie = CreateService().CreateSummenLinie(optionen);
            var tank = CreateTank();
            // Unlike in the cycle test, the WärmeErzeuger here has no power set. The 100000 kW
            // appears only as the argument of the call.
            var baugruppe = new KtsBaugruppe(new WärmeErzeuger(), tank, new ThermoBox());
            var ergebnis = new BerechnungsErgebnis { BerechnungsOptionen = optionen, KtsBaugruppe = baugruppe, AuslegungsPrimärkreisRücklaufTemperatur = Temperatur.FromGradC(25) };
            new ThermotankFühlerBerechnungsService().SetzeFühlerPositionen(tank, optionen);

            var ex = Assert.Throws<KtsBerechnungsException>(() =>
                summenlinie.BerechneLadeprofilThermoTank(baugruppe, Temperatur.FromGradC(70), ergebnis, Leistung.FromKW(100000)));
            Assert.Contains("zu hoch", ex.Message);
        }

        [Fact]
        public void Tank_that_cannot_hold_the_morning_draw_is_too_small()
        {
            // 30 minutes at 0.5 l/s is 900 l. That is twice the 15-minute draw that the same tank
            // and a 30 kW generator handle without error in the cycle test.
            var optionen = CreateOptionen(30);
            var summenlinie = CreateService().CreateSummenLinie(optionen);
            var tank = CreateTank();
            var baugruppe = new KtsBaugruppe(new WärmeErzeuger(), tank, new ThermoBox());
            var ergebnis = new BerechnungsErgebnis { BerechnungsOptionen = optionen, KtsBaugruppe = baugruppe, AuslegungsPrimärkreisRücklaufTemperatur = Temperatur.FromGradC(25) };
            new ThermotankFühlerBerechnungsService().SetzeFühlerPositionen(tank, optionen);

            Assert.Throws<KtsThermoTankZuKleinBerechnungsException>(() =>
                summenlinie.BerechneLadeprofilThermoTank(baugruppe, Temperatur.FromGradC(70), ergebnis, Leistung.FromKW(30)));
        }

        [Fact]
        public void Variant_score_adds_cycle_and_price_deviation_and_fails_invalid_combinations()
        {
            // Worked score: 12 cycles against a reference of 10 deviate by 20 %, a price of 1100
            // against 1000 deviates by 10 %, and the two add up to the expected 30.
            var gültig = new BerechnungsErgebnis { AnzahlTaktungen = 12, Preis = 1100 };
            // Cycles and price equal the reference, so the deviation is zero. The 1e9 score
            // therefore comes from the exception, and its message becomes Info.
            var ungültig = new BerechnungsErgebnis { AnzahlTaktungen = 10, Preis = 1000, Exception = new KtsBerechnungsException("kein Preis") };

            gültig.BerechneKosten(10, 1000);
            ungültig.BerechneKosten(10, 1000);

            Assert.Equal(30, gültig.Kosten, 6);
            Assert.Equal(1e9, ungültig.Kosten);
            Assert.Equal("kein Preis", ungültig.Info);
        }
    }
}
