/*
 * Selects a regulating valve product for each static and automatic regulating valve on the given
 * pipe sections, and works out its throttle Kv value and, for static valves, its setting. Each
 * public method first calls BestimmeVerfügbareArmaturen to load the candidate fittings and the
 * adapters the section's pipe sequence offers. It then ranks the candidates by a
 * RegulierventilKosten record. To score a candidate, the valve briefly receives that product and
 * its connection adapters, the adapters' series Kv is taken out of the required Kv, and
 * ClearArtikel is called in a finally block. The Lege* methods assign the winning product,
 * adapters, Kv and reason text, or add an InvalidBauteilException error, while the Berechne*
 * methods only return the winner plus derived Kv and pressure values.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Talrovel.Common.Domaintypes;
using Talrovel.Common.DomainTypes.Globalization;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Common.Exceptions;
using Talrovel.Common.Physics.Hydraulics;
using Talrovel.Common.Services.Contracts;
using Talrovel.Common.UiServices.Messages;
using Talrovel.Common.UiServices.Progress;
using Talrovel.Core.Hydraulic.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Contracts.RohrFolgen;
using Talrovel.Core.Hydraulic.Extensions;
using Talrovel.Core.Hydraulic.Fluid.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Services.Auslegung;
using Talrovel.Core.Hydraulic.Shared;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Einbauteile.Ventile;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Ergebnisse;
using Talrovel.Core.Hydraulic.Trinkwasser.Zirkulation.Properties;
using Talrovel.Core.PipeNetwork.Model.Bauteile;
using Talrovel.Core.PipeNetwork.Model.Bauteile.Exceptions;
using Talrovel.Core.Produktfolgen.Contracts;
using Talrovel.Core.Products;
using Talrovel.Material.TechnicalData;
using Talrovel.Material.TechnicalData.RohreFormstücke;
using Talrovel.Material.TechnicalData.TrinkwasserArmaturen;
using Talrovel.Messages.Contracts;
using Talrovel.Messages.Services;

namespace Talrovel.Core.Hydraulic.Trinkwasser.Zirkulation.Services
{
    /// <summary>
    /// Holds no state of its own between calls: every method works on the valve and section passed
    /// in, and the only shared objects are the injected services.
    /// </summary>
    public class RegulierVentilAuswahlRegel
    {
        /// <summary>
        /// Used both for the trial adapter placements while candidates are scored and for the final
        /// placement once a product is chosen.
        /// </summary>
        private readonly IBauteilAdapterErmittlungsRegel          _bauteilAdapterErmittlungsRegel;
        private readonly IMessageCollection                      _messageCollection;
        private readonly ProgressManager                         _progressManager;
        /// <summary>
        /// Supplies the ProduktfolgeProvider and the TechnischeDatenRepository that
        /// BestimmeVerfügbareArmaturen uses to resolve a valve's candidate products.
        /// </summary>
        private readonly IProductData                            _productData;

        /// <summary>
        /// Only stores the four services; no argument is checked here, so a null service fails
        /// later at its first use.
        /// </summary>
        public RegulierVentilAuswahlRegel(
            IMessageCollection messageCollection,
            ProgressManager progressManager,
            IProductData productData,
            IBauteilAdapterErmittlungsRegel bauteilAdapterErmittlungsRegel)
        {
            _messageCollection = messageCollection;
            _progressManager = progressManager;
            _productData = productData;
            _bauteilAdapterErmittlungsRegel = bauteilAdapterErmittlungsRegel;
        }

        /// <summary>
        /// Entry point for a whole calculation run. For each section, it designs the static valves
        /// first and then the automatic ones, reporting progress once per section. Both kinds take
        /// the valve's current Merkmale.KvWert as the target Kv, so that value must already be set.
        /// Automatic valves also receive the section's outlet temperature for the operating case.
        /// </summary>
        public virtual void LegeRegulierVentileAus(
            IRohrfolgeErmittler rohrfolgeErmittler,
            IEnumerable<Teilstrecke> ausgelegteTeilstrecken,
            BetriebsFall betriebsFall)
        {
            // Materialises the sequence once so that its Length can size the progress event and
            // the loop does not enumerate the source a second time.
            var enumeratedTeilstrecken = ausgelegteTeilstrecken as Teilstrecke[]
                                         ?? ausgelegteTeilstrecken.ToArray();

            // The progress maximum is the section count; with 12 sections, ProgressValue runs from
            // 1 to 12 as each section finishes.
            var pe = new ProgressEvent(Resources.RegulierVentilAuswahlRegel_Ventilauswahl_und_Einstellwertberechnung, enumeratedTeilstrecken.Length);
            _progressManager.PublishProgress(pe);

            foreach (var teilstrecke in enumeratedTeilstrecken)
            {
                // The static path later overwrites Merkmale.KvWert with the computed throttle Kv,
                // so a second run over the same sections would use that value as its target
                // instead of the first one.
                foreach (var regulierVentil in teilstrecke.Einbauteile.OfType<StatischesRegulierVentil>())
                {
                    LegeStatischesRegulierVentilAus(rohrfolgeErmittler,
                                                    regulierVentil,
                                                    teilstrecke,
                                                    regulierVentil.Merkmale.KvWert.Value,
                                                    betriebsFall);
                }

                // The temperature passed on is AusgangsTemperatur for the operating case;
                // automatic candidates outside their design temperature range are ranked lower,
                // not rejected.
                foreach (var regulierVentil in teilstrecke.Einbauteile.OfType<AutomatischesRegulierVentilBase>())
                {
                    LegeAutomatischesRegulierVentilAus(rohrfolgeErmittler,
                                                       regulierVentil,
                                                       teilstrecke,
                                                       teilstrecke.GetTeilstreckenDatenDesBetriebsFalls(betriebsFall).GetTrinkwasserDaten().AusgangsTemperatur.Value,
                                                       regulierVentil.Merkmale.KvWert.Value,
                                                       betriebsFall);
                }

                // Advanced only after both valve kinds of the section are done, so the progress
                // value counts finished sections.
                pe.ProgressValue++;
                _progressManager.PublishProgress(pe);

                // Cancellation is only checked between sections; valves already designed keep
                // their products when the exception ends the run.
                if (pe.IsCanceled)
                {
                    throw new InvalidUserOperationException();
                }
            }
        }

        /// <summary>
        /// Public single-valve variant of the static design. It resolves candidates and adapters
        /// for this valve, then delegates to the private overload that assigns the result.
        /// </summary>
        public virtual void LegeStatischesRegulierVentilAus(
            IRohrfolgeErmittler rohrfolgeErmittler,
            StatischesRegulierVentil regulierVentil,
            Teilstrecke teilstrecke,
            KvWert kvWert,
            BetriebsFall betriebsFall)
        {
            bool istNennweiteVariabel;
            IDrosselArmaturManuell[]? armaturen;
            DatanormLink[] availableAdapters;

            BestimmeVerfügbareArmaturen(rohrfolgeErmittler,
                                        regulierVentil,
                                        teilstrecke,
                                        out istNennweiteVariabel,
                                        out armaturen,
                                        out availableAdapters);

            LegeStatischesRegulierVentilAus(rohrfolgeErmittler,
                                            regulierVentil,
                                            teilstrecke,
                                            kvWert,
                                            istNennweiteVariabel,
                                            armaturen,
                                            availableAdapters,
                                            betriebsFall);
        }

        /// <summary>
        /// Public single-valve variant of the automatic design. The temperature is supplied by the
        /// caller here rather than read from the section.
        /// </summary>
        public virtual void LegeAutomatischesRegulierVentilAus(
            IRohrfolgeErmittler rohrfolgeErmittler,
            AutomatischesRegulierVentilBase regulierVentil,
            Teilstrecke teilstrecke,
            Temperatur temperatur,
            KvWert kvWert,
            BetriebsFall betriebsFall)
        {
            bool istNennweiteVariabel;
            IDrosselArmatur[]? armaturen;
            DatanormLink[] availableAdapters;

            BestimmeVerfügbareArmaturen(rohrfolgeErmittler,
                                        regulierVentil,
                                        teilstrecke,
                                        out istNennweiteVariabel,
                                        out armaturen,
                                        out availableAdapters);

            LegeAutomatischesRegulierVentilAus(rohrfolgeErmittler,
                                               regulierVentil,
                                               teilstrecke,
                                               temperatur,
                                               kvWert,
                                               armaturen,
                                               availableAdapters,
                                               istNennweiteVariabel,
                                               betriebsFall);
        }

        /// <summary>
        /// Preview for an automatic valve that ignores any Kv target. Every candidate is scored
        /// with KvWert.Zero and no adapter trial, so the ranking depends only on the temperature
        /// range and nominal-size distance. For the winner, maximalEinstellbarerDifferenzDruck is
        /// the pressure loss at the section's flow rate with the fitting at its minimum Kv in
        /// series with its adapters. Null is returned, and the pressure stays null, when no
        /// candidate exists or the valve is not an AutomatischesRegulierVentil. Nothing is assigned
        /// to the valve, and the pressure calculation ends with ClearArtikel called on it.
        /// </summary>
        public virtual IDrosselArmatur? BerechneAutomatischesRegulierVentilVorab(
            IRohrfolgeErmittler rohrfolgeErmittler,
            AutomatischesRegulierVentilBase regulierVentil,
            Teilstrecke teilstrecke,
            Temperatur temperatur,
            out DruckVerlust? maximalEinstellbarerDifferenzDruck,
            BetriebsFall betriebsFall)
        {
            bool istNennweiteVariabel;
            IDrosselArmatur[]? armaturen;
            DatanormLink[] availableAdapters;

            BestimmeVerfügbareArmaturen(rohrfolgeErmittler,
                                        regulierVentil,
                                        teilstrecke,
                                        out istNennweiteVariabel,
                                        out armaturen,
                                        out availableAdapters);

            return BerechneAutomatischesRegulierVentil(rohrfolgeErmittler,
                                                       regulierVentil,
                                                       teilstrecke,
                                                       KvWert.Zero,
                                                       armaturen,
                                                       availableAdapters,
                                                       temperatur,
                                                       ignoriereKvWert: true,
                                                       out maximalEinstellbarerDifferenzDruck,
                                                       betriebsFall)?.Armatur;
        }

        /// <summary>
        /// Calculation-only variant for static valves. With ignoriereEinstellung false, kvWert must
        /// have a value: each candidate needs a reachable throttle Kv and a valid setting for it,
        /// and gesamtKvWert and maximalEinstellbarerDifferenzDruck stay null. With
        /// ignoriereEinstellung true, kvWert may be null and every candidate qualifies.
        /// gesamtKvWert is then the fully open fitting in series with its adapters, and the
        /// pressure is the loss at minimum opening. The noise-limit pressure comes from the
        /// returned product in either mode.
        /// </summary>
        public virtual IDrosselArmaturManuell? BerechneStatischesRegulierVentil(
            IRohrfolgeErmittler rohrfolgeErmittler,
            RegulierVentil regulierVentil,
            Teilstrecke teilstrecke,
            KvWert? kvWert,
            bool ignoriereEinstellung,
            out KvWert? gesamtKvWert,
            out DruckVerlust? maximalerDifferenzDruckGeräuschgrenze,
            out DruckVerlust? maximalEinstellbarerDifferenzDruck,
            BetriebsFall betriebsFall)
        {
            bool istNennweiteVariabel;
            IDrosselArmaturManuell[]? armaturen;
            DatanormLink[] availableAdapters;

            BestimmeVerfügbareArmaturen(rohrfolgeErmittler,
                                        regulierVentil,
                                        teilstrecke,
                                        out istNennweiteVariabel,
                                        out armaturen,
                                        out availableAdapters);

            // The Kv without adapters is not needed by this caller and is discarded.
            var result = BerechneStatischesRegulierVentilInternal(rohrfolgeErmittler,
                                                                  regulierVentil,
                                                                  teilstrecke,
                                                                  kvWert,
                                                                  armaturen,
                                                                  availableAdapters,
                                                                  ignoriereEinstellung,
                                                                  out gesamtKvWert,
                                                                  out _,
                                                                  out maximalEinstellbarerDifferenzDruck,
                                                                  betriebsFall);
            maximalerDifferenzDruckGeräuschgrenze = result?.MaximalerDifferenzDruckGeräuschgrenze;
            return result;
        }

        /// <summary>
        /// Assigns the result of the automatic ranking to the valve. ClearArtikel runs first, so a
        /// failed search leaves the valve without a product and only the not-dimensioned reason
        /// plus an error message are set.
        /// </summary>
        private void LegeAutomatischesRegulierVentilAus(
            IRohrfolgeErmittler rohrfolgeErmittler,
            AutomatischesRegulierVentilBase regulierVentil,
            Teilstrecke teilstrecke,
            Temperatur temperatur,
            KvWert kvWert,
            IDrosselArmatur[] armaturen,
            DatanormLink[] availableAdapters,
            bool istNennweiteVariabel,
            BetriebsFall betriebsFall)
        {
            regulierVentil.ClearArtikel();

            // Runs the full ranking with the target Kv, so candidates whose adapters alone already
            // fall below the target are dropped.
            var autoArmatur = BerechneAutomatischesRegulierVentil(rohrfolgeErmittler,
                                                                  regulierVentil,
                                                                  teilstrecke,
                                                                  kvWert,
                                                                  armaturen,
                                                                  availableAdapters,
                                                                  temperatur,
                                                                  ignoriereKvWert: false,
                                                                  out _,
                                                                  betriebsFall);
            // Reached when no candidate remains: the candidate list was empty, all candidates were
            // dropped for their adapters, or the valve is not an AutomatischesRegulierVentil.
            if (autoArmatur == null)
            {
                var exText = DitaTextFactory.KeinThermischesRegulierVentilVorhanden(regulierVentil.DisplayName);
                regulierVentil.AngewandteAuslegungsRegeln = DimensionierungsGrundlagen.Hydraulic.GetGrundBauteilNichtDimensioniert(
                    regulierVentil.DisplayName,
                    exText.Text);
                _messageCollection.Add(
                    new InvalidBauteilException(
                        regulierVentil,
                        exText),
                    MessageLevel.Error);
                return;
            }

            // The stored Kv is the throttle value left for the valve after its adapters are taken
            // out of the target, not the target itself.
            regulierVentil.Merkmale.KvWert = autoArmatur.KvWert;
            // The product must be set before the adapters are placed, the same order the trial
            // routines use, because the trial placements were removed by ClearArtikel.
            regulierVentil.SetProdukt(autoArmatur.Armatur);

            _bauteilAdapterErmittlungsRegel.SetzeBauteilAnschlussAdapter(
                rohrfolgeErmittler,
                regulierVentil,
                teilstrecke,
                availableAdapters.ToArray());

            // The reason text follows the ranking priority: a Kv outside the design range is
            // reported first, then a temperature outside the range, and only a fully fitting valve
            // gets the normal text.
            if (autoArmatur.Kosten.AbweichnungKvWert != null)
            {
                regulierVentil.AngewandteAuslegungsRegeln = DimensionierungsGrundlagen.Trinkwasser.GetGrundThermostatischesVentilAußerhalbBereich(regulierVentil.DisplayName);
            }
            else if (autoArmatur.Kosten.AusserhalbTemperaturBereich)
            {
                regulierVentil.AngewandteAuslegungsRegeln = DimensionierungsGrundlagen.Trinkwasser.GetGrundVorgegebenesVentilAußerhalbBereich(regulierVentil.DisplayName);
            }
            else
            {
                // A fixed product sequence gives the "festgelegt" text. A variable one gives the
                // in-section-size text when the nominal sizes match, otherwise the near-size text;
                // each variant embeds the target Kv.
                regulierVentil.AngewandteAuslegungsRegeln = string.Format(istNennweiteVariabel ? autoArmatur.Armatur.Nennweite == teilstrecke.Rohr.Nennweite ? DimensionierungsGrundlagen.Trinkwasser.GetGrundAutomatischesVentilInTeilstreckenNennweiteDecktKvwertAb(kvWert.ToString()) : DimensionierungsGrundlagen.Trinkwasser.GetGrundAutomatischesVentilNaheTeilstreckenNennweiteDecktKvwertAb(kvWert.ToString()) : DimensionierungsGrundlagen.Trinkwasser.GetGrundAutomatischesVentilFestgelegt(kvWert.ToString()));
            }
        }

        /// <summary>
        /// Ranks automatic candidates and returns the winner with its cost record and throttle Kv,
        /// or null. Only an AutomatischesRegulierVentil instance is searched; any other
        /// AutomatischesRegulierVentilBase subtype returns null straight away.
        /// </summary>
        private ArmaturMitKosten<TDrosselArmatur>? BerechneAutomatischesRegulierVentil<TDrosselArmatur>(
            IRohrfolgeErmittler rohrfolgeErmittler,
            AutomatischesRegulierVentilBase regulierVentil,
            Teilstrecke teilstrecke,
            KvWert kvWert,
            TDrosselArmatur[] armaturen,
            IEnumerable<DatanormLink> availableAdapters,
            Temperatur temperatur,
            bool ignoriereKvWert,
            out DruckVerlust? maximalEinstellbarerDifferenzDruck,
            BetriebsFall betriebsFall) where TDrosselArmatur : IDrosselArmatur
        {
            // Stays null unless the preview branch below runs for a found fitting.
            maximalEinstellbarerDifferenzDruck = null;

            // Both the candidate trials and the preview pressure calculation run inside the block
            // from CreateReadOnlyMessageCollectionBlock.
            using (_messageCollection.CreateReadOnlyMessageCollectionBlock())
            {
                // Candidates without a reachable throttle Kv are filtered out. The rest are sorted
                // by Kv deviation (null, meaning inside the range, sorts first), then by the
                // temperature flag (false first), then by nominal-size distance. For example, A
                // (no deviation, in range, distance 5) beats B (no deviation, out of temperature
                // range, distance 0). OrderBy is stable, so full ties keep the candidate order.
                var armatur = regulierVentil is AutomatischesRegulierVentil
                                  ?
                              armaturen
                                 .Select(
                                     armatur =>
                                         new
                                         {
                                             armatur,
                                             kvWertVentil = ignoriereKvWert
                                                 ? KvWert.Zero
                                                 : TryCreateAdaptersUndBerechneKvWertVentil(rohrfolgeErmittler,
                                                                                                  regulierVentil,
                                                                                                  armatur,
                                                                                                  teilstrecke,
                                                                                                  kvWert,
                                                                                                  availableAdapters,
                                                                                                  betriebsFall)
                                         })
                                 .Where(a => a.kvWertVentil != null)
                                 .Select(a => new ArmaturMitKosten<TDrosselArmatur>(a.armatur,
                                                                                    BerechneThermischeRegulierventilKosten(teilstrecke,
                                                                                                                           a.armatur as
                                                                                                                               IDrosselArmaturAutomatisch,
                                                                                                                           temperatur,
                                                                                                                           a.kvWertVentil!.Value,
                                                                                                                           ignoriereKvWert),
                                                                                    a.kvWertVentil))
                                 .OrderBy(a => a.Kosten.AbweichnungKvWert)
                                 .ThenBy(a => a.Kosten.AusserhalbTemperaturBereich)
                                 .ThenBy(amk => amk.Kosten.AbweichungNennweiteKosten)
                                 .FirstOrDefault()
                                  :
                              null;

                // The pressure is derived only in preview mode and only for a found fitting. The
                // minimum-opening Kv in series with the adapters gives the largest pressure loss
                // the valve can produce at the section's flow rate.
                if (ignoriereKvWert && armatur != null)
                {
                    var kvWertMitAdapter = BerechneGesamtKvWert(rohrfolgeErmittler,
                                                                regulierVentil,
                                                                teilstrecke,
                                                                availableAdapters,
                                                                armatur.Armatur,
                                                                vollGeöffnet: false,
                                                                betriebsFall);

                    maximalEinstellbarerDifferenzDruck =
                        HydraulicCalculator
                           .BerechneDruckverlust(kvWertMitAdapter,
                                                 teilstrecke.GetTeilstreckenDatenDesBetriebsFalls(betriebsFall).GetTrinkwasserDaten().Volumenstrom.Value);
                }

                return armatur;
            }
        }

        /// <summary>
        /// Assigns the result of the static ranking. The order is product first, then the setting
        /// derived from the throttle Kv, then the adapters, Kv and reason text.
        /// </summary>
        private void LegeStatischesRegulierVentilAus(
            IRohrfolgeErmittler rohrfolgeErmittler,
            StatischesRegulierVentil regulierVentil,
            Teilstrecke teilstrecke,
            KvWert kvWert,
            bool istNennweiteVariabel,
            IDrosselArmaturManuell[] armaturen,
            DatanormLink[] availableAdapters,
            BetriebsFall betriebsFall)
        {
            // Cleared first, so the failure path leaves no product from an earlier run on the
            // valve.
            regulierVentil.ClearArtikel();

            var armatur = BerechneStatischesRegulierVentilInternal(rohrfolgeErmittler,
                                                                   regulierVentil,
                                                                   teilstrecke,
                                                                   kvWert,
                                                                   armaturen,
                                                                   availableAdapters,
                                                                   ignoriereEinstellung: false,
                                                                   out _,
                                                                   out var kvWertVentil,
                                                                   out _,
                                                                   betriebsFall);

            // Reached when no candidate can reach the target Kv with its adapters or none yields a
            // valid setting for it; the message quotes the target in m³/h.
            if (armatur == null)
            {
                var exText = DitaTextFactory.KeinStatischesRegulierventilVorhanden(regulierVentil.DisplayName, kvWert.GetGlobalDisplayStringInM3H());
                regulierVentil.AngewandteAuslegungsRegeln = DimensionierungsGrundlagen.Hydraulic.GetGrundBauteilNichtDimensioniert(
                    regulierVentil.DisplayName,
                    exText.Text);
                _messageCollection.Add(
                    new InvalidBauteilException(
                        regulierVentil,
                        exText),
                    MessageLevel.Error);
                return;
            }

            regulierVentil.SetProdukt(armatur);
            // The null-forgiving operators rely on the ranking filter, which only kept candidates
            // whose throttle Kv is non-null and whose TryBerechneEinstellwert returned a value.
            regulierVentil.Merkmale.Einstellwert = armatur.TryBerechneEinstellwert(kvWertVentil!.Value)!;

            _bauteilAdapterErmittlungsRegel.SetzeBauteilAnschlussAdapter(
                rohrfolgeErmittler,
                regulierVentil,
                teilstrecke,
                availableAdapters.ToArray());

            // Replaces the target Kv with the throttle Kv the valve itself must provide after its
            // adapters are taken out.
            regulierVentil.Merkmale.KvWert = kvWertVentil;
            // Same three-way choice as for automatic valves: fixed sequence, matching nominal
            // size, or nearby nominal size, each quoting the target Kv.
            regulierVentil.AngewandteAuslegungsRegeln = string.Format(istNennweiteVariabel ? armatur.Nennweite == teilstrecke.Rohr.Nennweite ? DimensionierungsGrundlagen.Trinkwasser.GetGrundStatischesVentilInTeilstreckenNennweiteDecktKvwertAb(kvWert.ToString()) : DimensionierungsGrundlagen.Trinkwasser.GetGrundStatischesVentilNaheTeilstreckenNennweiteDecktKvwertAb(kvWert.ToString()) : DimensionierungsGrundlagen.Trinkwasser.GetGrundStatischesVentilFestgelegt(kvWert.ToString()));
        }

        /// <summary>
        /// Ranks static candidates only by nominal-size distance to the section pipe. The three
        /// outputs depend on ignoriereEinstellung. In setting mode only kvWertOhneAdapter is set,
        /// to the throttle Kv. In ignore mode kvWertMitAdapter is the fully open series Kv,
        /// kvWertOhneAdapter is the fitting's own maximum Kv, and the pressure is derived at
        /// minimum opening.
        /// </summary>
        private IDrosselArmaturManuell? BerechneStatischesRegulierVentilInternal(
            IRohrfolgeErmittler rohrfolgeErmittler,
            RegulierVentil regulierVentil,
            Teilstrecke teilstrecke,
            KvWert? kvWertSoll,
            IDrosselArmaturManuell[] armaturen,
            IEnumerable<DatanormLink> availableAdapters,
            bool ignoriereEinstellung,
            out KvWert? kvWertMitAdapter,
            out KvWert? kvWertOhneAdapter,
            out DruckVerlust? maximalEinstellbarerDifferenzDruck,
            BetriebsFall betriebsFall)
        {
            // Every out value starts as null, so the early return and the setting mode leave the
            // unset ones null.
            maximalEinstellbarerDifferenzDruck = null;
            kvWertOhneAdapter = null;
            kvWertMitAdapter = null;

            using (_messageCollection.CreateReadOnlyMessageCollectionBlock())
            {
                // In setting mode a candidate must give a non-null throttle Kv and a valid setting
                // for it. In ignore mode no trial runs, every candidate passes with a null Kv, and
                // kvWertSoll may be null. Ties in nominal-size distance keep the order of the
                // candidate array.
                var autoArmatur = armaturen
                                 .Select(
                                     armatur =>
                                         new
                                         {
                                             armatur,
                                             kvWertVentil = !ignoriereEinstellung
                                                 ? TryCreateAdaptersUndBerechneKvWertVentil(rohrfolgeErmittler,
                                                                                                  regulierVentil,
                                                                                                  armatur,
                                                                                                  teilstrecke,
                                                                                                  kvWertSoll!.Value,
                                                                                                  availableAdapters,
                                                                                                  betriebsFall)
                                                 : null
                                         })
                                 .Where(a => ignoriereEinstellung || a.kvWertVentil != null && a.armatur.TryBerechneEinstellwert(a.kvWertVentil.Value) != null)
                                 .Select(a => new ArmaturMitKosten<IDrosselArmaturManuell>(a.armatur, BerechneStatischeRegulierventilKosten(teilstrecke, a.armatur), a.kvWertVentil))
                                 .OrderBy(amk => amk.Kosten.AbweichungNennweiteKosten)
                                 .FirstOrDefault();

                // Armatur is never null for a built ArmaturMitKosten from the array, so in
                // practice this separates an empty result from a found one.
                if (autoArmatur?.Armatur != null)
                {
                    if (ignoriereEinstellung)
                    {
                        // Fully open fitting plus adapters: the largest total Kv this product can
                        // pass on the section.
                        kvWertMitAdapter = BerechneGesamtKvWert(rohrfolgeErmittler,
                                                                regulierVentil,
                                                                teilstrecke,
                                                                availableAdapters,
                                                                autoArmatur.Armatur,
                                                                vollGeöffnet: true,
                                                                betriebsFall);

                        // Minimum opening plus adapters: the smallest total Kv, which turns into
                        // the largest throttling pressure below.
                        var kvWertReihenschaltung =
                            BerechneGesamtKvWert(rohrfolgeErmittler,
                                                 regulierVentil,
                                                 teilstrecke,
                                                 availableAdapters,
                                                 autoArmatur.Armatur,
                                                 vollGeöffnet: false,
                                                 betriebsFall);

                        // Pressure loss at the section's flow rate for the operating case, using
                        // the minimum-opening series Kv.
                        maximalEinstellbarerDifferenzDruck =
                            HydraulicCalculator
                               .BerechneDruckverlust(kvWertReihenschaltung,
                                                     teilstrecke.GetTeilstreckenDatenDesBetriebsFalls(betriebsFall).GetTrinkwasserDaten().Volumenstrom.Value);
                        kvWertOhneAdapter = autoArmatur.Armatur.GetMaxKvWert();
                    }
                    else
                    {
                        kvWertOhneAdapter = autoArmatur.KvWert;
                    }
                }
                else
                {
                    kvWertMitAdapter = null;
                    return null;
                }

                return autoArmatur.Armatur;
            }
        }

        /// <summary>
        /// Gives the series Kv of the fitting at full or minimum opening together with the adapters
        /// it would need on this section. The product is assigned only for the adapter placement
        /// and cleared again in the finally block, also when the placement throws.
        /// </summary>
        private KvWert BerechneGesamtKvWert(
            IRohrfolgeErmittler rohrfolgeErmittler,
            RegulierVentil regulierVentil,
            Teilstrecke teilstrecke,
            IEnumerable<DatanormLink> availableAdapters,
            IDrosselArmatur drosselArmatur,
            bool vollGeöffnet,
            BetriebsFall betriebsFall)
        {
            regulierVentil.SetProdukt(drosselArmatur);
            try
            {
                _bauteilAdapterErmittlungsRegel.SetzeBauteilAnschlussAdapter(
                    rohrfolgeErmittler,
                    regulierVentil,
                    teilstrecke,
                    availableAdapters.ToArray());

                // Every adapter on the connections must be a Reduzierstück, since Cast throws
                // otherwise. Each adapter's zeta value for the section's flow direction is turned
                // into a Kv on the pipe's inner diameter, and the adapters are combined in series.
                var kvWertBauteil = HydraulicCalculator.BerechneKvWertReihenschaltung(
                    regulierVentil.Anschlüsse.SelectMany(anschluss => anschluss.Adapters)
                                  .Cast<Reduzierstück>()
                                  .Select(a => HydraulicCalculator.BerechneKvWert(a.GetZetaWert(teilstrecke.GetTeilstreckenDatenDesBetriebsFalls(betriebsFall).Fließrichtung), teilstrecke.Rohr.Innendurchmesser))
                                  .ToArray());

                // The fitting's maximum or minimum Kv is then put in series with the adapter
                // chain.
                var kvWert = HydraulicCalculator
                                               .BerechneKvWertReihenschaltung(kvWertBauteil, vollGeöffnet ? drosselArmatur.GetMaxKvWert() : drosselArmatur.GetMinKvWert());

                return kvWert;
            }
            finally
            {
                regulierVentil.ClearArtikel();
            }
        }

        /// <summary>
        /// Ranking keys for one candidate; which keys are filled depends on whether the valve is
        /// static or thermal.
        /// </summary>
        private class RegulierventilKosten
        {
            /// <summary>
            /// Null when the target Kv lies inside the candidate's design range or the Kv check is
            /// skipped; otherwise the summed distance to the range bounds.
            /// </summary>
            internal double? AbweichnungKvWert
            {
                get;
                set;
            }

            /// <summary>
            /// True when the section temperature lies outside the candidate's design temperature
            /// range; only the thermal cost sets it.
            /// </summary>
            internal bool AusserhalbTemperaturBereich
            {
                get;
                set;
            }

            /// <summary>
            /// Absolute difference between the candidate's nominal size and the section pipe's;
            /// smaller is preferred.
            /// </summary>
            internal double AbweichungNennweiteKosten
            {
                get;
                set;
            }
        }

        /// <summary>
        /// Pairs a candidate with its cost record and throttle Kv for sorting. KvWert is null for
        /// static candidates in ignore-setting mode and KvWert.Zero for automatic candidates in
        /// preview mode.
        /// </summary>
        private class ArmaturMitKosten<TDrosselArmatur> where TDrosselArmatur : IDrosselArmatur
        {
            public ArmaturMitKosten(TDrosselArmatur armatur, RegulierventilKosten kosten, KvWert? kvWert)
            {
                Armatur = armatur;
                Kosten = kosten;
                KvWert = kvWert;
            }

            public RegulierventilKosten Kosten
            {
                get;
            }

            public KvWert? KvWert
            {
                get;
            }

            public TDrosselArmatur Armatur
            {
                get;
            }
        }

        /// <summary>
        /// Static candidates are judged only by nominal-size distance; a DN 20 fitting on a DN 25
        /// pipe costs 5.
        /// </summary>
        private RegulierventilKosten BerechneStatischeRegulierventilKosten(
            Teilstrecke teilstrecke,
            IDrosselArmatur armatur)
        {
            var amk = new RegulierventilKosten
                      {
                          AbweichungNennweiteKosten = Math.Abs(armatur.Nennweite - teilstrecke.Rohr.Nennweite)
                      };
            return amk;
        }

        /// <summary>
        /// Builds the three ranking keys for a thermal candidate. The Kv deviation is only filled
        /// when the Kv is checked and falls outside the design range, the temperature flag is set
        /// outside the temperature range, and the nominal-size distance is always filled.
        /// </summary>
        private RegulierventilKosten BerechneThermischeRegulierventilKosten(
            Teilstrecke teilstrecke,
            IDrosselArmaturAutomatisch armatur,
            Temperatur temperatur,
            KvWert kvWert,
            bool ignoriereKvWert)
        {
            var amk = new RegulierventilKosten();
            // A missing bound adds 0. For a range of 0.5 to 2.0 m³/h and a Kv of 3.0, diffUnten is
            // 2.5 and diffOben is 1.0, so the deviation is 3.5. A Kv of 0.2 gives 0.3 + 1.8 = 2.1.
            if (!ignoriereKvWert && !armatur.AuslegungsBereich.IsPassenderKvWert(kvWert))
            {
                var diffUnten = armatur.AuslegungsBereich.KvWertMin != null ? Math.Abs(armatur.AuslegungsBereich.KvWertMin.Value.InM3ProH - kvWert.InM3ProH) : 0;
                var diffOben = armatur.AuslegungsBereich.KvWertMax != null ? Math.Abs(kvWert.InM3ProH - armatur.AuslegungsBereich.KvWertMax.Value.InM3ProH) : 0;
                amk.AbweichnungKvWert = diffUnten + diffOben;
            }

            // An out-of-range temperature only lowers the rank; the candidate stays selectable.
            if (!armatur.AuslegungsBereich.IsPassendeTemperatur(temperatur))
            {
                amk.AusserhalbTemperaturBereich = true;
            }

            amk.AbweichungNennweiteKosten =
                Math.Abs(armatur.Nennweite - teilstrecke.Rohr.Nennweite);
            return amk;
        }

        /// <summary>
        /// Trial for one candidate. The product is assigned so the adapter rule can place the
        /// adapters it needs, and the throttle Kv is computed from them. The finally block calls
        /// ClearArtikel even when the placement throws, so trials for other candidates start from
        /// the same state.
        /// </summary>
        private KvWert? TryCreateAdaptersUndBerechneKvWertVentil(
            IRohrfolgeErmittler rohrfolgeErmittler,
            RegulierVentil regulierVentil,
            IDrosselArmatur armatur,
            Teilstrecke teilstrecke,
            KvWert kvWertGesamt,
            IEnumerable<DatanormLink> availableAdapters,
            BetriebsFall betriebsFall)
        {
            regulierVentil.SetProdukt(armatur);
            try
            {
                _bauteilAdapterErmittlungsRegel.SetzeBauteilAnschlussAdapter(
                    rohrfolgeErmittler,
                    regulierVentil,
                    teilstrecke,
                    availableAdapters.ToArray());

                return BerechneEinzustellendenKvWert(regulierVentil,
                                                     teilstrecke,
                                                     kvWertGesamt,
                                                     betriebsFall);
            }
            finally
            {
                regulierVentil.ClearArtikel();
            }
        }

        /// <summary>
        /// Returns the Kv the throttle itself must have so that, together with the adapters now on
        /// the valve's connections, the series gives the target. It returns null when the adapters
        /// alone already fall below the target.
        /// </summary>
        private KvWert? BerechneEinzustellendenKvWert(
            RegulierVentil regulierVentil,
            Teilstrecke teilstrecke,
            KvWert kvWertMitAdapter, // inklusive bestückte adapter KvWert
            BetriebsFall betriebsFall)
        {

            // Built the same way as in BerechneGesamtKvWert: a zeta-based Kv per Reduzierstück on
            // the pipe's inner diameter, combined in series.
            var gesamtAdapterKvWert = HydraulicCalculator.BerechneKvWertReihenschaltung(
                regulierVentil.Anschlüsse.SelectMany(anschluss => anschluss.Adapters)
                              .Cast<Reduzierstück>()
                              .Select(
                                  a => HydraulicCalculator.BerechneKvWert(
                                      a.GetZetaWert(teilstrecke.GetTeilstreckenDatenDesBetriebsFalls(betriebsFall).Fließrichtung),
                                      teilstrecke.Rohr.Innendurchmesser))
                              .ToArray());

            // Adding a throttle in series can only lower the total Kv, so adapters at 1.5 m³/h
            // cannot reach a target of 2.0 and the candidate is dropped.
            if (gesamtAdapterKvWert < kvWertMitAdapter)
                return null;

            // Solves the series relation for the throttle: the result combined in series with the
            // adapter Kv gives kvWertMitAdapter.
            var einzustellenderKvWert = HydraulicCalculator.BerechneKvWertDrosselFürReihenschaltung(kvWertMitAdapter, gesamtAdapterKvWert);
            return einzustellenderKvWert;
        }

        /// <summary>
        /// Loads the candidate valves for the product sequence and the adapters the pipe sequence
        /// of the section allows. A TalrovelException raised here is rethrown as
        /// InvalidBauteilException for this valve, so the failure is reported against the
        /// component.
        /// </summary>
        private void BestimmeVerfügbareArmaturen<TArmatur>(IRohrfolgeErmittler rohrfolgeErmittler,
                                                           RegulierVentil regulierVentil,
                                                           Teilstrecke teilstrecke,
                                                           out bool istNennweiteVariabel,
                                                           out TArmatur[] armaturen,
                                                           out DatanormLink[] availableAdapters) where TArmatur : IDrosselArmatur
        {
            try
            {
                // The product sequence decides both the candidate products and whether the nominal
                // size may vary.
                var produktfolge = regulierVentil.TryGetProduktfolge(_productData.ProduktfolgeProvider);

                // Products are fetched as IDrosselArmatur and then narrowed to TArmatur, so the
                // static callers only receive manual throttle fittings.
                armaturen = regulierVentil
                            .GetProdukte<IDrosselArmatur>(_productData.TechnischeDatenRepository, produktfolge)
                            .OfType<TArmatur>()
                            .ToArray();
                // A fixed product sequence means the size was chosen in advance; this flag only
                // selects the reason text later.
                istNennweiteVariabel = !produktfolge.IsFestgelegt;

                // Every product of the section's pipe sequence is offered to the adapter rule as a
                // possible connection adapter.
                var rohrfolge = rohrfolgeErmittler.GetRohrfolge(teilstrecke);
                availableAdapters = rohrfolge.Produkte.ToArray();
            }
            catch (Talrovel.Messages.Contracts.TalrovelException exception)
            {
                // The original exception is kept as the inner exception, and its DitaText is
                // passed on as the message text.
                throw new InvalidBauteilException(regulierVentil, exception.DitaText, exception);
            }
        }
    }
}
