/*
 * Builds the connection path points for one room and one GewerkId by running a chain of strategies
 * per layer and collecting every path they return. When enabled, shafts are assigned first and
 * their boundary results added. Then, for each layer, every EinzelAnschluss result feeds the
 * SammelAnschluss strategy and the Verzug result feeds its own Sammel strategy. All non-empty
 * Sammel results then feed the Strang strategy. Results build up in instance fields that
 * GetConnectionPath resets, so one instance handles one call at a time.
 */
using System.Collections.Generic;
using Talrovel.Core.EntityModel.Pipework.GewerkModel;
using Talrovel.Core.Rbz.Cnt;
using Talrovel.Core.Rbz.CntStrategies;
using Talrovel.Core.Rbz.CntStrategies.Base;
using Talrovel.Core.Rbz.CntStrategies.Results;
using Talrovel.Core.Rbz.Services.Configuration;

namespace Talrovel.Core.Rbz.Services
{
    public class CntRoomConnectionService
    {
        private readonly CntShaftAssignmentService _cntShaftAssignmentService;

        /// <summary>
        /// Collects the paths of every result during one GetConnectionPath call. It is replaced at
        /// the start of each call, so a returned list is not extended by later calls.
        /// </summary>
        private List<CntPathPoint> _resultConnectionPaths;

        /// <summary>
        /// Recreated for each layer, so a layer's Strang strategy sees only that layer's Sammel
        /// results.
        /// </summary>
        private List<SammelAnschlussErgebnis> _sammelAnschlussErgebnisse;

        public CntRoomConnectionService(CntShaftAssignmentService cntShaftAssignmentService)
        {
            _cntShaftAssignmentService = cntShaftAssignmentService;
        }

        /// <summary>
        /// Null results are ignored; otherwise all paths of the result are appended in the order
        /// the results are produced.
        /// </summary>
        private void AddToResult(IErgebnis ergebnis)
        {
            if (ergebnis != null)
            {
                _resultConnectionPaths.AddRange(ergebnis.GetAllPaths());
            }
        }

        /// <summary>
        /// Keeps only results with HasAnyResult for the Strang step; the caller adds their paths
        /// separately through AddToResult.
        /// </summary>
        private void AddToSammelAnschlussErgebnisse(SammelAnschlussErgebnis sammelAnschlussErgebnis)
        {
            if (sammelAnschlussErgebnis == null)
            {
                return;
            }

            if (sammelAnschlussErgebnis.HasAnyResult())
            {
                _sammelAnschlussErgebnisse.Add(sammelAnschlussErgebnis);
            }
        }

        /// <summary>
        /// messages is created here and handed to every StrategyProvider call, which may add to it.
        /// Returned paths come in this order: shaft results first, then each layer in
        /// GetGewerkLayers order.
        /// </summary>
        public List<CntPathPoint> GetConnectionPath(GewerkId gewerkId, CntRoom cntRoom, RbzConfig rbzConfigNew, out List<RbzMessage> messages)
        {
            messages = new List<RbzMessage>();
            ArchitekturAllgemein architekturAllgemein = rbzConfigNew.Architektur.Allgemein;

            _resultConnectionPaths = new List<CntPathPoint>();

            // Shaft assignment runs on cntRoom before the shaft results are read and before any
            // layer strategy works on the same room.
            if (architekturAllgemein.EnableShafts)
            {
                _cntShaftAssignmentService.AssignShafts(cntRoom,
                    architekturAllgemein.MaxPipesDistance,
                    architekturAllgemein.ShaftWallPipeDistance);


                IErgebnis shaftResultErgebnis = _cntShaftAssignmentService.TryGetVerticalShaftsBegrenzungsErgebnis(cntRoom.BoundingBox, cntRoom.CntVerticalShafts);

                AddToResult(shaftResultErgebnis);

                IErgebnis HorizontalShaftsErgebnis = _cntShaftAssignmentService.TryGetHorizontalShaftsBegrenzungsErgebnis(cntRoom.BoundingBox, cntRoom.CntHorizontalShafts);

                AddToResult(HorizontalShaftsErgebnis);
            }

            foreach (string layer in StrategyProvider.GetGewerkLayers(gewerkId))
            {
                List<EinzelAnschlussStrategyBase> einzelAnschlussStrategies = StrategyProvider.TryGetEinzelanschlussStrategies(rbzConfigNew, gewerkId, layer, messages);
                ISammelAnschlussStrategy sammelAnschlussStrategyBase = StrategyProvider.TryGetSammelAnschlussStrategy(rbzConfigNew, gewerkId, layer, messages);
                IVerzugStrategy verzugsAnschlussStrategy = StrategyProvider.TryGetVerzugsAnschlussStrategy(cntRoom, rbzConfigNew, gewerkId, layer, messages);
                IVerzugSammelAnschlussStrategy verzugSammelStrategy = StrategyProvider.TryGetVerzugSammelStrategy(cntRoom, rbzConfigNew, gewerkId, layer, messages);
                IStrangStrategy strangStrategy = StrategyProvider.TryGetStrangStrategy(cntRoom, rbzConfigNew, gewerkId, layer, messages);
                IStrangVerbindungsStrategy strangVerbindungsStrategie = StrategyProvider.TryGetStrangVerbindungsStrategie(cntRoom, rbzConfigNew, gewerkId, layer, messages);

                _sammelAnschlussErgebnisse = new List<SammelAnschlussErgebnis>();

                // Each EinzelAnschluss result goes straight to the SammelAnschluss strategy, so
                // the paths of both are added strategy by strategy.
                foreach (EinzelAnschlussStrategyBase einzelAnschlussStrategy in einzelAnschlussStrategies)
                {
                    EinzelAnschlussErgebnis einzelAnschlussErgebnis = einzelAnschlussStrategy.TryGetEinzelAnschlussErgebnis(cntRoom);
                    AddToResult(einzelAnschlussErgebnis);

                    SammelAnschlussErgebnis sammelAnschlussErgebnis = sammelAnschlussStrategyBase.TryGetSammelAnschlussErgebnis(einzelAnschlussErgebnis);
                    AddToResult(sammelAnschlussErgebnis);
                    AddToSammelAnschlussErgebnisse(sammelAnschlussErgebnis);
                }

                VerzugsAnschlussErgebnis verzugsAnschlussErgebniss = verzugsAnschlussStrategy.TryGetVerzugsAnschlussErgebnis(cntRoom);
                AddToResult(verzugsAnschlussErgebniss);

                SammelAnschlussErgebnis verzugSammelAnschlussErgebnis = verzugSammelStrategy.TryGetSammelAnschlussErgebnis(verzugsAnschlussErgebniss);
                AddToResult(verzugSammelAnschlussErgebnis);
                AddToSammelAnschlussErgebnisse(verzugSammelAnschlussErgebnis);

                // Runs only after all of the layer's Sammel results are collected, including the
                // Verzug one.
                StrangAnschlussErgebnis strangAnschlussErgebnis = strangStrategy.TryGetStrangAnschlussErgebnis(_sammelAnschlussErgebnisse, cntRoom);
                AddToResult(strangAnschlussErgebnis);

                // Only the StrangVerbindung strategy is optional here; it builds on the Strang
                // result of the same layer.
                if (strangVerbindungsStrategie != null)
                {
                    StrangVerbindungsErgebnis strangVerbindungsErgebnis = strangVerbindungsStrategie.TryGetStrangVerbindungsErgebnis(strangAnschlussErgebnis, cntRoom, layer);
                    AddToResult(strangVerbindungsErgebnis);
                }
            }

            return _resultConnectionPaths;
        }
    }
}
