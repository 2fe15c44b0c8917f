/*
 * Builds the single-branch ceiling connection on layer DEND_TW for the PWC direct and
 * hygiene-optimised direct systems. IsMatchingStrategy accepts only a DeckeDirekt supply
 * connection where the current layer equals PipeLayer, that layer is among the relevant ones, and
 * one of those two systems is configured. CreateConnectionPathsIntern starts one connection path
 * at the end point of the floor-line result on PipeLayer. It moves the path to the riser centre,
 * runs it through the configured meter and shut-off chain, lifts it to the upper distribution
 * height and records the shaft result for that point. All output goes into the passed
 * StrangAusfädelungsErgebnis.
 */
using System.Linq;
using Talrovel.Core.Rbz.Configuration;
using Talrovel.Core.Rbz.LeitungsModelierung.Shared;
using Talrovel.Core.Rbz.LeitungsModelierung.Trinkwasser.Ergebnisse;
using Talrovel.Core.Rbz.LeitungsModelierung.Trinkwasser.Helpers;

namespace Talrovel.Core.Rbz.LeitungsModelierung.Trinkwasser.AusfädelungDecke
{
    public class PwcDeckeDirektStrategy : DeckeAusfädelungsStrategy
    {
        #region overrides of AusfädelungsStrategyBase

        public override string PipeLayer { get { return "DEND_TW"; } }
        public override double BoundingBoxWidth { get { return 0.15; } }
        /// <summary>
        /// Half of BoundingBoxWidth (0.15 / 2 = 0.075).
        /// </summary>
        public override double CenterDistance { get { return 0.075; } }

        public override bool IsMatchingStrategy(string currentLayer, System.Collections.Generic.IEnumerable<string> relevanteLayer, RbzConfig rbzConfig)
        {
            if (rbzConfig.Trinkwasser.Versorgung.Versorgungsanbindung != Versorgungsanbindung.DeckeDirekt)
                return false;

            if (currentLayer != PipeLayer)
                return false;

            if (!relevanteLayer.Contains(PipeLayer))
                return false;

            var cReg = rbzConfig.Trinkwasser.Versorgung.ArmaturKonfigPwc;
            return cReg.PwcLeitungsSystem == PwcLeitungsSystem.Direkt ||
                   cReg.PwcLeitungsSystem == PwcLeitungsSystem.DirektHygOptimiert;
        }

        protected override void CreateConnectionPathsIntern(
            CntBoundingBox cntRoomBoundingBox,
            StrangPipeInfo[] strangPipeInfos,
            double centerXPosition,
            double obereVerteilungYPosition,
            StockwerksleitungsRenderPaths stockwerksleitungsRenderPaths,
            StrangAusfädelungsErgebnis strangAusfädelungsErgebnis,
            RbzConfig rbzConfig)
        {
            // SingleOrDefault yields null when no floor-line result uses PipeLayer, which ends the
            // method with no output, and throws when more than one does.
            var stockwerksleitungsErgebnis = stockwerksleitungsRenderPaths.Ergebnisse.SingleOrDefault(s => s.Layer == PipeLayer);
            if (stockwerksleitungsErgebnis == null)
                return;

            var endPathPoint = stockwerksleitungsErgebnis.EndPathPoint;
            // Only the end point is checked, because this single-branch layout never reads the
            // start point.
            var invalidPathPoints = HasInvalidPathPoints(endPathPoint);
            if (invalidPathPoints)
                return;

            // The new point takes only the end point's position and is placed on PipeLayer.
            strangAusfädelungsErgebnis.AddAusfädelungsConnectionPath(new CntPathPoint(endPathPoint.Position, PipeLayer, null));
                        
            // Index 0 is the point just added when the result held no earlier paths. The point
            // returned at centerXPosition is the input of the fitting chain.
            var kaltWasserAbzweigung =
                strangAusfädelungsErgebnis.AusfädelungsConnectionPaths[0].
                    LinkHorizontalMovedTo(centerXPosition, false);

            var verteilungPunkt =
                CreateArmaturenReihenschaltung(
                    kaltWasserAbzweigung,
                    cntRoomBoundingBox,
                    PipeLayer,
                    rbzConfig.Trinkwasser.Versorgung.ArmaturKonfigPwc.Zähler,
                    rbzConfig.Trinkwasser.Versorgung.ArmaturKonfigPwc.Absperrung)
                    .LinkVerticalMovedTo(obereVerteilungYPosition, false);

            var beschriftungsSymbol = rbzConfig.Beschriftung.Allgemein.BeschriftungsSymbol;
            // The shaft lookup gets all riser pipe infos and PipeLayer together with the point
            // lifted to obereVerteilungYPosition.
            var schachtAusfädelungsErgebnis = TryGetSchachtAusfädelungsErgebnis(strangPipeInfos, verteilungPunkt, PipeLayer, beschriftungsSymbol);
            strangAusfädelungsErgebnis.AddSchachtAusfädelungsErgebnis(schachtAusfädelungsErgebnis);

        }

        #endregion
    }
}
