/*
 * Sizes a heat exchanger module and tank combination against a cumulative demand curve and turns
 * certain failures into a suggested change of one input. BerechneKtsBaugruppe checks prices and
 * the pipe series, runs the primary circuit calculation, and then runs the tank,
 * outlet-temperature and validation steps in a fixed order. CreateSummenLinie builds the demand
 * curve that every other calculation consumes, and the minimum and peak generator powers are
 * derived from that curve. Results are written in place into the passed-in assembly, options and
 * result objects, and the bisection searches rerun calculations into that same result.
 */
using Talrovel.KTS.Contracts.Result;
using System;
using System.ComponentModel;
using System.Linq;
using System.Runtime.CompilerServices;
using Talrovel.Common.Domaintypes;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Common.Physics.Extensions;
using Talrovel.KTS.Exceptions;
using Talrovel.KTS.Exports;
using Talrovel.KTS.Model;
using Talrovel.KTS.ObjectModel;
using Talrovel.KTS.Services.Berechnung.Hydraulik;
using Talrovel.KTS.Services.Berechnung.Thermobox;
using Talrovel.KTS.Services.Berechnung.Thermotank;
using Talrovel.KTS.Services.Bedarfsermittlung;
using Talrovel.KTS.Services.Validation;
using Talrovel.Material.TechnicalData;
using Talrovel.Material.TechnicalData.RohreFormstücke;
using Talrovel.Material.ProductSeries.Model.Produktfolgen;
using Talrovel.Core.Products;

namespace Talrovel.KTS.Services.Berechnung
{
    /// <summary>
    /// Holds no calculation state of its own beyond the injected services; every value it computes
    /// is stored in the objects passed to its methods.
    /// </summary>
    public class KtsBerechnungsService : IKtsBerechnungsService, INotifyPropertyChanged
    {
        private readonly ThermotankFühlerBerechnungsService _fühlerBerechnungsService;
        private readonly ThermoboxBerechnung _thermoboxBerechnung;
        private readonly ThermoboxHydraulikBerechnungsService _thermoboxPrimärkreisBerechnung;
        private readonly KtsValidationService _validationService;
        private readonly IProductData _productData;
        private readonly IProductServices _productServices;

        public KtsBerechnungsService(ThermoboxBerechnung thermoboxBerechnung,
            ThermoboxHydraulikBerechnungsService thermoboxPrimärkreisBerechnung,
            ThermotankFühlerBerechnungsService fühlerBerechnungsService,
            KtsValidationService validationService, IProductData productData, IProductServices productServices)
        {
            _validationService = validationService;
            _productData = productData;
            _productServices = productServices;
            _fühlerBerechnungsService = fühlerBerechnungsService;
            _thermoboxPrimärkreisBerechnung = thermoboxPrimärkreisBerechnung;
            _thermoboxBerechnung = thermoboxBerechnung;
        }

        public BerechnungsErgebnis BerechneKtsBaugruppe(KtsBaugruppe ktsBaugruppe, Summenlinie summenlinie, BerechnungsOptionen berechnungsOptionen)
        {
            // The result's price is the sum of both device prices, so a zero price on either
            // device counts as missing data and stops the calculation before any other work.
            if (ktsBaugruppe.ThermoBox.Preis == 0 || ktsBaugruppe.ThermoTank.Preis == 0)
            {
                throw new KtsBerechnungsException("Für die Gerätekombination ist kein Preis hinterlegt");
            }

            var result = new BerechnungsErgebnis
            {
                KtsBaugruppe = ktsBaugruppe,
                BerechnungsOptionen = berechnungsOptionen,
                Summenlinie = summenlinie,
                SpitzenLeistung = summenlinie.GetMaxEntnahmeLeistung(),
                Preis = ktsBaugruppe.ThermoBox.Preis + ktsBaugruppe.ThermoTank.Preis
            };

            // The pipe series is looked up by the configured id within the fixed group
            // "KTS-ROHRSYSTEM"; every pipe and elbow chosen later comes from this series.
            var rohrFolge = _productData.ProduktfolgenGruppenRepository
                .TryGetProduktfolgenGruppe("KTS-ROHRSYSTEM")
                .TryGetProduktfolge(berechnungsOptionen.PrimärkreisOptionen.RohrFolgeId);

            if (rohrFolge == null)
            {
                throw new KtsBerechnungsException("Das eingestellte Rohr wurde nicht gefunden.");
            }

            // Writes the series name back into the caller's options, so the options object changes
            // as a side effect.
            berechnungsOptionen.PrimärkreisOptionen.RohrartBezeichnung = rohrFolge.Name;

            // The secondary inlet temperature is computed from the options and the demand curve
            // and stored on the ThermoBox itself, so the assembly is modified before the primary
            // circuit calculation receives it.
            ktsBaugruppe.ThermoBox.TemperaturSekundärEingang = _thermoboxBerechnung.BerechneSekundärEingangstemperatur(berechnungsOptionen, summenlinie);

            var maximaleWärmequellenVorlaufTemperatur = berechnungsOptionen.MaximaleWärmequellenVorlaufTemperatur.Value;
            var maximalerDruckVerlust = berechnungsOptionen.ThermoBoxOptionen.GetMaximalerDruckVerlust();

            try
            {
                InternalCalc(ktsBaugruppe, summenlinie, berechnungsOptionen, result, rohrFolge, maximaleWärmequellenVorlaufTemperatur, maximalerDruckVerlust);
            }
            catch (KtsBerechnungsException exception)
            {
                // Three failure kinds become a KtsMöglicheVarianteBerechnungsException that
                // carries the parameter which would let the design pass. Any other failure, or a
                // search that finds nothing, is rethrown with "throw;" so the original stack trace
                // is kept.
                switch (exception)
                {
                    case KtsSpitzenBedarfException spitzenBedarfException:
                    {
                        // The searches rerun calculations into the same result object, so after
                        // this exception the result holds the values of the last trial rather than
                        // those of the configured design.
                        var requiredVorlauftemperatur = this.GetRequiredVorlauftemperatur(ktsBaugruppe, berechnungsOptionen, maximaleWärmequellenVorlaufTemperatur, result, rohrFolge);

                        if (requiredVorlauftemperatur != null)
                        {
                            var requiredParameters = new RequiredParameters
                            {
                                VorlaufTemperatur = requiredVorlauftemperatur,
                            };

                            throw new KtsMöglicheVarianteBerechnungsException(spitzenBedarfException.Message, requiredParameters);
                        }

                        throw;
                    }
                    case KtsThermoTankZuKleinBerechnungsException thermoTankZuKleinBerechnungsException:
                    {
                        // The search looks for a reload power between the mean demand and the peak
                        // demand. The flag tells the caller that a larger tank is the alternative
                        // to a higher reload power.
                        var requiredNachladeLeistung = this.GetRequiredNachladeLeistung(ktsBaugruppe, summenlinie, maximaleWärmequellenVorlaufTemperatur, result);

                        if (requiredNachladeLeistung != null)
                        {
                            var requiredParameters = new RequiredParameters
                            {
                                ErhöhteNachladeLeistung = requiredNachladeLeistung,
                                ThermotankvolumenErhöhenOderNachladeLeistungErhöhen = true
                            };
                            throw new KtsMöglicheVarianteBerechnungsException(thermoTankZuKleinBerechnungsException.Message, requiredParameters);
                        }

                        throw;
                    }
                    case KtsMaximalerDruckverlustÜberschrittenValidationException maximalerDruckverlustÜberschrittenValidationException:
                    {
                        // No search is needed here: the measured pressure loss is offered directly
                        // as the value that would have to be allowed.
                        var requiredParameters = new RequiredParameters
                        {
                            ErlaubterDruckverlust = maximalerDruckverlustÜberschrittenValidationException.IstDruckverlust
                        };

                        throw new KtsMöglicheVarianteBerechnungsException(maximalerDruckverlustÜberschrittenValidationException.Message, requiredParameters);
                    }

                    default: throw;
                }

            }

            return result;
        }

        /// <summary>
        /// Bisects the reload power between the mean demand, rounded up to whole kW, and the peak
        /// demand. It returns the lowest tested power at which the tank load profile passes. It
        /// returns null when even the peak demand fails or when the search does not converge.
        /// </summary>
        public Leistung? GetRequiredNachladeLeistung(KtsBaugruppe ktsBaugruppe, Summenlinie summenlinie, Temperatur maximaleWärmequellenVorlaufTemperatur, BerechnungsErgebnis result)
        {
            CalcMinMaxLeistungenWärmeerzeugerInternal(summenlinie, out var minimaleLeistungWärmeerzeuger, out var spitzenBedarf);

            var upper = minimaleLeistungWärmeerzeuger;
            var lower = spitzenBedarf;

            Leistung? contains;

            try
            {
                // The peak demand is tried first; if the tank is too small even then, no power in
                // the range can help.
                summenlinie.BerechneLadeprofilThermoTank(ktsBaugruppe, maximaleWärmequellenVorlaufTemperatur, result, lower);
            }
            catch (KtsThermoTankZuKleinBerechnungsException)
            {
                contains = null;
                return contains;
            }

            var i = 0;
            Leistung middle;
            bool thermoTankIsSufficientlySized;
            do
            {
                thermoTankIsSufficientlySized = true;
                // "lower" always holds a power known to be sufficient and starts at the peak,
                // while "upper" starts at the minimum. A passing trial moves "lower" down and a
                // failing one moves "upper" up, so the interval halves on every trial.
                middle = (upper + lower) / 2;

                try
                {
                    summenlinie.BerechneLadeprofilThermoTank(ktsBaugruppe, maximaleWärmequellenVorlaufTemperatur, result, middle);
                }
                catch (KtsThermoTankZuKleinBerechnungsException)
                {
                    thermoTankIsSufficientlySized = false;
                }

                if (thermoTankIsSufficientlySized)
                {
                    lower = middle;
                }
                else
                {
                    upper = middle;
                }

                i++;
                // After 21 trials the search gives up with null rather than returning an
                // unconverged value.
                if (i > 20)
                {
                    return null;
                }
            }
            while (Math.Abs(lower.InKW - upper.InKW) > 0.4 || !thermoTankIsSufficientlySized);

            contains = middle;

            return contains;
        }

        /// <summary>
        /// Bisects the supply temperature between the configured source maximum and the fixed
        /// permitted maximum. It returns the lowest tested temperature at which the primary circuit
        /// covers the peak. Only the primary circuit is checked, not the tank load profile or the
        /// validation.
        /// </summary>
        private Temperatur? GetRequiredVorlauftemperatur(KtsBaugruppe ktsBaugruppe, BerechnungsOptionen berechnungsOptionen,
            Temperatur maximaleWärmequellenVorlaufTemperatur, BerechnungsErgebnis result,
            Produktfolge rohrFolge)
        {
            var upper = BerechnungsOptionen.MaximalZulässigeVorlaufTemperaturWäremErzeuger;
            var lower = maximaleWärmequellenVorlaufTemperatur;

            Temperatur? res;

            try
            {
                // Any KtsBerechnungsException at the permitted maximum, including a missing pipe
                // size, means no temperature in the range helps, so null is returned.
                this.CalcPrimärKreislauf(ktsBaugruppe, berechnungsOptionen, result, rohrFolge, upper);
            }
            catch (KtsBerechnungsException)
            {
                res = null;
                return res;
            }

            var i = 0;
            Temperatur middle;
            bool innerWhileContinuation;
            do
            {
                innerWhileContinuation = true;
                // A passing trial moves "upper" down and a failing one moves "lower" up, so
                // "upper" is always a temperature known to pass.
                middle = (lower + upper) / 2;

                try
                {
                    this.CalcPrimärKreislauf(ktsBaugruppe, berechnungsOptionen, result, rohrFolge, middle);
                }
                catch (KtsBerechnungsException)
                {
                    innerWhileContinuation = false;
                }

                if (innerWhileContinuation)
                {
                    upper = middle;
                }
                else
                {
                    lower = middle;
                }

                i++;
                if (i > 20)
                {
                    return null;
                }
            }
            while (Math.Abs(upper.InGradC - lower.InGradC) > 0.4 || !innerWhileContinuation);

            res = middle;

            return res;
        }

        private void InternalCalc(KtsBaugruppe ktsBaugruppe, Summenlinie summenlinie, BerechnungsOptionen berechnungsOptionen, BerechnungsErgebnis result,
            Produktfolge rohrFolge, Temperatur maximaleWärmequellenVorlaufTemperatur, DruckVerlust maximalerDruckVerlust)
        {
            // The primary circuit must run first because it fills the pipe, fittings, operating
            // point and output into the result that the concluding steps work with.
            CalcPrimärKreislauf(ktsBaugruppe, berechnungsOptionen, result, rohrFolge, maximaleWärmequellenVorlaufTemperatur);

            ConcludingCalculations(ktsBaugruppe, summenlinie, berechnungsOptionen, maximaleWärmequellenVorlaufTemperatur, maximalerDruckVerlust, result);
        }

        private void CalcPrimärKreislauf(KtsBaugruppe ktsBaugruppe, BerechnungsOptionen berechnungsOptionen, BerechnungsErgebnis result, Produktfolge rohrFolge, Temperatur maximaleWärmequellenVorlaufTemperatur)
        {
            // Each call starts again from the pipe matching the ThermoBox nominal size, so
            // repeated calls from the searches do not inherit a pipe enlarged by an earlier trial.
            result.PrimarkreisRohr = GetRohr(ktsBaugruppe.ThermoBox.Nennweite, rohrFolge);
            result.PrimärkreisWinkel = GetPrimärKreisWinkel(berechnungsOptionen, result.PrimarkreisRohr, rohrFolge);

            bool thermoBoxIsSuffisant;
            var probierNächstGrösseresRohrAus = false;

            // The loop runs at most twice: once with the matching pipe and, if the output is
            // insufficient, once more with the next larger size.
            do
            {
                if (probierNächstGrösseresRohrAus)
                {
                    // The elbow is chosen again for the new pipe, because the fitting lookup
                    // depends on the pipe's connection.
                    result.PrimarkreisRohr = GetRohrMitNächstGrössererNennweite(result.PrimarkreisRohr.Nennweite, rohrFolge);
                    result.PrimärkreisWinkel = GetPrimärKreisWinkel(berechnungsOptionen, result.PrimarkreisRohr, rohrFolge);
                }

                result.PrimärkreisRohrnetzKennlinie = _thermoboxPrimärkreisBerechnung.BerechneRohrnetzKennlinie(ktsBaugruppe,
                    berechnungsOptionen.PrimärkreisOptionen,
                    result.PrimarkreisRohr, result.PrimärkreisWinkel);

                result.PrimärkreisBetriebspunktVollePumpenleistung = _thermoboxPrimärkreisBerechnung.BerechneBetriebspunkt(ktsBaugruppe.ThermoBox.PumpenKennlinie,
                    result.PrimärkreisRohrnetzKennlinie);

                result.GeraeteKennlinie = _thermoboxPrimärkreisBerechnung.BerechneGeraeteKennlinie(ktsBaugruppe);

                thermoBoxIsSuffisant = _thermoboxBerechnung.BerechneThermoBoxLeistung(ktsBaugruppe, berechnungsOptionen, result, maximaleWärmequellenVorlaufTemperatur);

                if (!thermoBoxIsSuffisant)
                {
                    if (!probierNächstGrösseresRohrAus)
                    {
                        probierNächstGrösseresRohrAus = true;
                    }
                    else
                    {
                        // A second shortfall ends the attempt; no pipe beyond one size step is
                        // tried. If no larger size exists, a plain KtsBerechnungsException is
                        // thrown instead, which the caller rethrows without any search.
                        throw new KtsSpitzenBedarfException(
                            $"Der Spitzenbedarf von {result.SpitzenLeistung.InKW:F0} kW wird nicht abgedeckt.");
                    }
                }
            } while (!thermoBoxIsSuffisant);
        }

        private void ConcludingCalculations(KtsBaugruppe ktsBaugruppe, Summenlinie summenlinie, BerechnungsOptionen berechnungsOptionen,
            Temperatur maximaleWärmequellenVorlaufTemperatur, DruckVerlust maximalerDruckVerlust,
            BerechnungsErgebnis result)
        {
            _fühlerBerechnungsService.SetzeFühlerPositionen(ktsBaugruppe.ThermoTank, berechnungsOptionen);

            // The tank load profile uses the generator power configured on the assembly; a tank
            // that is too small surfaces as KtsThermoTankZuKleinBerechnungsException, which the
            // caller maps to a reload-power search.
            summenlinie.BerechneLadeprofilThermoTank(ktsBaugruppe, maximaleWärmequellenVorlaufTemperatur, result,
                ktsBaugruppe.WärmeErzeuger.Leistung);

            // The hot-water temperature at peak flow, and the warning about it, are computed only
            // when a minimum temperature is configured.
            if (result.BerechnungsOptionen.MinimalePwhTemperaturBeiSpitzenvolumenstrom.HasValue)
            {
                _thermoboxBerechnung.BerechnePwhTemperaturBeiSpitzenvolumenstrom(ktsBaugruppe, berechnungsOptionen, result,
                    maximaleWärmequellenVorlaufTemperatur);

                _thermoboxBerechnung.GeneriereWarnungBeiUnterschreitungDerZulässigenAustrittstemperaturBeiSpitzenvolumenstrom(result);
            }

            if (berechnungsOptionen.ZirkulationsProfil != null)
            {
                // The disinfection case is calculated only when a circulation profile exists and
                // its flow is above zero.
                if (berechnungsOptionen.ZirkulationsProfil.ZirkulationsVolumenstrom.Value > Volumenstrom.Zero)
                {
                    _thermoboxBerechnung.BerechneAustrittstemperaturDesinfektionsFall(ktsBaugruppe, berechnungsOptionen,
                        result);
                }
            }

            // Validation runs last so it sees every computed value; a pressure-loss failure thrown
            // here is mapped by the caller.
            _validationService.Validate(result, maximalerDruckVerlust, maximaleWärmequellenVorlaufTemperatur);
        }

        private IFormstückMit2Anschlüssen GetPrimärKreisWinkel(BerechnungsOptionen berechnungsOptionen, IRohr rohr, Produktfolge rohrFolge)
        {
            // With zero elbows no lookup is made and null is returned. Otherwise a fitting is
            // requested whose two connections both equal the pipe's inlet, using the default
            // resistance symbol, and restricted to the series' products.
            var winkel = berechnungsOptionen.PrimärkreisOptionen.AnzahlWinkel > 0
                ? _productServices.FormstückErmittlungsService.TryGetFormstückMit2Anschlüssen<IFormstückMit2Anschlüssen>(rohr.Eingang, rohr.Eingang, default(EinzelwiderstandsKurzzeichen),
                    rohrFolge.Produkte.Select(p => p.DatanormLink))
                : null;

            if (berechnungsOptionen.PrimärkreisOptionen.AnzahlWinkel > 0 && winkel == null)
            {
                throw new KtsBerechnungsException($"Es ist kein Winkel für das Rohr {rohr} verfügbar.");
            }

            return winkel;
        }

        private IRohr GetRohr(int nennweite, Produktfolge rohrFolge)
        {
            // Returns the first series product whose nominal size matches exactly, and throws when
            // none matches.
            foreach (var produktfolgeItem in rohrFolge.Produkte)
            {
                var rohr = _productData.TechnischeDatenRepository.GetProdukt<IProdukt>(produktfolgeItem.DatanormLink) as IRohr;

                if (rohr != null && rohr.Nennweite == nennweite)
                {
                    return rohr;
                }
            }

            throw new KtsBerechnungsException($"Nennweite {nennweite:d} für die Hydraulik nicht verfügbar.");
        }

        private IRohr GetRohrMitNächstGrössererNennweite(int nennweite, Produktfolge rohrFolge)
        {
            foreach (var produktfolgeItem in rohrFolge.Produkte)
            {
                // Products are fetched as IProdukt and cast, so series items that are not pipes
                // are skipped. The first item in series order with a larger size is returned,
                // which is the next larger size only when the series lists sizes in ascending
                // order.
                var rohr = _productData.TechnischeDatenRepository.GetProdukt<IProdukt>(produktfolgeItem.DatanormLink) as IRohr;

                if (rohr != null)
                {
                    if (rohr.Nennweite > nennweite)
                    {
                        return rohr;
                    }
                }
            }

            throw new KtsBerechnungsException($"Nächst größere Nennweite für die Hydraulik nicht verfügbar. Hydraulik-Anschlussnennweite: {nennweite:d}");
        }

        public Summenlinie CreateSummenLinie(BerechnungsOptionen berechnungsOptionen)
        {
            // Builds the cumulative demand curve. Demand profiles are added first, and the peak
            // without circulation is recorded before circulation is added. The mean demand is then
            // fed in as supply, and the upper and lower lines are computed last.
            var summenlinie = new Summenlinie();

            foreach (var bedarfsProfil in berechnungsOptionen.VerbrauchsProfile)
            {
                // Each profile is heated from the cold-water temperature to that profile's own
                // default hot-water temperature.
                bedarfsProfil.AddToSummenlinie(summenlinie, berechnungsOptionen.ThermoBoxOptionen.TemperaturPWC.Value, bedarfsProfil.GetDefaultWarmwasserTemperatur());
            }

            summenlinie.AktualisiereEntnahmen();
            // This must come after the draw-offs are updated and before circulation is added;
            // otherwise the recorded peak would include the circulation share.
            summenlinie.SpitzenLeistungOhneZirkulation = summenlinie.SpitzenLeistung;

            if (berechnungsOptionen.ZirkulationsProfil != null)
            {
                // Circulation is heated across its spread below the hot-water temperature, for
                // example 60 °C with a 5 K spread gives 55 to 60 °C.
                berechnungsOptionen.ZirkulationsProfil.AddToSummenlinie(summenlinie, berechnungsOptionen.ThermoBoxOptionen.TemperaturPWH.Value - berechnungsOptionen.ZirkulationsProfil.PwhCSpreizung.Value, berechnungsOptionen.ThermoBoxOptionen.TemperaturPWH.Value);
            }

            var mittlererLeistungsBedarf = summenlinie.BerechneMittlerenLeistungsBedarf();
            // Feeding in the mean demand as constant supply is what the upper and lower lines are
            // then derived from.
            summenlinie.EinspeisenLeistung(mittlererLeistungsBedarf);

            summenlinie.BerechneObereUndUntereGerade();

            return summenlinie;
        }

        public void SetBedarfsAbhängigeDefaultOptions(BerechnungsOptionen berechnungsOptionen)
        {
            var summenlinie = this.CreateSummenLinie(berechnungsOptionen);

            this.CalcMinMaxLeistungenWärmeerzeugerInternal(
                summenlinie,
                out var minimaleLeistungWärmeerzeuger,
                out var spitzenBedarf);

            // The default generator power is the midpoint between minimum and peak, for example 10
            // and 50 kW give 30 kW.
            berechnungsOptionen.LeistungWärmeErzeuger = (minimaleLeistungWärmeerzeuger + spitzenBedarf) / 2;

            berechnungsOptionen.ErstesDurchrechnenNachBedarfsprofilÄnderung = true;

            // The peak flow is derived from the peak power using the spread between the cold-water
            // and hot-water temperatures.
            berechnungsOptionen.ThermoBoxOptionen.SpitzenvolumenstromNachDIN =
                Common.Physics.Fluids.Wasser.Fluid.ConvertLeistungToVolumenstrom(spitzenBedarf, berechnungsOptionen.ThermoBoxOptionen.TemperaturPWC.Value, berechnungsOptionen.ThermoBoxOptionen.TemperaturPWH.Value);
        }

        public void CalcMinMaxLeistungenWärmeerzeuger(BerechnungsOptionen berechnungsOptionen, out Leistung minimaleLeistungWärmeerzeuger, out Leistung spitzenBedarf)
        {
            var summenlinie = CreateSummenLinie(berechnungsOptionen);

            CalcMinMaxLeistungenWärmeerzeugerInternal(summenlinie, out minimaleLeistungWärmeerzeuger, out spitzenBedarf);
        }

        /// <summary>
        /// The same limits for callers that hold no service (the heat-generation view model): the summed line
        /// depends on the options alone. The storage-loading power is the one the peak flow is derived from,
        /// which is the peak demand (as in SetBedarfsAbhängigeDefaultOptions).
        /// </summary>
        public static void CalcMinMaxLeistungenWärmeerzeuger(BerechnungsOptionen berechnungsOptionen, out Leistung minimaleLeistungWärmeerzeuger,
            out Leistung spitzenBedarf, out Leistung speicherladeLeistung)
        {
            new KtsBerechnungsService(null, null, null, null, null, null)
                .CalcMinMaxLeistungenWärmeerzeuger(berechnungsOptionen, out minimaleLeistungWärmeerzeuger, out spitzenBedarf);
            speicherladeLeistung = spitzenBedarf;
        }

        private void CalcMinMaxLeistungenWärmeerzeugerInternal(Summenlinie summenlinie, out Leistung minimaleLeistungWärmeerzeuger,
            out Leistung spitzenBedarf)
        {
            // The minimum generator power is the mean demand rounded up to a whole kW, for example
            // 12.3 kW gives 13 kW.
            minimaleLeistungWärmeerzeuger =
                Leistung.FromKW(Math.Ceiling(summenlinie.BerechneMittlerenLeistungsBedarf().InKW));

            spitzenBedarf = summenlinie.GetMaxEntnahmeLeistung();
        }

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// CallerMemberName fills in the calling member's name when no name is passed.
        /// </summary>
        protected void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
