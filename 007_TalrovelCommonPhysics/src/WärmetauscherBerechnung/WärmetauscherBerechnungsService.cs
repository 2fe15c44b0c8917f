/*
 * Rates a plate heat exchanger described by an IWärmetauscher by bisecting on the transferred
 * power. Each trial sets both outlet temperatures from the energy balance, derives per-side mean
 * fluid temperatures and film coefficients into two reused result objects, and compares the
 * resulting k·A·ΔTlm power with the trial value. The exchanger and both status objects are stored
 * in fields by BerechneWärmetauscherLeistung, and every helper reads these fields. The helpers
 * therefore work only after that call has set them, and only in the order mean temperatures, then
 * coefficients, then power.
 */
using System;
using Talrovel.Common.Domaintypes;
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Common.Physics.Extensions;
using Talrovel.Common.Physics.Fluids;
using Talrovel.Common.Physics.Hydraulics;

namespace Talrovel.Common.Physics.WärmetauscherBerechnung
{
    public class WärmetauscherBerechnungsService : IWärmetauscherBerechnungsService
    {
        /// <summary>
        /// Relative bracket width, 0.1%, at which the bisection stops.
        /// </summary>
        private const double IterationsGenauigkeit = 0.001;

        /// <summary>
        /// Set by each call and shared by all helpers. The caller's objects themselves are stored,
        /// so the outlet temperatures written during the search stay on them.
        /// </summary>
        private StatusWärmetauscherSeite _primärStatus;
        private StatusWärmetauscherSeite _sekundärStatus;
        private IWärmetauscher _wärmetauscher;

        /// <summary>
        /// Reused across iterations and calls; each field that is read is written earlier in the
        /// same pass.
        /// </summary>
        private readonly WärmetauscherSeitenBerechnungsErgebnis _primärErgebnis =
            new WärmetauscherSeitenBerechnungsErgebnis();

        private readonly WärmetauscherSeitenBerechnungsErgebnis _sekundärErgebnis =
            new WärmetauscherSeitenBerechnungsErgebnis();

        public Leistung BerechneWärmetauscherLeistung(IFluid fluid, IWärmetauscher wärmetauscher,
            StatusWärmetauscherSeite primärStatus, StatusWärmetauscherSeite sekundärStatus)
        {
            if (!(fluid is Wasser))
            {
                throw new ArgumentException("Wäremtauscherberechnung ist nur für das Fluid Wasser gesichert.");
            }

            _wärmetauscher = wärmetauscher;

            _primärStatus = primärStatus;
            _sekundärStatus = sekundärStatus;

            if (sekundärStatus.Eintrittstemperatur > primärStatus.Eintrittstemperatur)
            {
                throw new ArgumentOutOfRangeException(nameof(sekundärStatus),
                    "Die primärseitige Eintrittstemperatur muss größer sein als die sekundärseitige Eintrittstemperatur");
            }

            var minWärmeleistungBisherigeIteration = Leistung.Zero;
            // Upper bracket: heating the secondary stream all the way to the primary inlet
            // temperature. The search halves the interval between this value and zero.
            var maxWärmeleistungBisherigeIteration =
                Wasser.Fluid.ConvertMassenstromToLeistung(sekundärStatus.Massenstrom,
                    sekundärStatus.Eintrittstemperatur,
                    primärStatus.Eintrittstemperatur);

            do
            {
                var aktuelleWärmeleistung =
                    (minWärmeleistungBisherigeIteration + maxWärmeleistungBisherigeIteration) / 2;

                // Both outlets come from the same trial power, and the single passed fluid is used
                // for both sides.
                _sekundärStatus.Austrittstemperatur = _sekundärStatus.Eintrittstemperatur +
                                                      fluid.GetTemperaturErhöhung(
                                                          new Fluidstrom(fluid, _sekundärStatus.Massenstrom,
                                                              _sekundärStatus.Eintrittstemperatur),
                                                          aktuelleWärmeleistung);
                _primärStatus.Austrittstemperatur = _primärStatus.Eintrittstemperatur - fluid.GetTemperaturErhöhung(
                                                        new Fluidstrom(fluid, _primärStatus.Massenstrom,
                                                            _primärStatus.Eintrittstemperatur),
                                                        aktuelleWärmeleistung);

                // Must follow the outlet updates, because the mean temperatures and coefficients
                // are derived from them.
                BerechneFuerGegebenenStatus(fluid);

                var wärmestrom = GetWärmestrom();

                // If the exchanger could transfer more than assumed, the true power lies higher,
                // so the lower bracket moves up.
                if (wärmestrom > aktuelleWärmeleistung)
                {
                    minWärmeleistungBisherigeIteration = aktuelleWärmeleistung;
                }
                else
                {
                    maxWärmeleistungBisherigeIteration = aktuelleWärmeleistung;
                }
            } while (Math.Abs(minWärmeleistungBisherigeIteration.InWatt - maxWärmeleistungBisherigeIteration.InWatt) /
                     maxWärmeleistungBisherigeIteration.InWatt >= IterationsGenauigkeit);

            return (minWärmeleistungBisherigeIteration + maxWärmeleistungBisherigeIteration) / 2;
        }

        /// <summary>
        /// The first and last plates are excluded, so 20 plates count as 18 plate areas.
        /// </summary>
        private Fläche GetEffektivePlattenOberfläche()
        {
            return _wärmetauscher.PlattenOberfläche * (_wärmetauscher.PlattenAnzahl - 2);
        }

        /// <summary>
        /// Counterflow pairing: the primary inlet is set against the secondary outlet, and the
        /// primary outlet against the secondary inlet. Equal end differences skip the logarithm to
        /// avoid 0/0.
        /// </summary>
        private TemperaturDifferenz GetLogarithmischeTemperaturDifferenz()
        {
            var arg1 = _primärStatus.Eintrittstemperatur - _sekundärStatus.Austrittstemperatur;
            var arg2 = _primärStatus.Austrittstemperatur - _sekundärStatus.Eintrittstemperatur;

            var temperaturDifferenz = new TemperaturDifferenz(arg1 == arg2
                ? arg1.InKelvin
                : (arg1.InKelvin - arg2.InKelvin) / Math.Log(arg1.InKelvin / arg2.InKelvin));
            return temperaturDifferenz;
        }

        /// <summary>
        /// Span between the two inlets; it is the reference for the temperature change ratio and
        /// for the mean-temperature correction.
        /// </summary>
        private TemperaturDifferenz GetMaximaleTemperaturDifferenz()
        {
            return _primärStatus.Eintrittstemperatur - _sekundärStatus.Eintrittstemperatur;
        }

        /// <summary>
        /// Compares by reference, so any object that is not the stored primary status gets the
        /// primary back.
        /// </summary>
        private StatusWärmetauscherSeite GetGegenSeite(StatusWärmetauscherSeite seite)
        {
            if (seite != _primärStatus)
            {
                return _primärStatus;
            }

            return _sekundärStatus;
        }

        /// <summary>
        /// Starts from the arithmetic mean. When the transfer units are positive and the capacity
        /// ratio is not 1, it replaces that mean with a corrected value measured from the inlet.
        /// The transfer units are this side's span over the log mean, and the ratio is the other
        /// side's span over this side's.
        /// </summary>
        private void BerechneMittlereFluidtemperatur(WärmetauscherSeitenBerechnungsErgebnis berechnungsErgebnis,
            StatusWärmetauscherSeite wärmetauscherSeite)
        {
            berechnungsErgebnis.MittlereFluidTemperatur = wärmetauscherSeite.MittlereTemperatur;
            berechnungsErgebnis.ÜbertragungsEinheiten = wärmetauscherSeite.GetTemperaturDifferenz().InKelvin /
                                                        GetLogarithmischeTemperaturDifferenz().InKelvin;
            berechnungsErgebnis.KapazitätsstromVerhältnis =
                GetGegenSeite(wärmetauscherSeite).GetTemperaturDifferenz().InKelvin /
                wärmetauscherSeite.GetTemperaturDifferenz().InKelvin;

            if (berechnungsErgebnis.ÜbertragungsEinheiten > 0 && berechnungsErgebnis.KapazitätsstromVerhältnis != 1)
            {
                // Example: NTU 1 and ratio 0.5 give a = −0.5, e^a ≈ 0.607, and a factor of (1 −
                // 0.787)/0.697 ≈ 0.306. With a 50 K inlet span, the primary mean lies about 15.3 K
                // below its inlet.
                var arg = -(1 - berechnungsErgebnis.KapazitätsstromVerhältnis) *
                          berechnungsErgebnis.ÜbertragungsEinheiten;
                var arg1 = 1 - berechnungsErgebnis.KapazitätsstromVerhältnis * Math.Exp(arg);
                arg1 = (1 - (Math.Exp(arg) - 1) / arg) / arg1;

                // The primary side cools, so its mean lies below its inlet; the secondary side
                // warms, so its mean lies above.
                if (wärmetauscherSeite == _primärStatus)
                {
                    berechnungsErgebnis.MittlereFluidTemperatur = wärmetauscherSeite.Eintrittstemperatur -
                                                                  GetMaximaleTemperaturDifferenz() * arg1;
                }
                else
                {
                    berechnungsErgebnis.MittlereFluidTemperatur = wärmetauscherSeite.Eintrittstemperatur +
                                                                  GetMaximaleTemperaturDifferenz() * arg1;
                }
            }
        }

        /// <summary>
        /// Film coefficient from the Reynolds and Prandtl numbers and the fluid conductivity, all
        /// taken at the stored mean fluid temperature. BerechneMittlereFluidtemperatur must
        /// therefore run first for the same side.
        /// </summary>
        private void BerechneWärmeübergangsKoeffizient(IFluid fluid,
            WärmetauscherSeitenBerechnungsErgebnis berechnungsErgebnis,
            StatusWärmetauscherSeite statusWärmetauscherSeite, WärmetauscherSeite wärmetauscherSeite)
        {
            berechnungsErgebnis.TemperaturÄnderungsGrad =
                statusWärmetauscherSeite.GetTemperaturDifferenz() / GetMaximaleTemperaturDifferenz();
            var volumenstrom =
                statusWärmetauscherSeite.Massenstrom / fluid.GetDichte(berechnungsErgebnis.MittlereFluidTemperatur);

            // Volume flow in litres per minute; dividing by 60000 converts it to cubic metres per
            // second, and the result is then divided by the kinematic viscosity and the side's
            // effective flow cross-section.
            berechnungsErgebnis.ReynoldsZahl =
                volumenstrom.InLtrProMin * 0.01 /
                (fluid.GetKinematischeViskosität(berechnungsErgebnis.MittlereFluidTemperatur).Value *
                 _wärmetauscher.GetEffektiverStrömungsquerschnitt(wärmetauscherSeite).InM2 * 60000);
            berechnungsErgebnis.PrandtlZahl =
                fluid.GetPrandtlZahl(berechnungsErgebnis.MittlereFluidTemperatur);
            berechnungsErgebnis.WärmeleitfähigkeitFluid =
                fluid.GetWärmeleitfähigkeit(berechnungsErgebnis.MittlereFluidTemperatur);

            // With x = Re/4000, the Nusselt part is x^(0.6·x^−0.34). For 0 < x < 0.25, the larger
            // of this and 0.02 + x^1.25 is taken. At Re 0, 0^−0.34 is infinite and 0 raised to an
            // infinite power is 0.
            var nusseltZahl1 = (berechnungsErgebnis.ReynoldsZahl / 4000.0);
            var nusseltZahl2 = 0.6 * Math.Pow(nusseltZahl1, -0.34);
            nusseltZahl2 = Math.Pow(nusseltZahl1, nusseltZahl2);

            if (nusseltZahl1 > 0 && nusseltZahl1 < 0.25)
            {
                var temp2 = 0.02 + Math.Pow(nusseltZahl1, 1.25);

                if (temp2 > nusseltZahl2)
                {
                    nusseltZahl2 = temp2;
                }
            }

            // Example: Re 4000 gives x = 1 and a Nusselt part of 1. With Pr 4 the Prandtl factor
            // is 1, and with conductivity 0.6 the coefficient is 220·0.6/0.01 = 13200.
            var temp3 = Math.Pow(berechnungsErgebnis.PrandtlZahl / 4.0, 0.34);
            var temp4 = 220 * berechnungsErgebnis.WärmeleitfähigkeitFluid.Value / 0.01;
            berechnungsErgebnis.Wärmeübergangskoeffizient = new Wärmeübertragungskoeffizient(temp3 * nusseltZahl2 * temp4);
        }

        private void BerechneMittlereFluidtemperaturen()
        {
            BerechneMittlereFluidtemperatur(_primärErgebnis, _primärStatus);
            BerechneMittlereFluidtemperatur(_sekundärErgebnis, _sekundärStatus);
        }

        private void BerechneWärmeübergangsKoeffizienten(IFluid fluid)
        {
            BerechneWärmeübergangsKoeffizient(fluid, _primärErgebnis, _primärStatus, WärmetauscherSeite.Primär);
            BerechneWärmeübergangsKoeffizient(fluid, _sekundärErgebnis, _sekundärStatus, WärmetauscherSeite.Sekundär);
        }

        /// <summary>
        /// Mean temperatures of both sides come first, because each coefficient reads its side's
        /// MittlereFluidTemperatur.
        /// </summary>
        private void BerechneFuerGegebenenStatus(IFluid fluid)
        {
            BerechneMittlereFluidtemperaturen();

            BerechneWärmeübergangsKoeffizienten(fluid);
        }

        /// <summary>
        /// Overall conductance A / (s/λ + 1/α primary + 1/α secondary), multiplied by the log mean
        /// difference of the current outlet temperatures.
        /// </summary>
        private Leistung GetWärmestrom()
        {
            var value = GetEffektivePlattenOberfläche().InM2 / (_wärmetauscher.PlattenWandstärke /
                                                                _wärmetauscher.PlattenWärmeleitfähigkeit
                                                                + 1.0 / _primärErgebnis.Wärmeübergangskoeffizient +
                                                                1.0 / _sekundärErgebnis.Wärmeübergangskoeffizient).Value;
            var leistung =
                Leistung.FromWatt(value *
                                  GetLogarithmischeTemperaturDifferenz().InKelvin);
            return leistung;
        }
    }
}
