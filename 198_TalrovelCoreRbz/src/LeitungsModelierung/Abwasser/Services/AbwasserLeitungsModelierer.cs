/*
 * Builds the Abwasser pipe paths for one room by running, for each layer that StrategyProviderAw
 * lists for GewerkId.AW, a fixed chain of strategies and handing every intermediate result to
 * AddToResultPathPoints. For each layer the chain runs in this order. Each Einzelanschluss
 * strategy runs, followed by the collective strategy on its result. Next come the Verzug
 * connection and its collective step. The Strang strategy then runs over all collected collective
 * results, and the Strang connection strategy runs on the Strang result. PathPoints is reset at
 * the start of each call and wrapped in a PipeRenderPaths at the end.
 */
using System.Collections.Generic;
using Talrovel.Core.EntityModel.Pipework.GewerkModel;
using Talrovel.Core.Rbz.Configuration;
using Talrovel.Core.Rbz.LeitungsModelierung.Abwasser.Ergebnisse;
using Talrovel.Core.Rbz.LeitungsModelierung.Abwasser.Strategies;
using Talrovel.Core.Rbz.LeitungsModelierung.Shared;
using Talrovel.Core.Rbz.LeitungsModelierung.Shared.Ergebnisse;
using Talrovel.Core.Rbz.LeitungsModelierung.Shared.Services;
using Talrovel.Core.Rbz.RaumErfassung.RbzComponents;

namespace Talrovel.Core.Rbz.LeitungsModelierung.Abwasser.Services
{
    public class AbwasserLeitungsModelierer : LeitungsModelierer
    {
        /// <summary>
        /// Collective results of the current layer that have any content. The list is rebuilt for
        /// each layer and read by that layer's Strang strategy, so it only has meaning during
        /// GetPipeRenderPaths.
        /// </summary>
        private List<SammelAnschlussRenderPaths> _sammelAnschlussErgebnisse;

        public override GewerkId GewerkId => GewerkId.AW;

        /// <summary>
        /// Skips null results and results whose HasAnyResult is false, so the Strang strategy only
        /// receives non-empty collective connections.
        /// </summary>
        private void AddToSammelAnschlussErgebnisse(SammelAnschlussRenderPaths sammelAnschlussRenderPaths)
        {
            if(sammelAnschlussRenderPaths == null)
                return;

            if(sammelAnschlussRenderPaths.HasAnyResult())
                _sammelAnschlussErgebnisse.Add(sammelAnschlussRenderPaths);
        }

        public override IRenderPaths GetPipeRenderPaths(CntRoom cntRoom, RbzConfig rbzConfig, List<RbzMessage> messages)
        {
            // A fresh list per call, so paths from an earlier room do not carry over into this
            // result.
            PathPoints = new List<CntPathPoint>();
            // For AW this yields "FT" then "SW", so the whole chain runs twice, with the Fett
            // strategies first.
            var layers = StrategyProviderAw.GetGewerkLayers(GewerkId);

            foreach (var layer in layers)
            {
                var einzelanschlussStrategies = StrategyProviderAw.TryGetEinzelanschlussStrategies(rbzConfig, layer, messages);
                var sammelanschlußStrategy = StrategyProviderAw.TryGetSammelAnschlussStrategy(rbzConfig, layer, messages);
                var verzugsAnschlussStrategy = StrategyProviderAw.TryGetVerzugsAnschlussStrategy(cntRoom, rbzConfig, layer, messages);
                var verzugsSammelAnschlussStrategy = StrategyProviderAw.TryGetVerzugSammelStrategy(cntRoom, rbzConfig, layer, messages);
                var stranganschlussStrategy = StrategyProviderAw.TryGetStrangStrategy(cntRoom, rbzConfig, layer, messages);
                var strangverbindungsStrategy = StrategyProviderAw.TryGetStrangVerbindungsStrategie(cntRoom, rbzConfig, layer, messages);


                // Reset for each layer so that the FT pass's collective results never reach the SW
                // Strang strategy.
                _sammelAnschlussErgebnisse = new List<SammelAnschlussRenderPaths>();

                // Runs in provider order (upper, on-floor, single), and each Einzel result feeds
                // the layer's collective strategy directly.
                foreach (var einzelAnschlussStrategy in einzelanschlussStrategies)
                {
                    var einzelAnschlussErgebnis = einzelAnschlussStrategy.TryGetEinzelAnschlussErgebnis(cntRoom);
                    AddToResultPathPoints(einzelAnschlussErgebnis);

                    var sammelAnschlussErgebnis = sammelanschlußStrategy.TryGetSammelAnschlussErgebnis(einzelAnschlussErgebnis);
                    AddToResultPathPoints(sammelAnschlussErgebnis);

                    AddToSammelAnschlussErgebnisse(sammelAnschlussErgebnis);
                }

                // The Verzug connection is computed once per layer from the room, not once per
                // Einzel strategy. Its collective result joins the same list.
                var verzugsAnschlussErgebnis = verzugsAnschlussStrategy.TryGetVerzugsAnschlussErgebnis(cntRoom);
                AddToResultPathPoints(verzugsAnschlussErgebnis);

                var verzugsSammelAnschlussErgebnis = verzugsSammelAnschlussStrategy.TryGetSammelAnschlussErgebnis(verzugsAnschlussErgebnis);
                AddToResultPathPoints(verzugsSammelAnschlussErgebnis);
                
                AddToSammelAnschlussErgebnisse(verzugsSammelAnschlussErgebnis);

                // Must come after both collective steps, since the Strang strategy consumes every
                // collected collective result of this layer.
                var anschluesse = _sammelAnschlussErgebnisse;
                var strangAnschlussErgebnis = stranganschlussStrategy.TryGetStrangAnschlussErgebnis(anschluesse, cntRoom);
                AddToResultPathPoints(strangAnschlussErgebnis);

                // Takes the Strang result and the layer, so it relies on the Strang step having
                // run first.
                var strangVerbindungsErgebnis = strangverbindungsStrategy.TryGetStrangVerbindungsErgebnis(strangAnschlussErgebnis, cntRoom, layer);
                AddToResultPathPoints(strangVerbindungsErgebnis);
            }

            // Wraps the same list instance that was reset above and filled during the loop.
            return new PipeRenderPaths(PathPoints);
        }
    }
}
