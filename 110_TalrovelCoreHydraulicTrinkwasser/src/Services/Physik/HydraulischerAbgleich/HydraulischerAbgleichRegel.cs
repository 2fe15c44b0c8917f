/*
 * Balances the circulation circuits of a drinking-water system by choosing a pressure loss for
 * every regulating valve and turning that loss into a Kv value. Execute runs the steps in a fixed
 * order. It builds one flow path per circuit with shared per-valve records and gives each valve a
 * minimum and maximum loss. It then sums the path losses and sorts the paths from highest to
 * lowest total. Next it raises valve losses on every other path toward the total of the first
 * path, and finally writes the loss and Kv onto each valve. A valve lying on several circuits has
 * a single record, so a loss set while one path is handled also counts for the others, and a
 * circuit that cannot be balanced is reported as an error message instead of ending the run.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Talrovel.Common.Domaintypes.Calculations;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Common.Physics.Hydraulics;
using Talrovel.Common.UiServices.Messages;
using Talrovel.Core.Hydraulic.Contracts.RohrFolgen;
using Talrovel.Core.Hydraulic.Fluid.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Fluid.Contracts;
using Talrovel.Core.Hydraulic.Fluid.Exceptions;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Einbauteile.Ventile;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Ergebnisse;
using Talrovel.Core.Hydraulic.Trinkwasser.Contracts.Options.Immutable;
using Talrovel.Core.Hydraulic.Trinkwasser.Services.Physik.Contracts;
using Talrovel.Material.TechnicalData;
using Talrovel.Material.TechnicalData.TrinkwasserArmaturen;
using Talrovel.Messages.Services;
using Talrovel.Messages.Contracts;

namespace Talrovel.Core.Hydraulic.Trinkwasser.Zirkulation.Services.Physik.HydraulischerAbgleich
{
    /// <summary>
    /// Holds no per-run state besides its two dependencies; all intermediate data lives in the path
    /// and valve records built anew on each Execute call.
    /// </summary>
    public class HydraulischerAbgleichRegel : IHydraulischerAbgleichRegel
    {
        /// <summary>
        /// Upper bound of 250 hPa on a thermal valve's allowed differential pressure; it also
        /// serves as the maximum for a static valve whose selection returns no maximum loss.
        /// </summary>
        public static DruckVerlust DefaultMaximalerDruckverlustProVentilThermisch = DruckVerlust.FromHPa(250);

        /// <summary>
        /// Weighted-mean loss of 90 hPa assumed for a static valve when the selection returns none;
        /// it then caps that valve's maximum differential pressure.
        /// </summary>
        public static DruckVerlust DefaultMaximalerDruckverlustProVentilStatisch = DruckVerlust.FromHPa(30 * 3);

        /// <summary>
        /// Erste iterative Reguliergrenze.
        /// Beginnend mit dem Zweitgrößten Druckverlust wird das nächste nach unten liegende Ventil
        /// so eingestellt, dass der Ventilverlust von 60% bezogen auf die zu leistende Differenz sich ergibt.
        /// Ergibt sich damit ein höherer Ventilverlust, wird dieser genommen.
        /// Anmerkung: Maximaler Anteil ist der maximal eingestellte Schieberweg!
        /// </summary>
        public static double MaximalerDruckVerlustProVentilProzentualerAnteilVersuch1 = 0.6;

        /// <summary>
        /// Zweite iterative Reguliergrenze.
        /// Beginnend mit dem Zweitgrößten Druckverlust wird das nächste nach unten liegende Ventil
        /// so eingestellt, dass der Ventilverlust von 100% bezogen auf die zu leistende Differenz sich ergibt.
        /// Ergibt sich damit ein höherer Ventilverlust, wird kein Kv Wert an diesem Ventil eingestellt!!
        /// Anmerkung: Maximaler Anteil ist der maximal eingestellte Schieberweg!
        /// </summary>
        public const double MaximalerDruckVerlustProVentilProzentualerAnteilVersuch2 = 1.0;

        /// <summary>
        /// Receives one error for each circuit whose flow path cannot be balanced.
        /// </summary>
        private readonly IMessageCollection _messageCollection;
        /// <summary>
        /// Selects the concrete valve product for a segment and returns the weighted-mean and
        /// maximum losses that the valve limits are derived from.
        /// </summary>
        private readonly RegulierVentilAuswahlRegel _regulierVentilAuswahlRegel;
        public HydraulischerAbgleichRegel(RegulierVentilAuswahlRegel regulierVentilAuswahlRegel, IMessageCollection messageCollection)
        {
            _regulierVentilAuswahlRegel = regulierVentilAuswahlRegel;
            _messageCollection = messageCollection;
        }

        /// <summary>
        /// Runs the whole balancing for one operating case. Limits must exist before the path sums
        /// read the valves' starting losses, and the sums must exist before sorting and throttling.
        /// Results end up in the valves' Merkmale.
        /// </summary>
        public void Execute( IZirkulationsAnlage zirkulationsAnlage, IRohrfolgeErmittler rohrfolgeErmittler, BetriebsFall betriebsfall, TrinkwasserDimensionierungsOptionen imTrinkwasserDimensionierungsOptionen)
        {

            // One path per circuit; each valve's record object is shared by every path that
            // contains the valve.
            var fließwegeMitZusatzinfo = ErzeugeFließwegeMitZusatzInfos(zirkulationsAnlage.ZirkulationsKreise, betriebsfall);
            var regulierVentile = fließwegeMitZusatzinfo.Regulierventile;

            // Every valve starts at its minimum loss, so the first path sums already include it.
            SetzeRegulierVentilDefaults(regulierVentile, rohrfolgeErmittler, betriebsfall, imTrinkwasserDimensionierungsOptionen);
            
            SetzeDruckverlustInfoFürFließwege(fließwegeMitZusatzinfo, betriebsfall);

            // Sortierung der Fließwege nach dem Gesamtdruckverlust.
            var sortierteFließwege = SortiereFließwegeNachDruckVerlust(fließwegeMitZusatzinfo).ToList();

            // Iteration 1: Beginnend mit dem Zweitgrößten Druckverlust wird das nächste nach unten liegende Ventil
            // so eingestellt, dass der Ventilverlust von 60% bezogen auf die zu leistende Differenz sich ergibt.
            // Ergibt sich damit ein höherer Ventilverlust, wird dieser genommen.
            // Anmerkung: Maximaler Anteil ist der maximal eingestellte Schieberweg!
            ReguliereAlleNochNichtEinreguliertenVentile(sortierteFließwege);

            // Covers every valve record, including ones left unregulated, so each valve gets a
            // differential pressure and Kv from its final loss.
            SetzeKvWertAllerRegulierVentile(regulierVentile);
        }

        /// <summary>
        /// Clears only the Kv value of each regulating valve in the system's segments; Distinct
        /// keeps a valve listed in several segments from being handled twice, and KvSollWert and
        /// Differenzdruck are left as they are.
        /// </summary>
        public void SetzeAbgeglicheneVentileZurück(IZirkulationsAnlage zirkulationsAnlage)
        {
            foreach(
                var regulierventil in
                    zirkulationsAnlage.Teilstrecken.SelectMany(t => t.Bauteile.OfType<RegulierVentil>()).Distinct())
            {
                regulierventil.Merkmale.KvWert = null;
            }
        }

        /// <summary>
        /// Walks each circuit's segments in order and collects its regulating valves into that
        /// circuit's path. The dictionary gives each valve exactly one record: flow, temperature
        /// and segment come from the first segment and circuit in which it is met, and later
        /// sightings add the same object to their path.
        /// </summary>
        internal FließwegeMitZusatzInfo ErzeugeFließwegeMitZusatzInfos(
            IEnumerable<IZirkulationsKreis> zirkulationsKreise,
            BetriebsFall betriebsFall)
        {
            var result = new FließwegeMitZusatzInfo();
            var dictRegulierVentile = new Dictionary
                <RegulierVentil, RegulierventilMitZusatzInfo>();

            foreach (var zirkulationsKreis in zirkulationsKreise)
            {
                var teilstrecken = zirkulationsKreis.Teilstrecken;
                var fließwegMitZusatzinfo = new FließwegMitZusatzInfo(teilstrecken) { ZirkulationsKreis = zirkulationsKreis };
                result.Add(fließwegMitZusatzinfo);
                foreach (var teilstrecke in teilstrecken)
                {
                    foreach (var regulierVentil in teilstrecke.Bauteile.OfType<RegulierVentil>())
                    {
                        RegulierventilMitZusatzInfo regulierventilMitZusatzInfo;
                        // A first sighting marks the valve as first level for its circuit; any
                        // later sighting clears the flag, so IsErsteEbene stays true only for a
                        // valve met exactly once.
                        if (!dictRegulierVentile.TryGetValue(regulierVentil, out regulierventilMitZusatzInfo))
                        {
                            // A valve counts as thermal exactly when it derives from
                            // AutomatischesRegulierVentilBase, which decides which limit
                            // calculation it gets.
                            regulierventilMitZusatzInfo = new RegulierventilMitZusatzInfo(regulierVentil)
                                                              {
                                                                  IsThermisch = regulierVentil is  AutomatischesRegulierVentilBase,
                                                                  VolumenstromÜberVentil = teilstrecke.GetTeilstreckenDatenDesBetriebsFalls(betriebsFall).GetTrinkwasserDaten().Volumenstrom.Value,
                                                                  WasserTemperatur = teilstrecke.AuslegungsTemperatur.Value,
                                                                  Teilstrecke = teilstrecke
                                                              };

                            regulierventilMitZusatzInfo.IsErsteEbene = true;
                            regulierventilMitZusatzInfo.ErsteEbeneZirkulationsKreis = zirkulationsKreis;
                            dictRegulierVentile.Add(regulierVentil, regulierventilMitZusatzInfo);
                        }
                        else if (regulierventilMitZusatzInfo.IsErsteEbene)
                        {
                            regulierventilMitZusatzInfo.IsErsteEbene = false;
                        }
                        // A valve met in several segments of one circuit is added once per
                        // sighting.
                        fließwegMitZusatzinfo.RegulierVentile.Add(regulierventilMitZusatzInfo);
                    }
                }
                // Reassigned after every circuit; after the last one it holds every record.
                result.Regulierventile = dictRegulierVentile.Values.ToList();
                // Reversing puts the list opposite to segment order; TrySollDruckverlustAusgleich
                // reverses it again, while the fallback lookup in
                // ReguliereAlleNochNichtEinreguliertenVentile takes the first unregulated entry of
                // this list, i.e. the one met last along the segments.
                fließwegMitZusatzinfo.RegulierVentile.Reverse();
            }
            return result;
        }

        /// <summary>
        /// Gives each record its MaximalerDifferenzDruck and MindestDruckverlustÜberVentil and then
        /// starts it at the minimum; the throttling steps raise valves from this starting value.
        /// </summary>
        internal void SetzeRegulierVentilDefaults(IEnumerable<RegulierventilMitZusatzInfo> regulierVentile,
            IRohrfolgeErmittler rohrfolgeErmittler,
            BetriebsFall betriebsFall,
            TrinkwasserDimensionierungsOptionen imTrinkwasserDimensionierungsOptionen)
        {
            foreach (var item in regulierVentile)
            {
                if (item.IsThermisch)
                {
                    SetMinUndMaxDruckVerlusteBeiThermischenVentil(rohrfolgeErmittler, item, betriebsFall, imTrinkwasserDimensionierungsOptionen); 
                }
                else
                {
                    SetMinUndMaxDruckVerlusteBeiStatischemVentil(rohrfolgeErmittler, item, betriebsFall); 
                }

                item.DruckverlustÜberVentil = item.MindestDruckverlustÜberVentil;
            }
        }

        /// <summary>
        /// Derives a thermal valve's limits. The maximum is the weighted-mean loss from the valve
        /// selection, capped by the smallest of 250 hPa, the loss the flow causes at the
        /// characteristic's smallest Kv, and the product's noise limit; without a weighted mean it
        /// is 250 hPa. The minimum comes from the dimensioning options of the operating case.
        /// </summary>
        private void SetMinUndMaxDruckVerlusteBeiThermischenVentil(IRohrfolgeErmittler rohrfolgeErmittler, RegulierventilMitZusatzInfo regulierventilMitZusatzInfo,
            BetriebsFall betriebsFall,
            TrinkwasserDimensionierungsOptionen imTrinkwasserDimensionierungsOptionen)
        {
            DruckVerlust? druckverlustAlsGewichteterMittelwert;
            var regulierventilAktuell = _regulierVentilAuswahlRegel.BerechneAutomatischesRegulierVentilVorab(rohrfolgeErmittler,
                regulierventilMitZusatzInfo.RegulierVentil as AutomatischesRegulierVentilBase,
                regulierventilMitZusatzInfo.Teilstrecke,
                regulierventilMitZusatzInfo.WasserTemperatur,
                out druckverlustAlsGewichteterMittelwert,
                betriebsFall);

            double? minKv = null;
            // The smallest Kv is read, as the lowest Y value of the characteristic, only for a
            // valve that is an IDrosselArmaturAutomatisch; otherwise no characteristic limit
            // applies.
            if (regulierventilAktuell is IDrosselArmaturAutomatisch)
            {
                minKv =
                    regulierventilAktuell.Kennlinie.WertePaare.Select(w => w.Y).Min();
            }
            //DruckDifferenzPSpitz [mbar] = (Vor1 [m3/h]/Kvmin)ý*1000
            var maximalerDruckverlustWegenKennlinie = minKv == null
                                                          ? (double?)null
                                                          : Math.Pow(
                                                              regulierventilMitZusatzInfo.VolumenstromÜberVentil.InM3ProH /
                                                              minKv.Value, 2) * 1000;
            // Example: 0.1 m³/h over a smallest Kv of 0.05 gives (0.1 / 0.05)² × 1000 = 4000 hPa;
            // a noise limit of 200 hPa then wins, and the 250 hPa default is applied below.
            var maximalerDruckverlustWegenGeräuschbildung = maximalerDruckverlustWegenKennlinie;
            var armatur = regulierventilAktuell as IArmatur;
            if (armatur.MaximalerDifferenzDruckGeräuschgrenze.HasValue)
                maximalerDruckverlustWegenGeräuschbildung =
                    maximalerDruckverlustWegenKennlinie == null
                        ? armatur.MaximalerDifferenzDruckGeräuschgrenze.Value.InHPa
                        : Math.Min(maximalerDruckverlustWegenKennlinie.Value,
                                   armatur.MaximalerDifferenzDruckGeräuschgrenze.Value.InHPa);

            // Stays null only when neither a characteristic nor a noise limit exists, in which
            // case the weighted mean is used uncapped.
            double? maximalerDruckverlust = maximalerDruckverlustWegenGeräuschbildung == null
                                                    ? (double?)null
                                                    : Math.Min(DefaultMaximalerDruckverlustProVentilThermisch.InHPa,
                                                               maximalerDruckverlustWegenGeräuschbildung.Value);

            // Example: a weighted mean of 300 hPa with a cap of 200 hPa gives a maximum of 200
            // hPa; a mean of 150 hPa is kept as it is.
            if (druckverlustAlsGewichteterMittelwert.HasValue)
            {
                regulierventilMitZusatzInfo.MaximalerDifferenzDruck = druckverlustAlsGewichteterMittelwert.Value;
                if (maximalerDruckverlust != null && druckverlustAlsGewichteterMittelwert.Value.InHPa > maximalerDruckverlust)
                {
                    regulierventilMitZusatzInfo.MaximalerDifferenzDruck = DruckVerlust.FromHPa(maximalerDruckverlust.Value);
                }
            }
            else
            {
                regulierventilMitZusatzInfo.MaximalerDifferenzDruck =
                    DruckVerlust.FromHPa(DefaultMaximalerDruckverlustProVentilThermisch.InHPa);
            }

            // The cold-water circulation uses the cold-water circulation options. Every other case
            // uses the hot-water ones.
            var zirkulationsoptionenAbhängingVonBetriebsfall = betriebsFall == BetriebsFall.PwcZirkulation ? imTrinkwasserDimensionierungsOptionen.PwcImZirkulationsDimensionierungsOptionen : imTrinkwasserDimensionierungsOptionen.PwhImZirkulationsDimensionierungsOptionen;

            regulierventilMitZusatzInfo.MindestDruckverlustÜberVentil = zirkulationsoptionenAbhängingVonBetriebsfall.MinimalerDruckverlustThermischesRegulierventil;
            // Keeps the minimum below the maximum: an option minimum of 50 hPa against a maximum
            // of 40 hPa becomes 20 hPa.
            if (regulierventilMitZusatzInfo.MaximalerDifferenzDruck < regulierventilMitZusatzInfo.MindestDruckverlustÜberVentil)
            {
                // zur Reserve wird mindestens der halbe Wert eingestellt
                regulierventilMitZusatzInfo.MindestDruckverlustÜberVentil = regulierventilMitZusatzInfo.MaximalerDifferenzDruck / 2;
            }
        }

        /// <summary>
        /// Derives a static valve's limits from the selected static product. The maximum is the
        /// product's maximum loss capped at the weighted mean (90 hPa when none is given), or 250
        /// hPa without a product maximum. The minimum is the loss the valve's flow causes at the
        /// product's smallest Kv, and the selected nominal size is stored on the record.
        /// </summary>
        private void SetMinUndMaxDruckVerlusteBeiStatischemVentil(IRohrfolgeErmittler rohrfolgeErmittler, RegulierventilMitZusatzInfo regulierventilMitZusatzInfo,
            BetriebsFall betriebsFall)
        {
            var regulierVentil = regulierventilMitZusatzInfo.RegulierVentil;
            DruckVerlust? druckverlustAlsGewichteterMittelwert;
            DruckVerlust? maximalerDruckverlust;
            KvWert? minKv;
            var regulierventilAktuell = _regulierVentilAuswahlRegel.BerechneStatischesRegulierVentil(rohrfolgeErmittler, regulierVentil,
                regulierventilMitZusatzInfo.Teilstrecke,
                null,
                true,
                out minKv,
                out druckverlustAlsGewichteterMittelwert,
                out maximalerDruckverlust,
                betriebsFall);
            // Es muss immer ein statisches Regulierventil gefunden werden
            if (regulierventilAktuell == null)
                throw new Exception("In den Produktdaten sind keine statischen Regulierventile vorhanden");
            regulierventilMitZusatzInfo.VentilNennweite = regulierventilAktuell.Nennweite;

            if (!druckverlustAlsGewichteterMittelwert.HasValue)
                druckverlustAlsGewichteterMittelwert = DefaultMaximalerDruckverlustProVentilStatisch;

            if (maximalerDruckverlust.HasValue)
            {
                // Example: a product maximum of 120 hPa against the 90 hPa fallback mean gives 90
                // hPa.
                regulierventilMitZusatzInfo.MaximalerDifferenzDruck = maximalerDruckverlust.Value;
                if (regulierventilMitZusatzInfo.MaximalerDifferenzDruck > druckverlustAlsGewichteterMittelwert)
                {
                    // Max. Druckverlust über Ventil darf nicht größer als gewichtete Durchschnitt sein.
                    regulierventilMitZusatzInfo.MaximalerDifferenzDruck = druckverlustAlsGewichteterMittelwert.Value;
                }
            }
            else
            {
                regulierventilMitZusatzInfo.MaximalerDifferenzDruck =
                    DruckVerlust.FromHPa(DefaultMaximalerDruckverlustProVentilThermisch.InHPa);
            }
            // Uses the flow stored on the record, that is, the flow of the first segment in which
            // the valve was found.
            regulierventilMitZusatzInfo.MindestDruckverlustÜberVentil =
                HydraulicCalculator.BerechneDruckverlust(minKv.Value, regulierventilMitZusatzInfo.VolumenstromÜberVentil);
        }

        /// <summary>
        /// Must run after SetzeRegulierVentilDefaults, since each path's valve part is summed from
        /// the valves' current losses.
        /// </summary>
        internal void SetzeDruckverlustInfoFürFließwege(
            FließwegeMitZusatzInfo fließwegeMitZusatztInfo, BetriebsFall betriebsFall)
        {
            foreach (var fließweg in fließwegeMitZusatztInfo)
            {
                SetzeDruckverlustInfoFürFließweg(fließweg, betriebsFall);
            }
        }

        /// <summary>
        /// Splits a path's loss into a fixed part (pipe friction, single resistances and apparatus
        /// losses, summed over its segments) and the valve part that changes during throttling;
        /// UpdateFließwegRegulierVentile later recomputes only the valve part and the total.
        /// </summary>
        private void SetzeDruckverlustInfoFürFließweg(FließwegMitZusatzInfo fließweg, BetriebsFall betriebsFall)
        {
            var druckverlustRohre = fließweg.Sum(t => t.GetTeilstreckenDatenDesBetriebsFalls(betriebsFall).GetTrinkwasserDaten().DruckVerlustAusRohrreibungUndEinzelwiderständen);
            // Apparatus losses are evaluated at each segment's own flow.
            var druckverlustApparate = fließweg.Sum(t => t.GetTeilstreckenDatenDesBetriebsFalls(betriebsFall).GetTrinkwasserDaten().GetApparateDruckverlust(t.GetTeilstreckenDatenDesBetriebsFalls(betriebsFall).GetTrinkwasserDaten().Volumenstrom.Value));
            fließweg.DruckVerlustOhneRegelVentile = druckverlustRohre + druckverlustApparate;

            var druckverlustRegulierventile =
                fließweg.RegulierVentile.Sum(r => r.DruckverlustÜberVentil);

            fließweg.DruckVerlustRegulierVentile = druckverlustRegulierventile;

            fließweg.GesamtDruckVerlust = fließweg.DruckVerlustOhneRegelVentile + druckverlustRegulierventile;
        }

        /// <summary>
        /// Recomputes the valve part and total after valve losses changed, reusing the fixed part
        /// already stored on the path.
        /// </summary>
        private void UpdateFließwegRegulierVentile(FließwegMitZusatzInfo fließweg)
        {
            var druckverlustRegulierventile =
                fließweg.RegulierVentile.Sum(r => r.DruckverlustÜberVentil);

            fließweg.DruckVerlustRegulierVentile = druckverlustRegulierventile;

            fließweg.GesamtDruckVerlust = fließweg.DruckVerlustOhneRegelVentile + druckverlustRegulierventile;
        }

        /// <summary>
        /// Highest total first, so the first entry becomes the reference path; OrderByDescending is
        /// stable, so equal totals keep circuit order.
        /// </summary>
        private IEnumerable<FließwegMitZusatzInfo> SortiereFließwegeNachDruckVerlust(
            IEnumerable<FließwegMitZusatzInfo> fließwege)
        {
            return fließwege.OrderByDescending(z => z.GesamtDruckVerlust);
        }

        /// <summary>
        /// Throttles every path toward the total of the path with the highest loss. That path's
        /// valves are marked regulated and keep their minimum losses, which also freezes them on
        /// every other path sharing them. The other paths follow from highest to lowest total.
        /// First throws if there are no paths.
        /// </summary>
        private void ReguliereAlleNochNichtEinreguliertenVentile(IEnumerable<FließwegMitZusatzInfo> sortierteFließwege)
        {
            var groessterFließweg = sortierteFließwege.First();
            // Setze den Sollwert auf den Gesamtdruckverlust des größten Clusters
            var sollDruckverlust = groessterFließweg.GesamtDruckVerlust;
            foreach (var fließweg in sortierteFließwege)
            {
                if (Equals(fließweg, groessterFließweg))
                {
                    foreach (var regulierVentilMitZusatzInfo in fließweg.RegulierVentile)
                    {
                        regulierVentilMitZusatzInfo.IsReguliert = true;
                    }
                    continue;
                }

                DruckVerlust? restDruckVerlust;
                // On failure the changed valves have already been reset to unregulated, and
                // restDruckVerlust holds a remainder of at least 1 hPa.
                var result = TryDrosseleFließweg(fließweg, sollDruckverlust, out restDruckVerlust);
                if (!result)
                {
                    // Without an unregulated valve, the path cannot take the remainder. An error
                    // is reported for its circuit, and the remaining paths are still balanced.
                    var lastRegulierVentil = fließweg.RegulierVentile.FirstOrDefault(r => !r.IsReguliert);
                    if (lastRegulierVentil == null)
                    {
                        _messageCollection.Add(new InvalidZirkulationsKreisException(fließweg.ZirkulationsKreis,
                            DitaTextFactory.DerZirkulationskreisKonnteNichtAbgeglichenWerden()), MessageLevel.Error);
                        continue;
                    }
                    // Only a target Kv is stored here; the valve's loss, and thus the Kv written
                    // later, stays unchanged. Example: 50 hPa on the valve plus a remainder of 30
                    // hPa gives the Kv for 80 hPa at the valve's flow.
                    if (restDruckVerlust.HasValue)
                    {
                        // Setze Rest Druckverlust auf restliches Ventil
                        lastRegulierVentil.RegulierVentil.Merkmale.KvSollWert =
                            HydraulicCalculator.BerechneKvWert(lastRegulierVentil.DruckverlustÜberVentil + restDruckVerlust.Value,
                                                               lastRegulierVentil.VolumenstromÜberVentil);
                    }
                }
            }
        }

        /// <summary>
        /// Differenzdruck gets the loss chosen for the valve and KvWert gets the Kv that produces
        /// that loss at the stored flow; since the records are distinct, a valve on several
        /// circuits is written once.
        /// </summary>
        private void SetzeKvWertAllerRegulierVentile(IEnumerable<RegulierventilMitZusatzInfo> regulierVentile)
        {
            foreach (var regulierVentil in regulierVentile)
            {
                // Berechne Kv Wert für jedes Ventil für den berechneten Druckverlust
                var calculatedDruckverlust = regulierVentil.DruckverlustÜberVentil;
                regulierVentil.RegulierVentil.Merkmale.Differenzdruck = calculatedDruckverlust;
                regulierVentil.RegulierVentil.Merkmale.KvWert =
                    HydraulicCalculator.BerechneKvWert(calculatedDruckverlust, regulierVentil.VolumenstromÜberVentil);
            }
        }

        /// <summary>
        /// Tries to bring one path to the target loss in two passes: first each unregulated valve
        /// may take at most 60% of its maximum, then up to 100%. Losses raised in the first pass
        /// are not lowered again; only the regulated flags are reset, so the second pass starts
        /// from them. Returns false with the remainder when neither pass succeeds.
        /// </summary>
        internal bool TryDrosseleFließweg(FließwegMitZusatzInfo fließweg, DruckVerlust sollDruckverlust,
                                          out DruckVerlust? restDruckVerlust)
        {
            // Refreshed first because shared valves may have been raised while earlier paths were
            // throttled.
            UpdateFließwegRegulierVentile(fließweg);

            var veränderteVentile = new List<RegulierventilMitZusatzInfo>();
            var result = TrySollDruckverlustAusgleich(fließweg, sollDruckverlust, veränderteVentile,
                                                      MaximalerDruckVerlustProVentilProzentualerAnteilVersuch1,
                                                      out restDruckVerlust);

            // Clearing the flags lets the second pass revisit the same valves; the list keeps its
            // entries, so after the second pass it may hold a valve twice.
            if (!result)
            {
                // setze alle veränderteVentile auf nicht reguliert
                foreach (var ventil in veränderteVentile)
                {
                    ventil.IsReguliert = false;
                }

                result = TrySollDruckverlustAusgleich(fließweg, sollDruckverlust, veränderteVentile,
                                                      MaximalerDruckVerlustProVentilProzentualerAnteilVersuch2,
                                                      out restDruckVerlust);
            }

            // The flags are cleared again so the caller can find an unregulated valve to take the
            // remainder.
            if (!result)
            {
                // setze alle veränderteVentile auf nicht reguliert
                foreach (var ventil in veränderteVentile)
                {
                    ventil.IsReguliert = false;
                }
                return false;
            }

            return true;
        }

        /// <summary>
        /// One throttling pass. Each unregulated valve, in segment order, is set to the loss it
        /// would need for the path to reach the target on its own, limited to the given share of
        /// its maximum and never lowered; the sums are refreshed after each change so the next
        /// valve sees the updated need. A remainder below 1 hPa counts as balanced; otherwise a
        /// single thermal valve on the path takes the remainder.
        /// </summary>
        private bool TrySollDruckverlustAusgleich(FließwegMitZusatzInfo fließweg, DruckVerlust sollDruckverlust,
                                                  List<RegulierventilMitZusatzInfo> veränderteVentile,
                                                  double maximalerDruckVerlustProVentilProzentualerAnteil,
                                                  out DruckVerlust? restDruckVerlust)
        {
            // Berechne für alle noch nicht reguliertenVentile einen Druckverlust
            foreach (var ventil in fließweg.RegulierVentile.AsEnumerable().Reverse().ToArray())
            {
                if (ventil.IsReguliert)
                {
                    continue;
                }

                // Example: target 500 hPa, fixed part 300 hPa, valve part 60 hPa of which 20 hPa
                // is on this valve, so the need is 500 − (40 + 300) = 160 hPa; with a maximum of
                // 250 hPa at 60% the cap is 150 hPa, so the valve goes from 20 to 150 hPa and the
                // path total to 490 hPa.
                var benötigerDruckverlust = sollDruckverlust -
                                            (fließweg.DruckVerlustRegulierVentile - ventil.DruckverlustÜberVentil +
                                             fließweg.DruckVerlustOhneRegelVentile);
                var maximalerDruckverlust = ventil.MaximalerDifferenzDruck*maximalerDruckVerlustProVentilProzentualerAnteil;

                var differenz = DomainMath.Min(benötigerDruckverlust, maximalerDruckverlust);
                // The valve counts as regulated even when its loss stays unchanged, so it is not
                // touched again unless the pass fails and the flags are reset.
                ventil.IsReguliert = true;
                veränderteVentile.Add(ventil);

                if (differenz > ventil.DruckverlustÜberVentil)
                {
                    ventil.DruckverlustÜberVentil = differenz;
                    UpdateFließwegRegulierVentile(fließweg);
                }
            }

            // prüfen ob Druckverlust ausgglichen wurde. Falls nicht einstelles RestdruckVerlust
            restDruckVerlust = sollDruckverlust - fließweg.GesamtDruckVerlust;

            // Also covers negative remainders: a path already above the target counts as balanced,
            // since throttling can only add loss.
            if (restDruckVerlust < DruckVerlust.FromHPa(1.0))
            {
                restDruckVerlust = null;
            }

            if (!restDruckVerlust.HasValue)
            {
                return true;
            }

            // Wenn ein thermischen Ventil vorhanden ist, setze auf letztes thermisches VentilDruckverlust
            var ventilAufZuDrosselndenDruck = SetzeThermischesVentilAufZuDrosselndenDruck(fließweg,
                                                                                                    sollDruckverlust);
            // Continuing the example: a remainder of 10 hPa with one thermal valve at 30 hPa sets
            // it to 500 − (190 − 30 + 300) = 40 hPa, and the path reaches 500 hPa.
            if (ventilAufZuDrosselndenDruck != null)
            {
                if (!veränderteVentile.Contains(ventilAufZuDrosselndenDruck))
                {
                    veränderteVentile.Add(ventilAufZuDrosselndenDruck);
                }
                UpdateFließwegRegulierVentile(fließweg);
            }

            // Recomputed because the thermal valve may have taken the remainder.
            restDruckVerlust = sollDruckverlust - fließweg.GesamtDruckVerlust;

            if (restDruckVerlust < DruckVerlust.FromHPa(1.0))
            {
                restDruckVerlust = null;
            }
            return !restDruckVerlust.HasValue;
        }

        /// <summary>
        /// Applies only when exactly one valve on the path is thermal. That valve, whether
        /// regulated or not, gets the loss that makes the path total equal the target. It is
        /// returned only if its loss actually changed; otherwise the result is null.
        /// </summary>
        private RegulierventilMitZusatzInfo SetzeThermischesVentilAufZuDrosselndenDruck(FließwegMitZusatzInfo fließweg,
                                                                                        DruckVerlust sollDruckverlust)
        {
            var thermischeVentile = fließweg.RegulierVentile.Where(r => r.IsThermisch).ToArray();
            if (thermischeVentile.Length == 1)
            {
                var thermischesVentil = thermischeVentile.First();

                // Welchen DruckVerlust müssen wir noch drosseln???
                var restdruckVerlust = sollDruckverlust - (fließweg.DruckVerlustRegulierVentile - thermischesVentil.DruckverlustÜberVentil + fließweg.DruckVerlustOhneRegelVentile);
                // Nur wenn sich etwas geändert hat...
                if (thermischesVentil.DruckverlustÜberVentil != restdruckVerlust)
                {
                    thermischesVentil.DruckverlustÜberVentil = restdruckVerlust;
                    return thermischesVentil;
                }
            }
            return null;
        }
    }
}
