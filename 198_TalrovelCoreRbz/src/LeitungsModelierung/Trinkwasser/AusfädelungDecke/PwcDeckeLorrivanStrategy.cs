/*
 * Builds a two-branch ceiling connection on layer DEND_TW. CreateConnectionPathsIntern reads the
 * floor-line result on PipeLayer and checks both its start and end points.
 * GetStockwerkConnectionPaths then turns the single connections and those two points into
 * connection paths. The first path is shifted 0.05 left of the riser centre and the second 0.05
 * right; each then runs through the same meter and shut-off chain and up to the upper distribution
 * height. Only the left branch's distribution point feeds the shaft result, which is looked up by
 * its X position, the room box and the configured supply direction.
 */
using System;
using System.Linq;
using Talrovel.Core.Rbz.Configuration;
using Talrovel.Core.Rbz.LeitungsModelierung.Shared;
using Talrovel.Core.Rbz.LeitungsModelierung.Trinkwasser.Ergebnisse;
using Talrovel.Core.Rbz.LeitungsModelierung.Trinkwasser.Helpers;

namespace Talrovel.Core.Rbz.LeitungsModelierung.Trinkwasser.AusfädelungDecke
{
    /// <summary>
    /// Ceiling layout for a LORRIVAN system: cold and hot branches side by side, each with its own meter
    /// and shut-off chain.
    /// </summary>
    public class PwcDeckeLorrivanStrategy : DeckeLorrivanStrategy
    {
        #region overrides of AusfädelungsStrategyDecke

        public override string PipeLayer { get { return "DEND_TW"; } }
        public override double BoundingBoxWidth { get { return 0.25; } }
        /// <summary>
        /// Half of BoundingBoxWidth (0.25 / 2 = 0.125). The 0.05 branch offsets below are smaller
        /// than this half width.
        /// </summary>
        public override double CenterDistance { get { return 0.125; } }

        public double LeftPipeDistance { get { return 0.05; } }
        public double RightPipeDistance { get { return 0.05; } }

        /// <summary>
        /// Same gate as the direct strategy, except that the system must be Lorrivan.
        /// </summary>
        public override bool IsMatchingStrategy(string currentLayer, System.Collections.Generic.IEnumerable<string> relevanteLayer, RbzConfig rbzConfig)
        {
            if (rbzConfig.Trinkwasser.Versorgung.Versorgungsanbindung != Versorgungsanbindung.DeckeDirekt)
                return false;

            if (currentLayer != PipeLayer)
                return false;

            if (!relevanteLayer.Contains(PipeLayer))
                return false;

            return rbzConfig.Trinkwasser.Versorgung.ArmaturKonfigPwc.PwcLeitungsSystem == PwcLeitungsSystem.Lorrivan;
        }

        protected override void CreateConnectionPathsIntern(
            CntBoundingBox cntRoomBoundingBox,
            StrangPipeInfo[] strangPipeInfos,
            double centerXPosition,
            double obereVerteilungYPosition,
            StockwerksleitungsRenderPaths stockwerksleitungsRenderPaths,
            StrangAusfädelungsErgebnis strangAusfädelungsErgebnis, RbzConfig rbzConfig)
        {
            // Null when no floor-line result is on PipeLayer, which ends the method; more than one
            // such result makes SingleOrDefault throw.
            var stockwerksleitungsErgebnis = stockwerksleitungsRenderPaths.Ergebnisse.SingleOrDefault(s => s.Layer == PipeLayer);
            if (stockwerksleitungsErgebnis == null)
                return;

            var startPathPoint = stockwerksleitungsErgebnis.StartPathPoint;
            var endPathPoint = stockwerksleitungsErgebnis.EndPathPoint;
            // Both points are checked because both are passed to GetStockwerkConnectionPaths.
            var invalidPathPoints = HasInvalidPathPoints(startPathPoint, endPathPoint);
            if (invalidPathPoints)
                return;

            var stockwerkPathPoints = GetStockwerkConnectionPaths(stockwerksleitungsErgebnis.EinzelanschlussPathts,
                startPathPoint, endPathPoint, rbzConfig);
            // AddRange appends to any paths already held. Index 1 below needs at least two
            // entries, and indexes 0 and 1 address these new paths only when the list was empty
            // before.
            strangAusfädelungsErgebnis.AusfädelungsConnectionPaths.AddRange(stockwerkPathPoints);
            

            // Example: centerXPosition 10.00 gives leftX 9.95 and rightX 10.05, so the two
            // branches are 0.10 apart.
            var leftX = centerXPosition - LeftPipeDistance;
            var rightX = centerXPosition + RightPipeDistance;

            var kaltWasserAbzweigung =
                strangAusfädelungsErgebnis.AusfädelungsConnectionPaths[0].
                    LinkHorizontalMovedTo(leftX, false);
            var warmWasserAbzweigung = strangAusfädelungsErgebnis.AusfädelungsConnectionPaths[1]
                    .LinkHorizontalMovedTo(rightX, false);
            
            var verteilungPunkt =
                CreateArmaturenReihenschaltung(
                    kaltWasserAbzweigung,
                    cntRoomBoundingBox,
                    PipeLayer,
                    rbzConfig.Trinkwasser.Versorgung.ArmaturKonfigPwc.Zähler,
                    rbzConfig.Trinkwasser.Versorgung.ArmaturKonfigPwc.Absperrung)
                    .LinkVerticalMovedTo(obereVerteilungYPosition, false);

            // The right branch gets the same ArmaturKonfigPwc meter and shut-off settings and is
            // lifted to the same obereVerteilungYPosition.
            CreateArmaturenReihenschaltung(
                    warmWasserAbzweigung,
                    cntRoomBoundingBox,
                    PipeLayer,
                    rbzConfig.Trinkwasser.Versorgung.ArmaturKonfigPwc.Zähler,
                    rbzConfig.Trinkwasser.Versorgung.ArmaturKonfigPwc.Absperrung)
                    .LinkVerticalMovedTo(obereVerteilungYPosition, false);
                    
            var strangPipeInfo = strangPipeInfos.FirstOrDefault(
                        t => t.Layer == PipeLayer);

            // Stops without a shaft result when no riser pipe info is on PipeLayer or the left
            // chain returned no point. The connection paths built so far stay in the result.
            if (strangPipeInfo == null || verteilungPunkt == null)
                return;
            
            var beschriftungsSymbol = rbzConfig.Beschriftung.Allgemein.BeschriftungsSymbol;
            // Unlike the direct, ring-T and circulation strategies, this overload takes the single
            // matching pipe info, the distribution X coordinate, the room box and the supply
            // direction instead of the point itself.
            var schachtAusfädelungsErgebnis = TryGetSchachtAusfädelungsErgebnis(strangPipeInfo, verteilungPunkt.Position.X, cntRoomBoundingBox, rbzConfig.Trinkwasser.Versorgung.Versorgungsrichtung, beschriftungsSymbol);
            strangAusfädelungsErgebnis.AddSchachtAusfädelungsErgebnis(schachtAusfädelungsErgebnis);
        }

        #endregion
    }
}
