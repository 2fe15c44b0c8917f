/*
 * Builds the drinking-water pipe render paths for one room in fixed stages. It validates Strang
 * positions and assigns double-sided side connections, then computes a Stockwerksleitung result
 * per Ausfädelung info. Next it runs Ausfädelung strategies in service-defined order and adds
 * circulation merges, and finally it connects separated Strang lines. Results accumulate in
 * render-path containers and are handed to the base class only after every stage has succeeded.
 * Any stage that cannot produce a result aborts the whole call with null.
 */
using System.Collections.Generic;
using Talrovel.Core.EntityModel.Pipework.GewerkModel;
using Talrovel.Core.Rbz.Configuration;
using Talrovel.Core.Rbz.LeitungsModelierung.Shared;
using Talrovel.Core.Rbz.LeitungsModelierung.Shared.Ergebnisse;
using Talrovel.Core.Rbz.LeitungsModelierung.Shared.Services;
using Talrovel.Core.Rbz.LeitungsModelierung.Trinkwasser.AusfädelungShared;
using Talrovel.Core.Rbz.LeitungsModelierung.Trinkwasser.Ergebnisse;
using Talrovel.Core.Rbz.LeitungsModelierung.Trinkwasser.Helpers;
using Talrovel.Core.Rbz.RaumErfassung.RbzComponents;
using Teigha.Geometry;

namespace Talrovel.Core.Rbz.LeitungsModelierung.Trinkwasser.Services
{
    public class TrinkwasserLeitungsModelierer : LeitungsModelierer
    {
        private readonly AusfädelungsStrategyProvider _ausfädelungsStrategyProvider;
        private readonly PipeInfoOrderService _pipeInfoOrderService;
        private readonly CntSideConnectionDoubleSidedAssignmentService _sideConnectionDoubleSidedAssignmentService;
        private readonly StockwerksLeitungsStrategyProvider _stockwerksLeitungsStrategyProvider;
        private readonly StrangDurchverbindungsService _strangDurchverbindungsService;
        private readonly StrangPipeInfoCreationService _strangPipeInfoCreationService;
        private readonly StrangPositionValidator _strangPositionValidator;
        private readonly ZirkulationsStrangVerbindungsService _zirkulationsStrangVerbindungsService;

        /// <summary>
        /// All collaborators are created here and reused on every call of GetPipeRenderPaths.
        /// </summary>
        public TrinkwasserLeitungsModelierer()
        {
            this._strangPipeInfoCreationService = new StrangPipeInfoCreationService();
            this._strangPositionValidator = new StrangPositionValidator();
            this._stockwerksLeitungsStrategyProvider = new StockwerksLeitungsStrategyProvider();
            this._pipeInfoOrderService = new PipeInfoOrderService();
            this._ausfädelungsStrategyProvider = new AusfädelungsStrategyProvider();
            this._strangDurchverbindungsService = new StrangDurchverbindungsService();
            this._zirkulationsStrangVerbindungsService = new ZirkulationsStrangVerbindungsService();
            this._sideConnectionDoubleSidedAssignmentService = new CntSideConnectionDoubleSidedAssignmentService();
        }

        public override GewerkId GewerkId => GewerkId.TW;

        public override IRenderPaths? GetPipeRenderPaths(CntRoom cntRoom, RbzConfig rbzConfig, List<RbzMessage> messages)
        {
            // PathPoints is reset on every call, and because it is filled only after the last
            // abort point, a null return leaves it empty.
            PathPoints = new List<CntPathPoint>();
            var renderPathsList = new List<IRenderPaths>();

            
            if (!this._strangPositionValidator.ValidateTwStrangPositions(cntRoom, messages))
                return null;

            // Runs before the Strang pipe infos are created from the same room.
            this._sideConnectionDoubleSidedAssignmentService.AssignDoubleSidedSideConnections(cntRoom);

            var stockwerksleitungsRenderPaths = new StockwerksleitungsRenderPaths();

            // These three supply settings are used only to create the Strang pipe infos.
            var versorgungsrichtung = rbzConfig.Trinkwasser.Versorgung.Versorgungsrichtung;
            var versorgungsanbindung = rbzConfig.Trinkwasser.Versorgung.Versorgungsanbindung;
            var pwhLeitungsSystem = rbzConfig.Trinkwasser.Versorgung.ArmaturKonfigPwh.PwhLeitungsSystem;
            // The same full list is passed to every strategy below, alongside the single Strang
            // being processed.
            var strangPipeInfos = this._strangPipeInfoCreationService.CreateStrangPipeInfos(cntRoom, versorgungsanbindung, versorgungsrichtung, pwhLeitungsSystem);
            
            foreach (var strangPipeInfo in strangPipeInfos)
            {
                foreach (var ausfädelungsInfo in strangPipeInfo.AusfädelungsInfos)
                {
                    var zirkulationsAnbindungTyp = ausfädelungsInfo.ZirkulationsAnbindungsTyp;
                    var stockwerksleitungsStrategy = this._stockwerksLeitungsStrategyProvider.GetStockwerksLeitungsStrategy(strangPipeInfo,  strangPipeInfos,  rbzConfig,  zirkulationsAnbindungTyp);
                    // Infos without a matching strategy are skipped, but a strategy that returns
                    // null discards everything computed so far.
                    if (stockwerksleitungsStrategy != null)
                    {
                        var strangErgebnis = stockwerksleitungsStrategy.TryGetStockwerksleitungsErgebnis(cntRoom, strangPipeInfo, strangPipeInfos, ausfädelungsInfo, rbzConfig, messages);
                        if (strangErgebnis != null)
                            stockwerksleitungsRenderPaths.Ergebnisse.Add(strangErgebnis);
                        else
                            return null;
                    }
                }
            }

            renderPathsList.Add(stockwerksleitungsRenderPaths);

            var ergaenzendeAusfädelungsErgebnisse = new AusfädelungsRenderPaths();


            // The Stockwerksleitung loop uses creation order, while Ausfädelung runs in this
            // order; the strategies still receive the unordered full list.
            var orderedPipeInfos = this._pipeInfoOrderService.GetOrderedPipeInfos(strangPipeInfos, rbzConfig);

            // One instance is passed to every Ausfädelung strategy in this loop rather than being
            // created per Strang.
            var wallDistances = new WallDistances(0.075);
            foreach (var strangPipeInfo in orderedPipeInfos)
            {
                var ausfädelungsStrategie = this._ausfädelungsStrategyProvider.GetAusfädelungsStrategie(strangPipeInfo, strangPipeInfos, rbzConfig);
                if (ausfädelungsStrategie != null)
                {
                    // Receives the finished Stockwerksleitung results, which is why that stage has
                    // to complete first.
                    var strangAusfädelungsErgebnis = ausfädelungsStrategie.TryGetAusfädelungsErgebnis(cntRoom, stockwerksleitungsRenderPaths,strangPipeInfo, strangPipeInfos, rbzConfig, messages, wallDistances);
                    if (strangAusfädelungsErgebnis == null)
                        return null;
                    
                    ergaenzendeAusfädelungsErgebnisse.AddRenderPaths(strangAusfädelungsErgebnis);

                    // Circulation merges are derived from the Schacht results of this Strang
                    // alone.
                    var zirkZusammenführungErgebnis = this._zirkulationsStrangVerbindungsService.TryGetSchachtZirkulationsZusammenführungsErgebnis(cntRoom, strangAusfädelungsErgebnis.SchachtAusfädelungsErgebnisse);
                    if (zirkZusammenführungErgebnis != null)
                        ergaenzendeAusfädelungsErgebnisse.AddRenderPaths(zirkZusammenführungErgebnis);

                }
            }

            // At least one Ausfädelung or merge result is required, so a room where no Strang gets
            // a strategy yields null even though Stockwerksleitung results exist.
            if (!ergaenzendeAusfädelungsErgebnisse.HasAnyResult()) 
                return null;
            
            renderPathsList.Add(ergaenzendeAusfädelungsErgebnisse);


            // Stockwerksleitung paths are handed to the base class before Ausfädelung paths.
            foreach (var renderPaths in renderPathsList)
            {
                base.AddToResultPathPoints(renderPaths);
            }

            var hasBeschriftungsSymbole = rbzConfig.Beschriftung.Allgemein.BeschriftungsSymbol;
            // Runs last, outside renderPathsList and after all other paths are added, and its
            // result is passed on without a null check.
            this.VerbindeGetrennteStrangleitungen(cntRoom, hasBeschriftungsSymbole);

            return new PipeRenderPaths(this.PathPoints);
        }

        private void VerbindeGetrennteStrangleitungen(CntRoom cntRoom, bool hasBeschriftungsSymbole)
        {
            var strangDurchverbindungsRenderPaths = new StrangDurchverbindungsRenderPaths();
            var ergebnis = this._strangDurchverbindungsService.TryGetStrangDurchverbindungsResultInfo(cntRoom, hasBeschriftungsSymbole);
            strangDurchverbindungsRenderPaths.Ergebnis = ergebnis;
            base.AddToResultPathPoints(strangDurchverbindungsRenderPaths);
        }
    }
}
