/*
 * Abstract validation rule that checks whether each regulating valve, as picked by a subclass, has
 * a valve authority inside a min/max range taken from the calculation options. Execute reads the
 * range and the 50 hPa option, then ValidiereZirkulationsAnlagen walks every thermal circulation
 * system. For each system, ValidiereZirkulationsAnlage walks the hydraulic circuits and their
 * valve sections, and ValidiereVentil decides for each valve whether to return a warning. One
 * HashSet shared across all systems makes sure each valve is judged only once. If no warnings
 * result but at least one valve was visited, the result is a single success message supplied by
 * the subclass.
 */
using System.Collections.Generic;
using System.Linq;
using Talrovel.Common.Domaintypes;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.DomainTypes.Globalization;
using Talrovel.Common.Physics.Hydraulics;
using Talrovel.Core.Hydraulic.Fließwege;
using Talrovel.Core.Hydraulic.Heizung.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Heizung.Bauteile.Teilstrecken;
using Talrovel.Core.Hydraulic.Heizung.Contracts.Optionen.Immutable;
using Talrovel.Core.Hydraulic.Heizung.Ergebnisse;
using Talrovel.Core.Hydraulic.Heizung.Model;
using Talrovel.Core.Hydraulic.Heizung.Services.Auslegung.HydraulischerAbgleich.AbgleichServices;
using Talrovel.Core.Hydraulic.Services.Exceptions;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Messages.Contracts;
using Talrovel.Messages.Services;
using Talrovel.Common.UiServices.Messages;

namespace Talrovel.Core.Hydraulic.Heizung.Services.Validation.ErgebnisValidierung
{
    /// <summary>
    /// Validierung der Einhaltung der Ventilautorität für Regulierventile (Strang- oder Heizkörperarmaturen)
    /// im ausgelegten Abgleich.
    /// </summary>
    public abstract class RegulierVentilInAutoritätsBereichValidierungsRegel : HeizungErgebnisValidierungsRegel
    {
        /// <summary>
        /// Copied from the balancing options in Execute and read in ValidiereVentil. Execute must
        /// set it before ValidiereZirkulationsAnlagen runs; calling that internal method directly
        /// uses whatever value the field last held, which is false on a new instance.
        /// </summary>
        private bool _sindUngünstigsteThVentile50HPa;

        /// <inheritdoc />
        protected RegulierVentilInAutoritätsBereichValidierungsRegel()
            : base("Autoritätsbereich-Validierung", "Prüft, ob die ausgewählten Regulierventil-Produkte im vorgegebenen Autoritätsbereich operieren.")
        {
        }

        /// <summary>
        /// Ermittelt ggf. das Regulierventil auf dieser Teilstrecke (Heizkörperventil bzw. Stranganbindungsventil).
        /// Der Rückgabewert ist null, wenn kein passendes Regulierventil vorhanden ist.
        /// </summary>
        protected abstract StatischesHeizungsRegulierVentil? TryGetVentil(Talrovel.Core.Hydraulic.Teilstrecken.Teilstrecke ventilTeilstrecke);

        /// <summary>
        /// Gibt ggf. die minimal zugelassene Ventilautorität 
        /// der jeweiligen Validierungsregel an, 
        /// die in den Berechnungsoptionen spezifiziert wurde. 
        /// </summary>
        protected abstract Verhältnis GetMinVentilAutorität(HeizungsBerechnungsOptionen berechnungsOptions);

        /// <summary>
        /// Gibt ggf. die maximal zugelassene Ventilautorität 
        /// der jeweiligen Validierungsregel an, 
        /// die in den Berechnungsoptionen spezifiziert wurde.
        /// </summary>
        protected abstract Verhältnis GetMaxVentilAutorität(HeizungsBerechnungsOptionen berechnungsOptions);

        /// <summary>
        /// Gibt das SuccessMessage zurück, wenn alle Ventile im Autoritätsbereich sind.
        /// </summary>
        protected abstract DitaText ErzeugeAlleVentileInAutoritätsBereichSuccessMessage(Verhältnis minAutorität, Verhältnis maxAutorität);


        /// <inheritdoc />
        protected override IEnumerable<IMessage> Execute(IHeizungsAuslegungsErgebnis heizungsAuslegungsErgebnis, HeizungsBerechnungsOptionen berechnungsOptions)
        {
            #region Minimale/Maximale Ventilautorität aus den Berechnungsoptionen

            // The subclass hooks supply both bounds, which are used for the range comparison and
            // again as text and kv targets in the warning.
            var minAutorität = GetMinVentilAutorität(berechnungsOptions);
            var maxAutorität = GetMaxVentilAutorität(berechnungsOptions);

            #endregion

            var alleZirkulationsAnlagen = heizungsAuslegungsErgebnis.ThermischeZirkulationsAnlagen;

            // Stored on the instance rather than passed down, so ValidiereVentil can read it
            // without an extra parameter.
            _sindUngünstigsteThVentile50HPa = berechnungsOptions.AbgleichOptions.SindUngünstigsteThVentile50HPa;

            return ValidiereZirkulationsAnlagen(alleZirkulationsAnlagen, minAutorität, maxAutorität);
        }

        #region Validierung von Regulierventilen

        internal IEnumerable<IMessage> ValidiereZirkulationsAnlagen(IEnumerable<IThermischeZirkulationsAnlage> zirkulationsAnlagen, Verhältnis minAutorität, Verhältnis maxAutorität)
        {
            List<IMessage> antwort = [];
            // Shared by every circulation system, so a valve reached through several circuits is
            // validated and reported only once. Its count also shows whether any valve was seen at
            // all.
            var bereitsValidierteVentile = new HashSet<StatischesHeizungsRegulierVentil>();
            foreach (var thermischeZirkulationsAnlage in zirkulationsAnlagen)
            {
                antwort.AddRange(ValidiereZirkulationsAnlage(thermischeZirkulationsAnlage, minAutorität, maxAutorität, bereitsValidierteVentile));
            }

            // The success message needs both no warnings and at least one visited valve, so an
            // empty input yields an empty result. Valves that ValidiereVentil skipped, for example
            // because they have no authority yet, still count as visited.
            if (!antwort.Any() && bereitsValidierteVentile.Count > 0)
            {
                antwort.Add(ErzeugeAlleVentileInAutoritätsBereichSuccessMessage(minAutorität, maxAutorität).ToIMessage());
            }

            return antwort;
        }

        private IEnumerable<IMessage> ValidiereZirkulationsAnlage(IThermischeZirkulationsAnlage thermischeZirkulationsAnlage,
                                                                  Verhältnis minAutorität,
                                                                  Verhältnis maxAutorität,
                                                                  HashSet<StatischesHeizungsRegulierVentil> bereitsValidierteVentile)
        {
            List<IMessage> antwort = [];
            var alleHydraulischenKreise = thermischeZirkulationsAnlage.HydraulischeKreise.ToArray();
            // The circuit with the highest pressure loss excluding control elements is treated as
            // the least favourable. FirstOrDefault gives null for a system without circuits.
            // Because OrderByDescending is stable, a tie keeps the circuit that comes first.
            var ungünstigsterKreis = alleHydraulischenKreise.OrderByDescending(k => k.DruckVerlustOhneRegelOrgane.InHPa).FirstOrDefault();

            foreach (var hydraulischerKreis in alleHydraulischenKreise)
            {
                // A circuit with any domestic hot water section is skipped as a whole, so none of
                // its valves enter the visited set.
                if (hydraulischerKreis.Teilstrecken.Any(ts => ts.Medium == Medium.Warmwasser))
                {
                    continue;
                }

                // The Where is evaluated lazily, so TryGetVentil runs once here and again inside
                // the loop for each matching section.
                var ventilTeilstrecken = hydraulischerKreis.Teilstrecken.Where(ts => TryGetVentil(ts) != null);
                foreach (var ventilTeilstrecke in ventilTeilstrecken)
                {
                    var ventil = TryGetVentil(ventilTeilstrecke);
                    // Checking before adding means the first circuit that reaches a shared valve
                    // decides whether that valve is treated as lying in the least favourable
                    // circuit.
                    if (bereitsValidierteVentile.Contains(ventil))
                    {
                        continue;
                    }
                    bereitsValidierteVentile.Add(ventil);

                    // The least favourable circuit is matched by object identity, not by equality.
                    var valResult = ValidiereVentil(hydraulischerKreis, ventilTeilstrecke, ventil, minAutorität, maxAutorität, ReferenceEquals(hydraulischerKreis, ungünstigsterKreis));
                    if (valResult != null)
                    {
                        antwort.Add(valResult);
                    }
                }
            }
            return antwort;
        }

        private IMessage? ValidiereVentil(IHydraulischerKreis hydraulischerKreis,
                                                             Core.Hydraulic.Teilstrecken.Teilstrecke ventilTeilstrecke,
                                                             StatischesHeizungsRegulierVentil ventil,
                                                             Verhältnis minAutorität,
                                                             Verhältnis maxAutorität,
                                                             bool istUngünstigsterKreis)
        {
            if (ventil is not IVentilMitAutorität)
            {
                // Autoritätsprüfung gilt nur für Ventile mit Autoritäten
                return null;
            }

            if (ventil.Ventilautorität is null)
            {
                // Das wird erst in der Validation nach der Auslegung ermittelt, daher bisher keine Fehlermeldung
                return null;
            }

            if (istUngünstigsterKreis && _sindUngünstigsteThVentile50HPa)
            {
                //Wenn die ungünstigsten Th.Ventile auf 50 hPa abgeglichen wurde 
                //und dieser Ventil ein Ventil ungünstigsten Kreis ist,
                //dann muss ein Ventilautorität erstmal nicht im vorgegebenen  Bereich sein.
                return null;
            }

            // This is the design flow of the valve's own section. It feeds both the thermostat
            // pressure loss check and the kv targets.
            var volumenstrom = ventilTeilstrecke.AuslegungsFall.GetHeizungsDaten().Volumenstrom!.Value;

            var ventilautorität = ventil.Ventilautorität!.Value;
            // Both bounds are inclusive. With a range of 25 % to 75 %, an authority of exactly 25
            // % or 75 % passes and produces no message.
            if (ventilautorität >= minAutorität && ventilautorität <= maxAutorität)
            {
                return null;
            }

            // A thermostatic valve outside the range is still accepted when its pressure loss at
            // the design flow is at or below the service's minimum thermostat valve pressure loss.
            if (ventil is StatischesThermostatventil)
            {
                var druckVerlust = ventil.BerechneDruckverlust(volumenstrom);
                if (druckVerlust <= HeizungsHydraulischerAbgleichService.MinimalerDruckverlustThermostatVentil)
                {
                    return null;
                }
            }

            // These are the kv values that would give exactly the min and the max authority at the
            // current total pressure loss and flow, so the warning can show the target kv band
            // next to the actual kv.
            var gesamtDruckverlust = ventil.VentilautoritätsGesamtDruckVerlustIst!.Value;
            var kvMin = HydraulicCalculator.BerechneKvWertFürVentilAutorität(minAutorität, gesamtDruckverlust, volumenstrom);
            var kvMax = HydraulicCalculator.BerechneKvWertFürVentilAutorität(maxAutorität, gesamtDruckverlust, volumenstrom);

            // Reported as a warning, not an error. Max is passed before min for both percent and
            // kv. Percentages are formatted without decimals, kv values with two, and a missing
            // actual kv appears as a dash.
            return MessageFactory.CreateMessage(
                                              new InvalidBauteilExceptionWithoutDeleteQuickFix(
                                                  ventil,
                                                  (DitaText)DitaTextFactory.RegulierVentilAusserhalbVonAutoritaetsBereich(
                                                        ventil.HauptBauteil.BauteilId,
                                                        maxAutorität.InProzent.ToString("F0"),
                                                        minAutorität.InProzent.ToString("F0"),
                                                        kvMax.InM3ProH.ToString("F2"),
                                                        kvMin.InM3ProH.ToString("F2"),
                                                        ventilautorität.InProzent.ToString("F0"),
                                                        ventil.KvIstWert.HasValue ? ventil.KvIstWert.Value.InM3ProH.ToString("F2") : "-"
                                                        )
                                                  ),
                                              MessageLevel.Warning);
        }
        #endregion
    }
}
