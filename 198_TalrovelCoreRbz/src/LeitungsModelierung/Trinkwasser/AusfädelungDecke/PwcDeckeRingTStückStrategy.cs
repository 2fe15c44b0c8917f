/*
 * Builds a two-branch ceiling connection on layer DEND_TW for the RingTStück PWC system under a
 * DeckeDirekt supply. The floor-line result on PipeLayer is checked and expanded by
 * GetStockwerkConnectionPaths. The first path is then shifted 0.05 left of the riser centre and
 * the second 0.05 right. The right branch ends in a RINGTSTUECK_KLEIN symbol 1.25 above the room
 * box's lowest Y, and that symbol starts the meter and shut-off chain. The left branch is only
 * lifted to the symbol's height, while the end of the chain is raised to the upper distribution
 * height and passed to the shaft lookup.
 */
using System.Linq;
using Talrovel.Core.Rbz.Configuration;
using Talrovel.Core.Rbz.LeitungsModelierung.Shared;
using Talrovel.Core.Rbz.LeitungsModelierung.Trinkwasser.Ergebnisse;
using Talrovel.Core.Rbz.LeitungsModelierung.Trinkwasser.Helpers;
using Teigha.Geometry;

namespace Talrovel.Core.Rbz.LeitungsModelierung.Trinkwasser.AusfädelungDecke
{
    public class PwcDeckeRingTStückStrategy : DeckeRingStrategy
    {
        #region overrides of AusfädelungsStrategyDecke

        public override string PipeLayer { get { return "DEND_TW"; } }
        public override double BoundingBoxWidth { get { return 0.15; } }
        /// <summary>
        /// Half of BoundingBoxWidth (0.15 / 2 = 0.075).
        /// </summary>
        public override double CenterDistance { get { return 0.075; } }

        public double LeftPipeDistance { get { return 0.05; } }
        public double RightPipeDistance { get { return 0.05; } }
        /// <summary>
        /// Offset of the symbol's insertion start left of the centre. The insertion end uses
        /// RightPipeDistance, so the symbol spans from the left branch X to the right branch X.
        /// </summary>
        public double InsertionPointDistance { get { return 0.05; } }

        public override bool IsMatchingStrategy(string currentLayer, System.Collections.Generic.IEnumerable<string> relevanteLayer, RbzConfig rbzConfig)
        {
            if (rbzConfig.Trinkwasser.Versorgung.Versorgungsanbindung != Versorgungsanbindung.DeckeDirekt)
                return false;

            if (currentLayer != PipeLayer)
                return false;

            if (!relevanteLayer.Contains(PipeLayer))
                return false;

            return rbzConfig.Trinkwasser.Versorgung.ArmaturKonfigPwc.PwcLeitungsSystem == PwcLeitungsSystem.RingTStück;
        }

        protected override void CreateConnectionPathsIntern(
            CntBoundingBox cntRoomBoundingBox, 
            StrangPipeInfo[] strangPipeInfos, 
            double centerXPosition, 
            double obereVerteilungYPosition, 
            StockwerksleitungsRenderPaths stockwerksleitungsRenderPaths, 
            StrangAusfädelungsErgebnis strangAusfädelungsErgebnis, RbzConfig rbzConfig)
        {
            var stockwerksleitungsErgebnis = stockwerksleitungsRenderPaths.Ergebnisse.SingleOrDefault(s => s.Layer == PipeLayer);
            if (stockwerksleitungsErgebnis == null)
                return;

            var startPathPoint = stockwerksleitungsErgebnis.StartPathPoint;
            var endPathPoint = stockwerksleitungsErgebnis.EndPathPoint;
            var invalidPathPoints = HasInvalidPathPoints(startPathPoint, endPathPoint);
            if (invalidPathPoints)
                return;

            var stockwerkPathPoints = GetStockwerkConnectionPaths(stockwerksleitungsErgebnis.EinzelanschlussPathts,
                startPathPoint, endPathPoint, rbzConfig);
            // Index 1 below needs at least two entries. Indexes 0 and 1 address the new paths only
            // when the list held none before.
            strangAusfädelungsErgebnis.AusfädelungsConnectionPaths.AddRange(stockwerkPathPoints);


            var leftX = centerXPosition - LeftPipeDistance;
            var rightX = centerXPosition + RightPipeDistance;

            var kaltWasserAbzweigung =
                strangAusfädelungsErgebnis.AusfädelungsConnectionPaths[0].
                    LinkHorizontalMovedTo(leftX, false);
            var warmWasserAbzweigung =
                strangAusfädelungsErgebnis.AusfädelungsConnectionPaths[1]
                    .LinkHorizontalMovedTo(rightX, false);

            // All heights of the T-piece are measured from the room box's lowest Y.
            var y = cntRoomBoundingBox.MinYPos;

            // Example: centre X 10.00 and MinYPos 0 give an insertion end at (10.05, 1.25), an
            // insertion start at (9.95, 1.25) and a symbol point at (10.00, 1.30).
            var insertionEnd = new Point3d(centerXPosition + RightPipeDistance, y + 1.25, 0);
            var insertionStart = new Point3d(centerXPosition - InsertionPointDistance, y + 1.25, 0);
            var symbolStart = new Point3d(centerXPosition, y + 1.3, 0);

            var ringtStueckPathSymbol = new CntPathSymbol(insertionEnd, insertionStart, symbolStart, "RINGTSTUECK_KLEIN", PipeLayer, "DEND_OBJ_TW", 0);
            // Setting NextPathPoint makes the symbol the successor of the right branch.
            warmWasserAbzweigung.NextPathPoint = ringtStueckPathSymbol;

            // The chain starts at the symbol, so the meter and shut-off fittings follow the
            // T-piece rather than either branch.
            var verteilungPunkt =
                CreateArmaturenReihenschaltung(
                    ringtStueckPathSymbol,
                    cntRoomBoundingBox,
                    PipeLayer,
                    rbzConfig.Trinkwasser.Versorgung.ArmaturKonfigPwc.Zähler,
                    rbzConfig.Trinkwasser.Versorgung.ArmaturKonfigPwc.Absperrung);

            verteilungPunkt.LinkVerticalMovedTo(obereVerteilungYPosition, false);

            // The left branch ends at y + 1.25 on leftX, which is the height and X of the symbol's
            // insertion start.
            kaltWasserAbzweigung.LinkVerticalMovedTo(y + 1.25, false);

            var obererVerteilungPunkt = verteilungPunkt.LinkVerticalMovedTo(obereVerteilungYPosition, false);
            var beschriftungsSymbol = rbzConfig.Beschriftung.Allgemein.BeschriftungsSymbol;
            // The shaft lookup receives obererVerteilungPunkt, the point returned at
            // obereVerteilungYPosition.
            var schachtAusfädelungsErgebnis = TryGetSchachtAusfädelungsErgebnis(strangPipeInfos, obererVerteilungPunkt, PipeLayer, beschriftungsSymbol);
            strangAusfädelungsErgebnis.AddSchachtAusfädelungsErgebnis(schachtAusfädelungsErgebnis);
        }

        #endregion
    }
}
