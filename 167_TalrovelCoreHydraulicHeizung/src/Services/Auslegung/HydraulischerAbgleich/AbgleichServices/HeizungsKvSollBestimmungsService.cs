/*
 * Works out, for one hydraulic section, the section's target pressure loss and the target Kv value
 * of the device that balances each of its flow paths. BestimmeKvSollImHydraulischemAbschnitt first
 * stores summed pressure losses on every flow path. It then asks
 * BestimmeSollDruckverlustDesAbschnittsFließwegs for a target per path, sorts the paths by that
 * target in descending order and uses the largest as the section target, which a 50 hPa
 * thermostat-valve cap can adjust and a residual from the parent section can raise. Each path's
 * balancing device then gets the Kv that takes up the gap between the section target and the
 * path's own loss.
 */
using System.Linq;
using Talrovel.Common.Domaintypes.Calculations;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Common.Physics.Hydraulics;
using Talrovel.Core.Hydraulic.Contracts.RohrFolgen;
using Talrovel.Core.Hydraulic.Heizung.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Heizung.Ergebnisse;
using Talrovel.Core.Hydraulic.Heizung.Services.Auslegung.HydraulischerAbgleich.ProduktAuswahlServices;
using Talrovel.Core.Hydraulic.Heizung.Services.Erkennung.HydraulischerAbschnitt;
using Talrovel.Core.Hydraulic.Services.Logger;
using Talrovel.Core.Hydraulic.Teilstrecken;

namespace Talrovel.Core.Hydraulic.Heizung.Services.Auslegung.HydraulischerAbgleich.AbgleichServices
{
    /// <summary>
    /// The only field is the injected return-fitting service. The public method works by changing
    /// the passed section, its flow paths and their valves in place.
    /// </summary>
    public class HeizungsKvSollBestimmungsService
    {
        /// <summary>
        /// Used only by GetTeilstreckenDruckVerlustOhneRegulierung to add the pressure loss of
        /// return fittings to a segment's unregulated loss.
        /// </summary>
        private readonly RücklaufverschraubungsAuslegungsService _rücklaufverschraubungsAuslegungsService;

        public HeizungsKvSollBestimmungsService(RücklaufverschraubungsAuslegungsService rücklaufverschraubungsAuslegungsService)
        {
            _rücklaufverschraubungsAuslegungsService = rücklaufverschraubungsAuslegungsService;
        }

        /// <summary>
        /// Returns the pressure loss a flow path needs once its balancing device is included,
        /// choosing one case in a fixed priority: volume flow controller, strand regulating valve,
        /// thermostat valve, single-pipe valve, then unregulated. It reads the summed loss
        /// properties that BestimmeKvSollImHydraulischemAbschnitt sets in its first loop, so it
        /// must run only after that loop. The flag caps the thermostat valve share at 50 hPa before
        /// the min/max limits are applied.
        /// </summary>
        private DruckVerlust BestimmeSollDruckverlustDesAbschnittsFließwegs(HydraulischerAbschnitt hydraulischerAbschnitt,
            AbschnittsFließweg abschnittsFließweg, VentilParameter thermostatVentilParameter,
            VentilParameter differenzDruckReglerParameter, bool begrenzeDruckverlustThermostatventilNachAutoritätAuf50hPa)
        {
            // A path with a volume flow controller takes this branch even when it is also flagged
            // for strand or thermostat balancing, and the Kv step later checks the same condition
            // first.
            if (abschnittsFließweg.VolumenstromRegler != null)
            {
                var volumenstromMitVolumenstromregler = abschnittsFließweg.RegulierVentilTeilstrecke.AuslegungsFall.GetHeizungsDaten()
                    .Volumenstrom.Value;
                // The controller's effective loss is evaluated at the flow of the path's
                // regulating-valve segment.
                var wirkDruckverlustVolumenstromRegler = abschnittsFließweg.VolumenstromRegler.GetWirkDruckVerlust(volumenstromMitVolumenstromregler);
                return abschnittsFließweg.DruckVerlustOhneRegulierVentileMitGesDruckVerlustNachfolgeAbschnitt +
                       wirkDruckverlustVolumenstromRegler;
            }

            if (abschnittsFließweg.IstAbgleichÜberStrangRegulierVentil)
            {
                // Only a strand valve that starts a hydraulically independent section uses the
                // differential-pressure-regulator parameters. Every other strand valve gets
                // VentilParameter.Empty, so its authority and limits come from that empty value.
                var srvVentilParameter =abschnittsFließweg.StatischesRegulierVentil is IHydraulischUnabhängigerAbschnittBeginnendesStrangRegulierVentil
                    ? differenzDruckReglerParameter
                    : VentilParameter.Empty;

                var abschnittsdruckverlust =
                    hydraulischerAbschnitt.BerechneDruckverlustInklAutorität(abschnittsFließweg.DruckVerlustOhneRegulierVentileMitGesDruckVerlustNachfolgeAbschnitt, srvVentilParameter.Autorität);

                // The optimal valve loss is the section's inlet loss under the given authority
                // multiplied by that authority. For example, an inlet loss of 200 hPa and an
                // authority of 0.5 give 100 hPa.
                var dpOptimalSrvVentil = hydraulischerAbschnitt.BerechneEingangsDruckVerlustMitVentilAutorität(new AbschnittsDruckverlust(hydraulischerAbschnitt, abschnittsdruckverlust))*srvVentilParameter.Autorität.Value;
                DesktopLogger.Instance.Log($"Optimaler Druckverlust gem. Autorität ({srvVentilParameter.Autorität.Value})  = {dpOptimalSrvVentil}");

                var dpSrvVentil = dpOptimalSrvVentil;
                // The valve loss is clamped to the valve's optional range, the minimum first and
                // then the maximum. With a minimum of 30 and a maximum of 150 hPa, 20 becomes 30
                // and 200 becomes 150. If the minimum is above the maximum, the maximum wins.
                if (srvVentilParameter.DruckVerlustMin.HasValue)
                {
                    dpSrvVentil = DomainMath.Max(dpOptimalSrvVentil,srvVentilParameter.DruckVerlustMin.Value);
                }
                // This logs only when the minimum has raised the value, not when the maximum later
                // lowers it.
                if (dpSrvVentil != dpOptimalSrvVentil)
                {
                    DesktopLogger.Instance.Log($"Korrigiere Druckverlust wegen Min. dp SRV-Ventil ={dpSrvVentil}");
                }
                if (srvVentilParameter.DruckVerlustMax.HasValue)
                {
                    if(dpSrvVentil > srvVentilParameter.DruckVerlustMax.Value)
                        DesktopLogger.Instance.Log($"Korrigiere Druckverlust wegen Max. dp SRV-Ventil ={srvVentilParameter.DruckVerlustMax.Value}");

                    dpSrvVentil = DomainMath.Min(dpSrvVentil,srvVentilParameter.DruckVerlustMax.Value);
                }

                // The strand valve share is added to the path loss that includes the following
                // section's actual loss.
                return abschnittsFließweg.DruckVerlustOhneRegulierVentileMitGesDruckVerlustNachfolgeAbschnitt +
                       dpSrvVentil;
            }

            if (abschnittsFließweg.IstAbgleichÜberThermostatventil)
            {
                var thVentilParameter = thermostatVentilParameter;
                // A thermostat valve with its own volume flow controller needs no authority
                // calculation. Its target is the prepared sum that already holds the controller's
                // effective loss.
                if (abschnittsFließweg.ThermostatventilMitVolumenstromRegler != null)
                {
                    return abschnittsFließweg
                        .DruckVerlustOhneRegulierVentileMitGesDruckVerlustNachfolgeAbschnittUndWirkDruckVolumenstromRegler;
                }

                var abschnittsdruckverlustThermostatventil =
                    hydraulischerAbschnitt.BerechneDruckverlustInklAutorität(abschnittsFließweg.DruckVerlustOhneRegulierVentileMitGesDruckVerlustNachfolgeAbschnitt, thVentilParameter.Autorität);

                var dpOptimalThVentil = hydraulischerAbschnitt.BerechneEingangsDruckVerlustMitVentilAutorität(new AbschnittsDruckverlust(hydraulischerAbschnitt, abschnittsdruckverlustThermostatventil))*thVentilParameter.Autorität.Value;
                // The 50 hPa cap is applied before the min/max clamp, so a valve minimum above 50
                // hPa still raises the value again.
                if (begrenzeDruckverlustThermostatventilNachAutoritätAuf50hPa && dpOptimalThVentil > DruckVerlust.FromHPa(50))
                {
                    dpOptimalThVentil = DruckVerlust.FromHPa(50);
                }

                var dpThVentil = dpOptimalThVentil;
                if (thVentilParameter.DruckVerlustMin.HasValue)
                {
                    dpThVentil = DomainMath.Max(dpOptimalThVentil,thVentilParameter.DruckVerlustMin.Value);
                }
                if (dpThVentil != dpOptimalThVentil)
                {
                    DesktopLogger.Instance.Log($"Korrigiere Druckverlust wegen Min. dp Th-Ventil ={dpThVentil}");
                }
                if (thVentilParameter.DruckVerlustMax.HasValue)
                {
                    if(dpThVentil > thVentilParameter.DruckVerlustMax.Value)
                        DesktopLogger.Instance.Log($"Korrigiere Druckverlust wegen Max. dp Th-Ventil ={thVentilParameter.DruckVerlustMax.Value}");

                    dpThVentil = DomainMath.Min(dpThVentil,thVentilParameter.DruckVerlustMax.Value);
                }

                // Unlike the strand valve case, the thermostat share is added to the path's own
                // loss without the following section.
                return abschnittsFließweg.DruckVerlustOhneRegulierVentile +
                       dpThVentil;
            }

            // Single-pipe valve paths use the prepared sum that includes the effective loss of the
            // single-pipe volume flow controller.
            if (abschnittsFließweg.IstAbgleichÜberEinrohrVentil)
            {
                return abschnittsFließweg
                    .DruckVerlustOhneRegulierVentileMitGesDruckVerlustNachfolgeAbschnittUndWirkDruckVolumenstromRegler;
            }
            
            // An unregulated path contributes only its own loss without regulating valves.
            return abschnittsFließweg.DruckVerlustOhneRegulierVentile;
        }

        /// <summary>
        /// Sets DruckverlustSoll on the section and a KvSollWert on each path's balancing device,
        /// and returns the path with the highest target. Paths whose components are missing
        /// contribute zero for those parts. The following section's DruckverlustIst must already be
        /// known, because it is added to each path.
        /// </summary>
        public AbschnittsFließwegMitSollDruckverlust BestimmeKvSollImHydraulischemAbschnitt(
            HydraulischerAbschnitt hydraulischerAbschnitt, VentilParameter thermostatVentilParameter,
            VentilParameter differenzDruckReglerParameter, bool sindUngünstigsteThVentile50HPa,
            DruckVerlust? restDruckverlustParentAbschnitt)
        {
            DesktopLogger.Instance.Log("");
            // First() throws when the section has no flow paths, so an empty section stops the
            // method here.
            DesktopLogger.Instance.Log("\nBearbeite hydraulischen Abschnitt aus Kreis: " + hydraulischerAbschnitt.AbschnittsFließwege.First().ZirkulationsKreis.Id);

            foreach (var abschnittsFließweg in hydraulischerAbschnitt.AbschnittsFließwege)
            {

                // A path without a following section adds zero. Otherwise the following section's
                // actual loss is carried into this section's path loss.
                var dpNachfolgeAbschnitt = abschnittsFließweg.FolgenderAbschnitt?.DruckverlustIst ?? DruckVerlust.Zero;
                abschnittsFließweg.DruckVerlustOhneRegulierVentileMitGesDruckVerlustNachfolgeAbschnitt =
                    abschnittsFließweg.DruckVerlustOhneRegulierVentile + dpNachfolgeAbschnitt;

                // Each flow and effective loss below falls back to zero when the matching segment
                // or component is null, so the sum at the end only holds the parts a path actually
                // has.
                var volumenstromMitVolumenstromregler =
                    abschnittsFließweg.RegulierVentilTeilstrecke?.AuslegungsFall.GetHeizungsDaten().Volumenstrom.Value ??
                    Volumenstrom.Zero;

                var volumenstromEinrohrVolumenstromregler =
                    abschnittsFließweg.EinrohrVolumenstromReglerTeilstrecke?.AuslegungsFall.GetHeizungsDaten().Volumenstrom.Value ??
                    Volumenstrom.Zero;

                var wirkDruckverlustVolumenstromRegler =
                    abschnittsFließweg.VolumenstromRegler?.GetWirkDruckVerlust(volumenstromMitVolumenstromregler) ??
                    DruckVerlust.Zero;

                var wirkDruckverlustEinrohrVolumenstromRegler =
                    abschnittsFließweg.EinrohrVolumenstromReglerSubbauteil?.GetWirkDruckVerlust(
                        volumenstromEinrohrVolumenstromregler) ?? DruckVerlust.Zero;

                var volumenstromThermostatVentilMitVolumenstromRegler =
                    abschnittsFließweg.ThermostatventilMitVolumenstromReglerTeilstrecke?.AuslegungsFall.GetHeizungsDaten().Volumenstrom.Value ??
                    Volumenstrom.Zero;

                var wirkDruckverlustThermostatVentilMitVolumenstromRegler =
                    abschnittsFließweg.ThermostatventilMitVolumenstromRegler?.GetWirkDruckVerlust(
                        volumenstromThermostatVentilMitVolumenstromRegler) ?? DruckVerlust.Zero;

                // This sum is what the volume-flow-controller thermostat case and the single-pipe
                // case return as their target.
                abschnittsFließweg.DruckVerlustOhneRegulierVentileMitGesDruckVerlustNachfolgeAbschnittUndWirkDruckVolumenstromRegler =
                    abschnittsFließweg.DruckVerlustOhneRegulierVentileMitGesDruckVerlustNachfolgeAbschnitt +
                    wirkDruckverlustVolumenstromRegler +
                    wirkDruckverlustThermostatVentilMitVolumenstromRegler +
                    wirkDruckverlustEinrohrVolumenstromRegler;
            }

            // Targets are first computed without the 50 hPa cap. ToArray makes the sorting and the
            // target calculation run once, so later loops reuse the same order and values.
            var abschnittsFließwegeSortiertNachDrukkverlustAbsteigend =
                (from abschnittsFließweg in hydraulischerAbschnitt.AbschnittsFließwege
                 let teilstreckenMitVentilenAbgleich = BestimmeSollDruckverlustDesAbschnittsFließwegs(
                     hydraulischerAbschnitt, abschnittsFließweg, thermostatVentilParameter,
                     differenzDruckReglerParameter, false)
                 select new AbschnittsFließwegMitSollDruckverlust(abschnittsFließweg, teilstreckenMitVentilenAbgleich))
                .OrderByDescending(a => a.SollDruckverlust)
                .ToArray();

            // The section must supply at least what its most demanding path needs, so its target
            // starts as the largest path target.
            hydraulischerAbschnitt.DruckverlustSoll = abschnittsFließwegeSortiertNachDrukkverlustAbsteigend.First().SollDruckverlust;

            // In 50 hPa mode, the most demanding plain thermostat path is recalculated with its
            // valve share capped at 50 hPa. The section target becomes the larger of that value
            // and the most demanding path of any other kind. For example, a thermostat path that
            // needs 130 hPa uncapped and 90 hPa capped, next to a strand valve path of 100 hPa,
            // gives a section target of 100 hPa.
            if (sindUngünstigsteThVentile50HPa)
            {
                var abschnittsFließwegMitHöchsterTeilstrecke =
                    abschnittsFließwegeSortiertNachDrukkverlustAbsteigend.FirstOrDefault(
                        a => a.AbschnittsFließweg.IstAbgleichÜberThermostatventil &&
                             a.AbschnittsFließweg.ThermostatventilMitVolumenstromRegler == null);
                if (abschnittsFließwegMitHöchsterTeilstrecke != null)
                {
                    var teilstreckeMit50HPa =
                        BestimmeSollDruckverlustDesAbschnittsFließwegs(hydraulischerAbschnitt,
                            abschnittsFließwegMitHöchsterTeilstrecke.AbschnittsFließweg, thermostatVentilParameter,
                            differenzDruckReglerParameter,true);

                    // Because the array is sorted, this returns the highest target among the paths
                    // that are not plain thermostat paths.
                    var teilstreckeOhne50HPa = abschnittsFließwegeSortiertNachDrukkverlustAbsteigend.FirstOrDefault(
                        a => !a.AbschnittsFließweg.IstAbgleichÜberThermostatventil ||
                             a.AbschnittsFließweg.ThermostatventilMitVolumenstromRegler != null);
                    if (teilstreckeOhne50HPa != null)
                    {
                        hydraulischerAbschnitt.DruckverlustSoll =
                            DomainMath.Max(teilstreckeMit50HPa, teilstreckeOhne50HPa.SollDruckverlust);
                    }
                    else
                    {
                        // When every path is a plain thermostat path, the capped value alone
                        // becomes the section target, which can lower it below the first sorted
                        // value.
                        hydraulischerAbschnitt.DruckverlustSoll = teilstreckeMit50HPa;
                    }
                }
            }



            // A residual from the parent section is added after the 50 hPa adjustment, so it
            // raises the target whichever case was chosen.
            if (restDruckverlustParentAbschnitt.HasValue)
            {
                // Im HA zusammenfassen des Soll-Druckverlustes mit dem der ParentHA
                hydraulischerAbschnitt.DruckverlustSoll += restDruckverlustParentAbschnitt.Value;
                DesktopLogger.Instance.Log($"Soll-Druckverlust des hydraulischen Abschnitts '{hydraulischerAbschnitt.RegulierVentil?.ObjectId}' um {restDruckverlustParentAbschnitt.Value} aufgrund nicht abgeglichenen SRVs des Parentabschnitts erhöht.");
            }

            DesktopLogger.Instance.Log($"Soll-Druckverlust inkl. Regulierventile des hydraulischen Abschnitts '{hydraulischerAbschnitt.RegulierVentil?.ObjectId}': {hydraulischerAbschnitt.DruckverlustSoll}");


            var ungünstigstesVentilGefunden = false;
            var indexAbschnittFließwege = 1;
            // This goes through the paths in descending target order and uses the same branch
            // priority as the target calculation. Each device gets the Kv for the difference
            // between the section target and the loss the path already has.
            foreach (var teilstreckenMitVentilenAbgleich in abschnittsFließwegeSortiertNachDrukkverlustAbsteigend)
            {
                var abschnittsFließweg = teilstreckenMitVentilenAbgleich.AbschnittsFließweg;
                DesktopLogger.Instance.Log(" ");
                DesktopLogger.Instance.Log("Bearbeite AbschnittsFließweg Nr.: " + indexAbschnittFließwege++ + " von " +
                                           abschnittsFließwegeSortiertNachDrukkverlustAbsteigend.Length);

                // For a controller path the difference is taken against the loss that includes the
                // following section, and the flow comes from the regulating-valve segment.
                if (abschnittsFließweg.VolumenstromRegler != null)
                {
                    var volumenstrom =
                        abschnittsFließweg.RegulierVentilTeilstrecke.AuslegungsFall.GetHeizungsDaten().Volumenstrom.Value;

                    var druckverlust = hydraulischerAbschnitt.DruckverlustSoll -
                                       abschnittsFließweg.DruckVerlustOhneRegulierVentileMitGesDruckVerlustNachfolgeAbschnitt;

                    abschnittsFließweg.VolumenstromRegler.KvSollWert =
                        HydraulicCalculator.BerechneKvWert(druckverlust, volumenstrom);
                }
                else if (abschnittsFließweg.IstAbgleichÜberStrangRegulierVentil)
                {
                    var srvVentilParameter =abschnittsFließweg.StatischesRegulierVentil is IHydraulischUnabhängigerAbschnittBeginnendesStrangRegulierVentil
                        ? differenzDruckReglerParameter
                        : VentilParameter.Empty;
                    
                    var volumenstromMitVolumenstromregler =
                        abschnittsFließweg.RegulierVentilTeilstrecke.AuslegungsFall.GetHeizungsDaten()
                            .Volumenstrom.Value;

                    // The strand valve's loss is the target minus the path loss that includes the
                    // following section, and only the valve maximum limits it here. A path with
                    // the highest target gets exactly its own valve optimum.
                    var dpSRV_Optimal = hydraulischerAbschnitt.DruckverlustSoll -
                                        abschnittsFließweg
                                            .DruckVerlustOhneRegulierVentileMitGesDruckVerlustNachfolgeAbschnitt;

                    DesktopLogger.Instance.Log("dpSRV-Ventil Optimal = dpSoll - dpThisAbschnittFWOhneRegMitG = " +
                                               hydraulischerAbschnitt.DruckverlustSoll + " - " +
                                               abschnittsFließweg
                                                   .DruckVerlustOhneRegulierVentileMitGesDruckVerlustNachfolgeAbschnitt +
                                               " = " + dpSRV_Optimal);

                    //Soll-Druckverlust kann nicht größer als Max.dpSrv werden
                    if (srvVentilParameter.DruckVerlustMax.HasValue)
                    {
                        dpSRV_Optimal = DomainMath.Min(dpSRV_Optimal,srvVentilParameter.DruckVerlustMax.Value);
                    }
                    
                    abschnittsFließweg.StatischesRegulierVentil.KvSollWert =
                        HydraulicCalculator.BerechneKvWert(dpSRV_Optimal, volumenstromMitVolumenstromregler);
                    
                    DesktopLogger.Instance.Log("dpSRV-Ventil =  " + dpSRV_Optimal);
                    DesktopLogger.Instance.Log("dpSRV-KvSoll (dp = " + dpSRV_Optimal + " / vol.= " +
                                               volumenstromMitVolumenstromregler + ") = " +
                                               abschnittsFließweg.StatischesRegulierVentil.KvSollWert);
                }
                else if (abschnittsFließweg.IstAbgleichÜberThermostatventil )
                {
                    // A thermostat valve with a volume flow controller stores the remaining
                    // difference as its actual loss as well as turning it into a Kv at its own
                    // segment's flow.
                    if (abschnittsFließweg.ThermostatventilMitVolumenstromRegler != null)
                    {
                        var volumenstrom = abschnittsFließweg.ThermostatventilMitVolumenstromReglerTeilstrecke.
                            AuslegungsFall.GetHeizungsDaten().Volumenstrom.Value;

                        var druckverlust = hydraulischerAbschnitt.DruckverlustSoll -
                                           abschnittsFließweg.DruckVerlustOhneRegulierVentile;

                        abschnittsFließweg.ThermostatventilMitVolumenstromRegler.IstDruckVerlust = druckverlust;
                        abschnittsFließweg.ThermostatventilMitVolumenstromRegler.KvSollWert =
                            HydraulicCalculator.BerechneKvWert(druckverlust, volumenstrom);
                    }
                    else
                    {
                        var thVentilParameter = thermostatVentilParameter;
                        var volumenstromMitVolumenstromregler =
                            abschnittsFließweg.RegulierVentilTeilstrecke.AuslegungsFall.GetHeizungsDaten()
                                .Volumenstrom.Value;

                        // For a plain thermostat path, the difference is taken against the path
                        // loss without the following section, the same base its target used.
                        var dpTH_Optimal = hydraulischerAbschnitt.DruckverlustSoll -
                                           abschnittsFließweg.DruckVerlustOhneRegulierVentile;

                        //Soll-Druckverlust kann nicht größer als Max.dpTh werden
                        if (thVentilParameter.DruckVerlustMax.HasValue)
                        {
                            if(dpTH_Optimal > thVentilParameter.DruckVerlustMax.Value)
                                DesktopLogger.Instance.Log($"Korrigiere Druckverlust wegen Max. dp Th-Ventil = ={dpTH_Optimal}");

                            dpTH_Optimal = DomainMath.Min(dpTH_Optimal,thVentilParameter.DruckVerlustMax.Value);
                        }

                        DesktopLogger.Instance.Log(
                            "dpTh-Ventil Optimal=  dpSoll - dpThisAbschnittFWOhneReg " +
                            hydraulischerAbschnitt.DruckverlustSoll + " - " +
                            abschnittsFließweg.DruckVerlustOhneRegulierVentile + " = " + dpTH_Optimal);

                        // With a presettable return fitting, the thermostat valve's share of the
                        // inlet loss at the section target is compared with the highest allowed
                        // authority.
                        if (abschnittsFließweg.IstRückLaufVerschraubungVoreinstellbar)
                        {
                          var dahine = hydraulischerAbschnitt.BerechneEingangsDruckVerlustMitVentilAutorität(new AbschnittsDruckverlust(hydraulischerAbschnitt,hydraulischerAbschnitt.DruckverlustSoll));

                            // aktuell is the valve's authority, meaning its loss divided by the
                            // section's inlet loss under authority.
                            var aktuell = dpTH_Optimal / dahine;
                            if (!sindUngünstigsteThVentile50HPa)
                            {
                                // When AutoritätMax has no value, the lifted comparison is false,
                                // so no correction happens. The check is also skipped in 50 hPa
                                // mode.
                                if (aktuell > thVentilParameter.AutoritätMax?.Value)
                                {
                                    // The corrected loss is AutoritätMax multiplied by the section
                                    // target in hPa. For example, 0.5 with a target of 120 hPa
                                    // gives 60 hPa.
                                    dpTH_Optimal = DruckVerlust.FromHPa(thVentilParameter.AutoritätMax.Value.Value*
                                        hydraulischerAbschnitt.DruckverlustSoll.InHPa);

                                  DesktopLogger.Instance.Log(
                                      $"Es ist eine voreinstellbare RLV vohanden und die max. zulässige Ventilautorität wird mit dpTh-Ventil überschritten ({aktuell}>{thVentilParameter.AutoritätMax.Value}");
                                  DesktopLogger.Instance.Log(
                                      $"dpTh-Ventil wird deshalb auf den Druckverlust korrigiert, der der max. zulässigen Autorität {thVentilParameter.AutoritätMax.Value} entspricht = {dpTH_Optimal}");
                                }
                            }
                            // The valve minimum is applied only on this presettable path. Without
                            // a presettable return fitting, dpTH_Optimal is not raised to the
                            // minimum.
                            if (thVentilParameter.DruckVerlustMin.HasValue)
                            {
                                dpTH_Optimal = DomainMath.Max(dpTH_Optimal,thVentilParameter.DruckVerlustMin.Value);
                            }

                        }

                        //Soll-Druckverlust kann nicht größer als Max.dpTh werden
                        if (thVentilParameter.DruckVerlustMax.HasValue)
                        {
                            // The maximum is applied again after the minimum, so it wins if the
                            // authority step or the minimum pushed the value above it.
                            if(dpTH_Optimal > thVentilParameter.DruckVerlustMax.Value)
                                DesktopLogger.Instance.Log($"Korrigiere Druckverlust wegen Max. dp Th-Ventil = ={thVentilParameter.DruckVerlustMax.Value}");

                            dpTH_Optimal = DomainMath.Min(dpTH_Optimal,thVentilParameter.DruckVerlustMax.Value);
                        }

                        // The plain thermostat Kv is stored on the static regulating valve, using
                        // the flow of the regulating-valve segment.
                        abschnittsFließweg.StatischesRegulierVentil.KvSollWert =
                            HydraulicCalculator.BerechneKvWert(dpTH_Optimal, volumenstromMitVolumenstromregler);
                        // When the valve belongs to a parent component, its actual Kv is set equal
                        // to the target as well.
                        if (abschnittsFließweg.StatischesRegulierVentil.ParentBauteil != null)
                        {
                            abschnittsFließweg.StatischesRegulierVentil.KvIstWert =
                                abschnittsFließweg.StatischesRegulierVentil.KvSollWert;
                        }

                        DesktopLogger.Instance.Log("dpTh-Ventil =  " + dpTH_Optimal);
                        DesktopLogger.Instance.Log("dpTh-KvSoll (dp=" + dpTH_Optimal + " / vol.= " +
                                                   volumenstromMitVolumenstromregler + ") = " +
                                                   abschnittsFließweg.StatischesRegulierVentil.KvSollWert);
                    }
                }
                else if (abschnittsFließweg.IstAbgleichÜberEinrohrVentil)
                {
                    // The single-pipe controller gets the difference against the path loss without
                    // the following section, stored both as its actual loss and as a Kv at its
                    // segment's flow.
                    var volumenstrom =
                        abschnittsFließweg.EinrohrVolumenstromReglerTeilstrecke.AuslegungsFall.GetHeizungsDaten()
                            .Volumenstrom.Value;

                    var druckverlust = hydraulischerAbschnitt.DruckverlustSoll -
                                       abschnittsFließweg.DruckVerlustOhneRegulierVentile;

                    abschnittsFließweg.EinrohrVolumenstromReglerSubbauteil.IstDruckVerlust = druckverlust;
                    abschnittsFließweg.EinrohrVolumenstromReglerSubbauteil.KvSollWert =
                        HydraulicCalculator.BerechneKvWert(druckverlust, volumenstrom);
                }
                else
                {
                    // An unregulated path has no device to set, so it is only logged.
                    DesktopLogger.Instance.Log("Abschnittsfließweg ungeregelt " + "dp=" +
                                               abschnittsFließweg
                                                   .DruckVerlustOhneRegulierVentileMitGesDruckVerlustNachfolgeAbschnitt +
                                               " ungünstigstes Ventil gefunden=" + ungünstigstesVentilGefunden);
                }
            }

            // Returns the path with the highest uncapped target.
            return abschnittsFließwegeSortiertNachDrukkverlustAbsteigend.FirstOrDefault();
        }

        /// <summary>
        /// Sums a segment's pipe friction and zeta-based losses, its individual resistances that
        /// exclude balancing valves and zeta values, and the loss of its return fittings, which the
        /// injected service works out using the given pipe-sequence finder.
        /// </summary>
        internal DruckVerlust GetTeilstreckenDruckVerlustOhneRegulierung(Teilstrecke teilstrecke,IRohrfolgeErmittler rohrfolgeErmittler)
        {

            var heizungsTeilstreckeDaten = teilstrecke.AuslegungsFall.GetHeizungsDaten();
 
            var druckVerlustAusRücklaufverschraubungen = _rücklaufverschraubungsAuslegungsService.BerechneDruckVerlustInRücklaufverschraubungen(teilstrecke, rohrfolgeErmittler);

            return heizungsTeilstreckeDaten.DruckVerlustAusRohrreibungUndEinzelwiderständenMitZetaWert
                   +heizungsTeilstreckeDaten.DruckverlustEinzelwiderständeOhneAbzgleichendeVentileUndZetaWerte
                   + druckVerlustAusRücklaufverschraubungen;
        }

        /// <summary>
        /// Pairs a flow path with the target computed for it, so the sorting and the Kv loop read
        /// one fixed value. Both properties are read-only.
        /// </summary>
        public class AbschnittsFließwegMitSollDruckverlust
        {
            public AbschnittsFließwegMitSollDruckverlust(AbschnittsFließweg abschnittsFließweg, DruckVerlust sollDruckverlust)
            {
                AbschnittsFließweg = abschnittsFließweg;
                SollDruckverlust = sollDruckverlust;
            }

            public AbschnittsFließweg AbschnittsFließweg { get; }

            public DruckVerlust SollDruckverlust { get; }
        }

    }
}
