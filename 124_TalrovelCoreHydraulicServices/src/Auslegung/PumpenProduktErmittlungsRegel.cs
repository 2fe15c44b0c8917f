/*
 * Picks, for a pump element, the product and level with the lowest cost and writes that result
 * onto the element. Candidates come from the element's product sequence or, when its main
 * component is not a pump, only from the product already set on it. For each candidate,
 * SetzeProduktUndErmittleAdapter sets the product and its connection adapters, which rewrites the
 * pump's pressure difference. The cost rule then scores the candidate's levels against that state,
 * and one result passed by ref keeps the cheapest level over all candidates. The winner is then
 * set again, its level is applied through StellePumpeEin, and a warning is added when no candidate
 * met the hard criteria.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Common.DomainTypes.Globalization;
using Talrovel.Common.Physics.Fluids;
using Talrovel.Common.Physics.Hydraulics;
using Talrovel.Common.UiServices.Messages;
using Talrovel.Core.Hydraulic.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Contracts.RohrFolgen;
using Talrovel.Core.Hydraulic.Extensions;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Core.PipeNetwork.Model.Bauteile;
using Talrovel.Core.PipeNetwork.Model.Bauteile.Exceptions;
using Talrovel.Core.Produktfolgen.Contracts;
using Talrovel.Core.Products;
using Talrovel.Messages.Contracts;
using Talrovel.Messages.Services;
using Talrovel.Material.TechnicalData.Pumpen;

namespace Talrovel.Core.Hydraulic.Services.Auslegung
{
    public class PumpenProduktErmittlungsRegel
    {
        private readonly IProductData _productData;
        private readonly PumpenProduktKostenErmittlungsRegel _pumpenProduktKostenErmittlungsRegel;
        private readonly IBauteilAdapterErmittlungsRegel _bauteilAdapterErmittlungsRegel;

        /// <summary>
        /// Receives the warning raised when no suitable pump is found.
        /// </summary>
        protected readonly IMessageCollection MessageCollection;
        /// <summary>
        /// When true, the cost rule weights the flow-position term with 100 instead of 1, so that
        /// term can outweigh the finer terms.
        /// </summary>
        protected bool BerücksichtigeDrittelRegelBeiPumpenAuslegung { get; set; } = true;

        public PumpenProduktErmittlungsRegel(IProductData productData, PumpenProduktKostenErmittlungsRegel pumpenProduktKostenErmittlungsRegel, IBauteilAdapterErmittlungsRegel bauteilAdapterErmittlungsRegel, IMessageCollection messageCollection)
        {
            _productData = productData;
            _pumpenProduktKostenErmittlungsRegel = pumpenProduktKostenErmittlungsRegel;
            _bauteilAdapterErmittlungsRegel = bauteilAdapterErmittlungsRegel;
            MessageCollection = messageCollection;
        }

        /// <summary>
        /// Maps each pump to the first section, in enumeration order, whose built-in parts contain
        /// it. A pump found again in a later section keeps its first section, and empty input gives
        /// an empty dictionary.
        /// </summary>
        public static IDictionary<Pumpe, Teilstrecke> ErmittlePumpenInklusiveTeilstrecke(IEnumerable<Teilstrecke> teilstrecken)
        {
            var pumpenInklusiveTeilstrecke = new Dictionary<Pumpe, Teilstrecke>();
            foreach (var teilstrecke in teilstrecken)
            {
                foreach (var pumpe in teilstrecke.Einbauteile.OfType<Pumpe>())
                {
                    if (pumpenInklusiveTeilstrecke.ContainsKey(pumpe))
                    {
                        continue;
                    }
                    pumpenInklusiveTeilstrecke[pumpe] = teilstrecke;
                }
            }
            return pumpenInklusiveTeilstrecke;
        }

        public virtual void SetzeAmBestenPassendesProdukt(Pumpe pumpe, Teilstrecke teilstrecke, IRohrfolgeErmittler rohrfolgeErmittler, 
                                                          Func<BetriebsPunkt> getSollBetriebsPunkt, IFluid fluid, bool geregeltePumpenUnterhalbKennlinieErlauben = false)
        {
            Produktfolge produktfolge = null;
            IEnumerable<IPumpBase> pumpProdukt;
            // When the main component is not a pump, only the product already set is evaluated.
            // With no product set, the element is reset to no product, with its adapters and soll
            // point, and selection ends without a warning.
            if (!(((RohrnetzBauteil)pumpe).HauptBauteil is Talrovel.Core.Hydraulic.Bauteile.Einbauteile.Pumpe))
            {
                if (pumpe.Merkmale.EingestelltesPumpenProdukt.PhysicalPump == null)
                {
                    SetzeProduktUndErmittleAdapter(pumpe, null, teilstrecke, rohrfolgeErmittler, getSollBetriebsPunkt, fluid);
                    return;
                }
                pumpProdukt = new[] {pumpe.Merkmale.EingestelltesPumpenProdukt.PhysicalPump};
            }
            else
            {
                produktfolge = pumpe.TryGetProduktfolge(_productData.ProduktfolgeProvider);
                // Without a product sequence the element is left unchanged and no warning is
                // raised.
                if (produktfolge == null)
                {
                    return;
                }
                // Achtung: Hier darf kein IEnumerable übergeben werden! Denn sonst sind nachher alle einzelnen Einbauteile in der Reihenfolge vom Enmuerable, also nach Pumpenleistung und nicht in der selben Reihenfolge wie in der Produktfolge! Selbst wenn die Produktfolge sortiert ist
                pumpProdukt = produktfolge.Produkte.ToArray().Select(produktLink => pumpe.GetProdukt<IPumpBase>(_productData.TechnischeDatenRepository, produktLink));
            }
           
            // Passes false for nichtPassendePumpenAusschließen, so the best candidate is kept even
            // when its cost reaches the exclusion threshold. The warning is still raised.
            SetzeAmBestenPassendesProdukt(pumpe, pumpProdukt, teilstrecke, rohrfolgeErmittler, getSollBetriebsPunkt, fluid, () =>
                produktfolge != null && produktfolge.IsFestgelegt
                    ? produktfolge.Produkte
                        .Select(produktLink => pumpe.GetProdukt<IPumpBase>(_productData.TechnischeDatenRepository, produktLink)).Single()
                    : null, false, geregeltePumpenUnterhalbKennlinieErlauben);
        }

        public virtual void SetzeAmBestenPassendesProdukt(Pumpe pumpe, IEnumerable<IPumpBase> pumpenProdukte, Teilstrecke pumpenTeilstrecke, IRohrfolgeErmittler rohrfolgeErmittler,
                                                          Func<BetriebsPunkt> getSollBetriebsPunkt, IFluid fluid, Func<IPumpBase> tryGetFestgelegtesProdukt, 
                                                          bool nichtPassendePumpenAusschließen = true, bool geregeltePumpenUnterhalbKennlinieErlauben= false)
        {
            AusgelegtePumpe günstigstePumpe = null;
            bool warnungZurückgeben = false;
            // Each call leaves the element configured with that candidate, so after the loop it
            // holds the last candidate, not the cheapest.
            foreach (var physicalPump in pumpenProdukte)
            {
                SetzePumpenProdukt(pumpe, physicalPump, pumpenTeilstrecke, rohrfolgeErmittler, getSollBetriebsPunkt, fluid, ref günstigstePumpe, 
                                   geregeltePumpenUnterhalbKennlinieErlauben);
            }
            // A cost at or above PumpenAusschlussKosten means even the best candidate failed a
            // hard criterion, for example 1000000020 for a 20 % flow shortfall. An empty candidate
            // list leaves günstigstePumpe null.
            if (günstigstePumpe == null || günstigstePumpe.Kosten >= PumpenProduktKostenErmittlungsRegel.PumpenAusschlussKosten)
            {
                warnungZurückgeben = true;
                if (nichtPassendePumpenAusschließen)
                {
                    // Die Pumpe muss ausgeschlossen werden!
                    günstigstePumpe = null;
                }
            }

            // Sets the winner's product and adapters again, or none, so the pressure difference
            // and flow match it before the level is applied.
            SetzeProduktUndErmittleAdapter(pumpe, günstigstePumpe?.Produkt, pumpenTeilstrecke, rohrfolgeErmittler, getSollBetriebsPunkt, fluid);
            if (günstigstePumpe != null)
            {
                // Reads the Volumenstrom and PumpenDruckdifferenz that were just set for the
                // winner.
                StellePumpeEin(pumpe, günstigstePumpe.Level, günstigstePumpe.IstGeregeltePumpe);
            }
            if (warnungZurückgeben)
            {
                CreateWarnungWennKeinePassendePumpeGefunden(pumpe, getSollBetriebsPunkt);
            }
        }

        protected virtual void CreateWarnungWennKeinePassendePumpeGefunden(Pumpe pumpe, Func<BetriebsPunkt> getSollBetriebsPunkt)
        {
            // The soll point is read again here, after the final product and adapters are set.
            // Flow is shown in l/h and pressure in hPa.
            var sollBetriebsPunkt = getSollBetriebsPunkt.Invoke();
            var message = DitaTextFactory.EsKonnteKeinePassendePumpeErmitteltWerden(sollBetriebsPunkt.Volumenstrom.GetGlobalDisplayStringInLh(),
                                                                                       sollBetriebsPunkt.DruckVerlust.GetGlobalDisplayStringInHPa());

            // Added as a warning with CanDeleteBauteil false, so the element is reported but not
            // offered for deletion.
            MessageCollection.Add(new InvalidBauteilException(pumpe, message) { CanDeleteBauteil = false }, MessageLevel.Warning);
        }

        private void SetzePumpenProdukt(Pumpe pumpe, IPumpBase pumpenProdukt,
                                        Teilstrecke pumpenTeilstrecke, IRohrfolgeErmittler rohrfolgeErmittler,
                                        Func<BetriebsPunkt> getSollBetriebsPunkt, IFluid fluid,
                                        ref AusgelegtePumpe günstigstePumpe, bool geregeltePumpenUnterhalbKennlinieErlauben)
        {
            // Must run before scoring, because it sets PumpenDruckdifferenz including the loss of
            // this product's adapters, and the operating point below reads that value.
            SetzeProduktUndErmittleAdapter(pumpe, pumpenProdukt, pumpenTeilstrecke, rohrfolgeErmittler, getSollBetriebsPunkt, fluid);
            IEnumerable<IPumpLevel> pumpenlevel;
            // Regulated pumps (delta-p constant, or adjustable to it) are scored at their maximum level only.
            // Fixed-speed pumps are scored at each level.
            if (pumpenProdukt.AvailablePumpOperatingModes == AvailablePumpOperatingModes.DeltaPConstant || pumpenProdukt.AvailablePumpOperatingModes == AvailablePumpOperatingModes.Both)
            {
                IEnumerable<IPumpLevel> maxLevel = new[] { pumpenProdukt.MaxLevel };
                pumpenlevel = maxLevel;
            }
            else
            {
                pumpenlevel = pumpenProdukt.Levels;
            }
            foreach (var level in pumpenlevel)
            {
                // Combines the soll flow with the pump's pressure difference, which includes the
                // adapter loss. For example, a soll loss of 300 hPa plus 12 hPa of adapter loss
                // gives 312 hPa.
                var pumpeNeu = GetAusgelegtePumpe(pumpe, new BetriebsPunkt(getSollBetriebsPunkt.Invoke().Volumenstrom, pumpe.PumpenDruckdifferenz.Value), pumpenProdukt, level,
                                                 geregeltePumpenUnterhalbKennlinieErlauben);

                // Strict less-than keeps the earlier candidate when costs are equal, so candidate
                // order, which is product-sequence order, decides ties.
                if (günstigstePumpe == null || pumpeNeu.Kosten < günstigstePumpe.Kosten)
                {
                    günstigstePumpe = pumpeNeu;
                }
            }
        }

        private AusgelegtePumpe GetAusgelegtePumpe(Pumpe pumpe, BetriebsPunkt sollBetriebsPunkt, IPumpBase physicalPump, IPumpLevel level, bool geregeltePumpenUnterhalbKennlinieErlauben)
        {
            // Regulated means the same operating modes that limit scoring to MaxLevel in
            // SetzePumpenProdukt.
            var istGeregeltePumpe = physicalPump.AvailablePumpOperatingModes == AvailablePumpOperatingModes.DeltaPConstant ||
                                     physicalPump.AvailablePumpOperatingModes == AvailablePumpOperatingModes.Both;

            return new AusgelegtePumpe
            {
                Produkt = physicalPump,
                Level = level,
                IstGeregeltePumpe = istGeregeltePumpe,
                Kosten = _pumpenProduktKostenErmittlungsRegel.ErmittleKosten(pumpe, sollBetriebsPunkt, physicalPump, level,
                                                                             istGeregeltePumpe, BerücksichtigeDrittelRegelBeiPumpenAuslegung,
                                                                             CreateRohrnetzKennlinie, geregeltePumpenUnterhalbKennlinieErlauben)
            };
        }

        protected virtual void SetzeProduktUndErmittleAdapter(Pumpe pumpe, IPumpBase produkt, Teilstrecke teilstrecke, IRohrfolgeErmittler rohrfolgeErmittler, Func<BetriebsPunkt> getSollBetriebsPunkt, IFluid fluid)
        {
            // The product link is written only when the main component is a pump. Otherwise only
            // the pump data in Merkmale change.
            if (((RohrnetzBauteil)pumpe).HauptBauteil is Talrovel.Core.Hydraulic.Bauteile.Einbauteile.Pumpe)
            {
                pumpe.SetProduktMitProduktErmittlungsAttribut(_productData.TechnischeDatenRepository, produkt?.DatanormLink);
            }
            // Adapters come from the section's pipe sequence and are set before the soll point is
            // read, so that point already reflects them.
            _bauteilAdapterErmittlungsRegel.SetzeBauteilAnschlussAdapter(rohrfolgeErmittler, pumpe, teilstrecke, rohrfolgeErmittler.GetRohrfolge(teilstrecke).ToArray());
            pumpe.Merkmale.EingestelltesPumpenProdukt.PhysicalPump = produkt;
            // Set flow and level id are cleared on every product change, including a change to no
            // product.
            pumpe.Merkmale.EingestelltesPumpenProdukt.VolumenstromInLiterProH = Volumenstrom.Zero.InLtrProH;
            pumpe.Merkmale.EingestelltesPumpenProdukt.PumpLevelId = null;
            var sollbetriebsPunktMitAdapter = getSollBetriebsPunkt.Invoke();
            // With no product no adapter loss is added, so the pressure difference equals the soll
            // loss.
            if (produkt == null)
            {
                pumpe.PumpenDruckdifferenz = sollbetriebsPunktMitAdapter.DruckVerlust;
                pumpe.Volumenstrom = sollbetriebsPunktMitAdapter.Volumenstrom;
                return;
            }
            var druckverlust = GetDruckverlustDurchAdapter(pumpe, teilstrecke, sollbetriebsPunktMitAdapter.Volumenstrom, fluid);
            pumpe.PumpenDruckdifferenz = sollbetriebsPunktMitAdapter.DruckVerlust + druckverlust;
            pumpe.Volumenstrom = sollbetriebsPunktMitAdapter.Volumenstrom;
        }

        public virtual void StellePumpeEin(Pumpe pumpe, IPumpLevel günstigstePumpeLevel, bool istGeregeltePumpe)
        {
            // .Value needs Volumenstrom and PumpenDruckdifferenz to be set, as
            // SetzeProduktUndErmittleAdapter does. The network curve is built through this point.
            var sollBetriebspunktPumpe = new BetriebsPunkt(pumpe.Volumenstrom.Value,
                                                           pumpe.PumpenDruckdifferenz.Value);
            var rohrnetzkennlinie = CreateRohrnetzKennlinie(pumpe, sollBetriebspunktPumpe);
            pumpe.StellePumpeEin(günstigstePumpeLevel, istGeregeltePumpe, rohrnetzkennlinie);
        }

        public virtual RohrNetzKennlinie CreateRohrnetzKennlinie(Pumpe pumpe, BetriebsPunkt sollBetriebspunktPumpe)
        {
            return pumpe.CreateRohrnetzKennlinie(sollBetriebspunktPumpe);
        }

        private DruckVerlust GetDruckverlustDurchAdapter(Pumpe pumpe, Teilstrecke teilstrecke, 
                                                         Volumenstrom volumenstrom, IFluid fluid)
        {
            // Only reducers in this section that are connected to the pump count as its adapters.
            var adapter = teilstrecke.Einbauteile.OfType<Reduzierstück>().Where(rd => rd.AngeschlosseneBauteile.Contains(pumpe));
            return GetDruckverlustDurchPumpenAdapter(adapter, teilstrecke, volumenstrom, fluid);
        }

        protected virtual DruckVerlust GetDruckverlustDurchPumpenAdapter(IEnumerable<Reduzierstück> adapter, Teilstrecke teilstrecke, Volumenstrom volumenstrom, IFluid fluid)
        {
            // Each reducer's loss uses the section's design temperature, pipe inner diameter and
            // flow direction, and the losses are summed.
            return adapter.Sum(rd => rd.BerechneDruckverlust(fluid, volumenstrom, teilstrecke.AuslegungsTemperatur.Value,
                                                             teilstrecke.Rohr.Innendurchmesser, teilstrecke.AuslegungsFall.Fließrichtung));
        }

        /// <summary>
        /// Holds the result of scoring one product at one level. A lower Kosten is better.
        /// </summary>
        protected class AusgelegtePumpe
        {
            internal IPumpBase Produkt { get; set; }

            internal IPumpLevel Level { get; set; }

            internal bool IstGeregeltePumpe { get; set; }

            internal double Kosten { get; set; }
        }
    }
}
