/*
 * Rates a plate heat exchanger that heats the PWH stream from a water heating circuit, using the
 * Telviro correlation supplied through the parameter object.
 * TryBerechneWärmetauscherPrimärMassenstrom bisects the heating-side mass flow and, for each
 * trial, calls the temperature-based BerechneWärmetauscherLeistung overload until the transferred
 * power matches the storage demand. The status-based overload bisects the power instead: it writes
 * trial outlet temperatures into both status objects before calling the same overload. That
 * overload combines the two side coefficients from BerechneAlphaWärmetauscherSeite, the plate
 * conduction and a logarithmic mean temperature difference into one power.
 */
using System;
using Talrovel.Common.Domaintypes;
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Common.Physics.Extensions;
using Talrovel.Common.Physics.Fluids;
using Talrovel.Common.Physics.Hydraulics;

namespace Talrovel.Common.Physics.WärmetauscherBerechnung.Telviro
{
    public class WärmetauscherBerechnungNachTelviroService
    {
        /// <summary>
        /// Returns the heating-side mass flow whose computed transfer lies within 1% of the power
        /// needed to heat pwHVolumenstrom from pwcTemperatur to pwhTemperatur. It returns null when
        /// no such flow is found or when the flow exceeds maximalerHeizungsMassenstrom; a null
        /// maximum sets no limit, because a lifted comparison with null is false.
        /// </summary>
        public Massenstrom? TryBerechneWärmetauscherPrimärMassenstrom(IFluid primärFluid,
            Temperatur heizungsVorlaufTemperatur, Temperatur pwhTemperatur, Temperatur pwcTemperatur,
            Volumenstrom pwHVolumenstrom,
            Massenstrom? maximalerHeizungsMassenstrom,
            WärmetauscherBerechnungNachTelviroParameter wärmetauscherBerechnungNachTelviroParameter)
        {
            // Temperatures must fall strictly from heating supply to PWH to PWC; because each
            // check uses <=, equal values throw as well.
            if (heizungsVorlaufTemperatur <= pwhTemperatur)
            {
                throw new ArgumentOutOfRangeException(string.Format(
                    "Die Heizungsvorlauftemperatur von {0} °C muss höher als die PWH-Temperatur von {1} °C sein.",
                    heizungsVorlaufTemperatur.InGradC, pwhTemperatur.InGradC));
            }

            if (pwhTemperatur <= pwcTemperatur)
            {
                throw new ArgumentOutOfRangeException(string.Format(
                    "Die PWH-Temperatur von {0} °C muss höher als die PWC-Temperatur von {1} °C sein.",
                    pwhTemperatur.InGradC, pwcTemperatur.InGradC));
            }

            if (!(primärFluid is Wasser))
            {
                throw new ArgumentOutOfRangeException("Das heizungsseitige Fluid darf nur Wasser sein.", (Exception)null);
            }

            // Used below as the smallest primary temperature drop, which fixes the upper bracket
            // of the search.
            var minimaleTemperaturDifferenzPwcUnterschreitung =
                TemperaturDifferenz.FromKelvin(1);

            // Der Wärmebedarf des Speichers darf nicht überschritten werden.
            var wärmebedarfSpeicher = Wasser.Fluid.ConvertVolumenstromToLeistung(
                pwHVolumenstrom, pwcTemperatur, pwhTemperatur);

            var minimaleMassenstromDurchHeizung = Massenstrom.Zero;
            // Upper bracket: the mass flow that would carry the whole storage demand while cooling
            // only 1 K below supply, so the search starts between zero and this flow.
            var maximaleMassenstromDurchHeizung = 
                primärFluid.ConvertLeistungToMassenstrom(wärmebedarfSpeicher,
                    heizungsVorlaufTemperatur - minimaleTemperaturDifferenzPwcUnterschreitung,
                    heizungsVorlaufTemperatur);

            var massenstromDurchWärmetauscher = maximaleMassenstromDurchHeizung;
            // Secondary mass flow evaluated at the mean of the PWC and PWH temperatures, and kept
            // fixed for every trial.
            var mittlererPwcMassenstrom =
                Wasser.Fluid.ConvertVolumenstromToMassenstrom(pwHVolumenstrom, (pwcTemperatur + pwhTemperatur) / 2);

            Leistung wärmestrom;
            Massenstrom aktuelleMassenstromDurchHeizung;
            Temperatur aktuelleHeizungsRücklaufTemperatur;

            // Berechnung des zu bestimmenden Wärmetauschers in Primärseite mit Hilfe von dem Wärmetauscher nach Telviro.
            // Zur Berechnung des heizungsseitigen Massestroms wird ein Intervallschachtelungsverfahren verwendet.
            do
            {
                // Bisection midpoint; each pass halves the bracket.
                aktuelleMassenstromDurchHeizung =
                    (minimaleMassenstromDurchHeizung + maximaleMassenstromDurchHeizung) / 2;

                // Return temperature from the energy balance for the trial flow. Small flows give
                // large drops, so the value is clamped at PWC. At the clamp the colder-end
                // difference is zero, the log mean becomes x/ln(∞) = 0, the trial counts as too
                // little power, and the lower bracket moves up.
                aktuelleHeizungsRücklaufTemperatur = heizungsVorlaufTemperatur -
                                                     primärFluid.GetTemperaturErhöhung(
                                                         aktuelleMassenstromDurchHeizung,
                                                         wärmebedarfSpeicher);

                if (aktuelleHeizungsRücklaufTemperatur < pwcTemperatur)
                {
                    aktuelleHeizungsRücklaufTemperatur = pwcTemperatur;
                }

                wärmestrom = BerechneWärmetauscherLeistung(primärFluid, aktuelleMassenstromDurchHeizung,
                    heizungsVorlaufTemperatur,
                    aktuelleHeizungsRücklaufTemperatur,
                    pwhTemperatur, pwcTemperatur,
                    mittlererPwcMassenstrom, wärmetauscherBerechnungNachTelviroParameter);

                // More flow transfers more heat, so too much power moves the upper bracket down
                // and too little moves the lower bracket up.
                if (wärmestrom.InWatt > wärmebedarfSpeicher.InWatt)
                {
                    maximaleMassenstromDurchHeizung = aktuelleMassenstromDurchHeizung;
                }
                else
                {
                    minimaleMassenstromDurchHeizung = aktuelleMassenstromDurchHeizung;
                }
            } while ((Math.Abs(wärmebedarfSpeicher.InWatt - wärmestrom.InWatt) / wärmebedarfSpeicher.InWatt) >
                     0.01 && aktuelleMassenstromDurchHeizung < massenstromDurchWärmetauscher);

            // The loop can also end by reaching the initial upper bracket, so the 1% test is
            // repeated here before the flow is accepted.
            if (Math.Abs(wärmebedarfSpeicher.InWatt - wärmestrom.InWatt) / wärmebedarfSpeicher.InWatt > 0.01 ||
                aktuelleMassenstromDurchHeizung > maximalerHeizungsMassenstrom)
            {
                return null;
            }

            return aktuelleMassenstromDurchHeizung;
        }

        /// <summary>
        /// Finds the power transferred for given inlet temperatures and mass flows by bisecting
        /// between zero and the power that would heat the secondary stream up to the primary inlet
        /// temperature. Both status objects are modified, and their outlet temperatures keep the
        /// values of the last trial, not those of the returned midpoint.
        /// </summary>
        public Leistung BerechneWärmetauscherLeistung(IFluid primärFluid,
            StatusWärmetauscherSeite primärStatus,
            StatusWärmetauscherSeite sekundärStatus,
            WärmetauscherBerechnungNachTelviroParameter wärmetauscherBerechnungNachTelviroParameter)
        {
            if (!(primärFluid is Wasser))
            {
                throw new ArgumentOutOfRangeException("Das heizungsseitige Fluid darf nur Wasser sein.", (Exception)null);
            }

            // Equal inlet temperatures pass this check. The upper bracket is then zero, the first
            // trial yields zero, the stop test divides 0 by 0, the NaN comparison is false, and
            // the method returns zero after one pass.
            if (sekundärStatus.Eintrittstemperatur > primärStatus.Eintrittstemperatur)
            {
                throw new ArgumentOutOfRangeException(nameof(sekundärStatus),
                    "Die primärseitige Eintrittstemperatur muss größer sein als die sekundärseitige Eintrittstemperatur");
            }

            var minimaleWärmeleistungBisherigeIteration = Leistung.Zero;
            var maximaleWärmeleistungBisherigeIteration =
                Wasser.Fluid.ConvertMassenstromToLeistung(sekundärStatus.Massenstrom,
                    sekundärStatus.Eintrittstemperatur,
                    primärStatus.Eintrittstemperatur);

            do
            {
                var aktuelleWärmeleistung =
                    (minimaleWärmeleistungBisherigeIteration + maximaleWärmeleistungBisherigeIteration) / 2;

                // The secondary outlet follows from the energy balance for the trial power.
                sekundärStatus.Austrittstemperatur =
                    sekundärStatus.Eintrittstemperatur + Wasser.Fluid.GetTemperaturErhöhung(
                        new Fluidstrom(Wasser.Fluid, sekundärStatus.Massenstrom,
                            sekundärStatus.Eintrittstemperatur),
                        aktuelleWärmeleistung);

                // The same trial power leaves the primary side and sets its temperature drop.
                TemperaturDifferenz zulässigeTemperaturUnterschreitungEintritt =
                    primärFluid.GetTemperaturErhöhung(
                        new Fluidstrom(primärFluid, primärStatus.Massenstrom,
                            primärStatus.Eintrittstemperatur),
                        aktuelleWärmeleistung);

                // A drop that would take the primary outlet below Temperatur.MinValue counts as
                // too much power. Inside a do-while, continue still evaluates the stop condition,
                // so the bracket check runs as usual.
                if (primärStatus.Eintrittstemperatur.InGradC - zulässigeTemperaturUnterschreitungEintritt.InKelvin < Temperatur.MinValue.InGradC)
                {
                    maximaleWärmeleistungBisherigeIteration = aktuelleWärmeleistung;
                    continue;
                }

                primärStatus.Austrittstemperatur = primärStatus.Eintrittstemperatur -
                                                   zulässigeTemperaturUnterschreitungEintritt;

                // The secondary outlet and inlet are passed as the PWH and PWC arguments, so the
                // overload's log mean pairs the primary inlet with the secondary outlet.
                var wärmestrom =
                    BerechneWärmetauscherLeistung(primärFluid, primärStatus.Massenstrom,
                        primärStatus.Eintrittstemperatur, primärStatus.Austrittstemperatur,
                        sekundärStatus.Austrittstemperatur, sekundärStatus.Eintrittstemperatur,
                        sekundärStatus.Massenstrom,
                        wärmetauscherBerechnungNachTelviroParameter);

                // If the exchanger could move more than the trial assumes, the true power lies
                // higher.
                if (wärmestrom > aktuelleWärmeleistung)
                {
                    minimaleWärmeleistungBisherigeIteration = aktuelleWärmeleistung;
                }
                else
                {
                    maximaleWärmeleistungBisherigeIteration = aktuelleWärmeleistung;
                }
            } while (Math.Abs(minimaleWärmeleistungBisherigeIteration.InWatt -
                              maximaleWärmeleistungBisherigeIteration.InWatt) /
                     maximaleWärmeleistungBisherigeIteration.InWatt >= 0.001);

            // The bracket is narrower than 0.1% of its upper end here, and its midpoint is the
            // result.
            return (minimaleWärmeleistungBisherigeIteration +
                    maximaleWärmeleistungBisherigeIteration) / 2;
        }

        /// <summary>
        /// Rates the exchanger for fixed temperatures: the side coefficients at each side's
        /// arithmetic mean temperature and the plate conduction give k, and Q = k·A·ΔTlm. Example:
        /// α values of 5000 and 5000 W/m²K with λ/s = 25000 give 1/k = 0.00044 and k ≈ 2273. With
        /// 1.8 m² and 10 K this gives about 40.9 kW.
        /// </summary>
        public Leistung BerechneWärmetauscherLeistung(IFluid primärFluid,
            Massenstrom primärMassenstrom,
            Temperatur heizungsVorlaufTemperatur, Temperatur heizungsRücklaufTemperatur,
            Temperatur pwhTemperatur, Temperatur pwcTemperatur,
            Massenstrom sekundärMassenstrom,
            WärmetauscherBerechnungNachTelviroParameter wärmetauscherBerechnungNachTelviroParameter)
        {
            var primaereTemperatur = (heizungsVorlaufTemperatur + heizungsRücklaufTemperatur) / 2;
            var sekundaereTemperatur = (pwhTemperatur + pwcTemperatur) / 2;

            // The first and last plates are left out, so 20 plates of 0.1 m² give 1.8 m². A null
            // plate count makes the product null and the area zero.
            var plattenOberfläche = wärmetauscherBerechnungNachTelviroParameter.FlächeProPlatte *
                                    (wärmetauscherBerechnungNachTelviroParameter.AnzahlPlatten - 2) ?? Fläche.Zero;

            var alphaPrimär =
                BerechneAlphaWärmetauscherSeite(primärFluid, primärMassenstrom, WärmetauscherSeite.Primär,
                    primaereTemperatur,
                    wärmetauscherBerechnungNachTelviroParameter);
            var lambdaJeLänge = wärmetauscherBerechnungNachTelviroParameter.WärmeleitfähigkeitPlatte /
                                wärmetauscherBerechnungNachTelviroParameter.PlattenStärke;
            var alphaSekundär = BerechneAlphaWärmetauscherSeite(Wasser.Fluid, sekundärMassenstrom,
                WärmetauscherSeite.Sekundär, sekundaereTemperatur, wärmetauscherBerechnungNachTelviroParameter);

            // Series resistances: both film resistances plus the plate thickness over its
            // conductivity.
            var k = 1 / (1 / alphaPrimär + 1 / lambdaJeLänge + 1 / alphaSekundär);

            var logarithmischeTemperaturDifferenz = GetLogarithmischeTemperaturDifferenz(heizungsVorlaufTemperatur,
                heizungsRücklaufTemperatur, pwhTemperatur, pwcTemperatur);

            var wärmestrom =
                Leistung.FromWatt(k.InSiBasisEinheiten * plattenOberfläche.InSiBasisEinheiten *
                                  logarithmischeTemperaturDifferenz.InKelvin);

            return wärmestrom;
        }

        /// <summary>
        /// Derives one side's film coefficient. The mass flow is split per channel, turned into a
        /// volume flow and a velocity through one channel cross-section, then into a Reynolds-type
        /// number that is passed to the caller's correlation function.
        /// </summary>
        private Wärmeübertragungskoeffizient BerechneAlphaWärmetauscherSeite(IFluid fluid, Massenstrom massenstrom,
            WärmetauscherSeite wärmetauscherSeite, Temperatur mittlereTemperatur,
            WärmetauscherBerechnungNachTelviroParameter wärmetauscherBerechnungNachTelviroParameter)
        {
            var kanalAnzahl = BerechneAnzahlKanäle(wärmetauscherSeite,
                wärmetauscherBerechnungNachTelviroParameter.AnzahlPlatten);

            var massenstromJeKanal = massenstrom / kanalAnzahl;

            var volumenstromJeKanal =
                fluid.ConvertMassenstromToVolumenstrom(massenstromJeKanal, mittlereTemperatur);

            var dynamischeViskosität =
                fluid.GetDynamischeViskosität(mittlereTemperatur);

            var strömungsGeschwindigkeit =
                StrömungsGeschwindigkeit.FromMeterProSec(volumenstromJeKanal.InM3ProSec /
                                                         wärmetauscherBerechnungNachTelviroParameter
                                                             .QuerschnittsFlächeProKanal.InM2);

            // The number combines mass flow in kg/h with velocity, density and viscosity in SI
            // units and this factor. The correlation function receives exactly this value, so any
            // change here must stay consistent with that function.
            const double konstanteTelviro = 0.06;

            var reynoldsZahl = (konstanteTelviro * (massenstromJeKanal.InKgProH) *
                                (strömungsGeschwindigkeit.InSiBasisEinheiten) *
                                (fluid.GetDichte(mittlereTemperatur).InSiBasisEinheiten)) /
                               (dynamischeViskosität.InSiBasisEinheiten);

            var alpha =
                wärmetauscherBerechnungNachTelviroParameter.GetWärmeübertragungskoeffizientFunc.Invoke(reynoldsZahl);

            return alpha;
        }

        /// <summary>
        /// Channel count from the plate count. 20 plates give 19/2 − 0.5 = 9 primary and 10
        /// secondary channels. 21 plates give 9.5, truncated to 9, and 10.5, truncated to 10. A
        /// null count gives 0 and 1.
        /// </summary>
        private int BerechneAnzahlKanäle(WärmetauscherSeite wärmetauscherSeite, int? anzahlPlatten)
        {
            var anzahlKanäle =
                anzahlPlatten != null ? ((anzahlPlatten.Value - 1) / 2.0) - 0.5 : 0.0;
            if (wärmetauscherSeite == WärmetauscherSeite.Sekundär)
            {
                anzahlKanäle += 1;
            }

            return (int)anzahlKanäle;
        }

        /// <summary>
        /// Log mean temperature difference: the hot inlet is set against the cold outlet at one
        /// end, and the hot outlet against the cold inlet at the other. End differences of 20 K and
        /// 10 K give 10/ln 2 ≈ 14.4 K.
        /// </summary>
        private TemperaturDifferenz GetLogarithmischeTemperaturDifferenz(Temperatur heizungsVorlaufTemperatur,
            Temperatur heizungsRücklaufTemperatur, Temperatur pwhTemperatur, Temperatur pwcTemperatur)
        {
            var arg1 = heizungsVorlaufTemperatur - pwhTemperatur;
            var arg2 = heizungsRücklaufTemperatur - pwcTemperatur;

            // Equal end differences would give 0/0 through ln 1, so the common value is used
            // directly.
            var temperaturDifferenz = new TemperaturDifferenz(arg1 == arg2
                ? arg1.InKelvin
                : (arg1.InKelvin - arg2.InKelvin) / Math.Log(arg1.InKelvin / arg2.InKelvin));
            return temperaturDifferenz;
        }
    }
}
