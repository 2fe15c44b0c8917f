/*
 * Builds the ceiling connection for the Zirkulation PWH system with two branches, one on DEND_TWZ
 * and one on DEND_TWW. IsMatchingStrategy needs a DeckeDirekt supply, the current layer equal to
 * DEND_TWZ, and both layers among the relevant ones. CreateConnectionPathsIntern reads only the
 * DEND_TWW floor-line result and adds its end point as the DEND_TWZ path and its start point as
 * the DEND_TWW path. These paths are shifted 0.075 left and right of the riser centre. The left
 * branch gets a valve symbol and rises to the upper distribution height, and the right branch gets
 * the PWH meter and shut-off chain. Each branch yields a shaft result only when its riser pipe
 * info has a horizontal connection height.
 */
using System.Linq;
using Talrovel.Core.Rbz.Configuration;
using Talrovel.Core.Rbz.LeitungsModelierung.Shared;
using Talrovel.Core.Rbz.LeitungsModelierung.Trinkwasser.Ergebnisse;
using Talrovel.Core.Rbz.LeitungsModelierung.Trinkwasser.Helpers;
using Teigha.Geometry;

namespace Talrovel.Core.Rbz.LeitungsModelierung.Trinkwasser.AusfädelungDecke
{
    public class PwhcDeckeZirkulationStrategy : DeckeAusfädelungsStrategy
    {
        #region overrides of AusfädelungsStrategyBase

        public override string PipeLayer { get { return "DEND_TWZ"; } }
        public string VersorgungsLeitungsLayer { get { return "DEND_TWW"; } }
        public override double BoundingBoxWidth { get { return 0.3; } }
        /// <summary>
        /// Half of BoundingBoxWidth (0.3 / 2 = 0.15). Each branch sits 0.075 from the centre, which
        /// is half of that.
        /// </summary>
        public override double CenterDistance { get { return 0.15; } }

        public double LeftPipeDistance { get { return 0.075; } }
        public double RightPipeDistance { get { return 0.075; } }

        public override bool IsZirkulationsStrategy { get { return true; } }

        public override bool IsMatchingStrategy(string currentLayer, System.Collections.Generic.IEnumerable<string> relevanteLayer, RbzConfig rbzConfig)
        {
            if (rbzConfig.Trinkwasser.Versorgung.Versorgungsanbindung != Versorgungsanbindung.DeckeDirekt)
                return false;

            if (currentLayer != PipeLayer)
                return false;

            // Reuses the sequence when it already is a string array and otherwise materialises it
            // once, so the two Contains checks do not enumerate a lazy sequence twice.
            var layers = relevanteLayer as string[] ?? relevanteLayer.ToArray();

            // The literals equal PipeLayer and VersorgungsLeitungsLayer, and both must be present.
            if (!layers.Contains("DEND_TWZ") ||
                !layers.Contains("DEND_TWW"))
                return false;

            return rbzConfig.Trinkwasser.Versorgung.ArmaturKonfigPwh.PwhLeitungsSystem == PwhLeitungsSystem.Zirkulation;
        }

        protected override void CreateConnectionPathsIntern(
            CntBoundingBox cntRoomBoundingBox,
            StrangPipeInfo[] strangPipeInfos,
            double centerXPosition,
            double obereVerteilungYPosition,
            StockwerksleitungsRenderPaths stockwerksleitungsRenderPaths,
            StrangAusfädelungsErgebnis strangAusfädelungsErgebnis, RbzConfig rbzConfig)
        {
            // A null result ends the method with no paths, and a second result on DEND_TWW makes
            // SingleOrDefault throw.
            var stockwerksleitungsErgebnis = stockwerksleitungsRenderPaths.Ergebnisse.SingleOrDefault(s => s.Layer == VersorgungsLeitungsLayer);
            if (stockwerksleitungsErgebnis == null)
                return;

            var vorLaufPathPoint = stockwerksleitungsErgebnis.EndPathPoint;
            var rückLaufPathPoint = stockwerksleitungsErgebnis.StartPathPoint;
            var invalidPathPoints = HasInvalidPathPoints(stockwerksleitungsErgebnis.StartPathPoint, stockwerksleitungsErgebnis.EndPathPoint);
            if (invalidPathPoints)
                return;

            strangAusfädelungsErgebnis.AddAusfädelungsConnectionPath(new CntPathPoint(vorLaufPathPoint.Position, PipeLayer, null));
            strangAusfädelungsErgebnis.AddAusfädelungsConnectionPath(new CntPathPoint(rückLaufPathPoint.Position, VersorgungsLeitungsLayer, null));
            
            var leftX = centerXPosition - LeftPipeDistance;
            var rightX = centerXPosition + RightPipeDistance;

            // Example: centre X 10.00 puts the DEND_TWZ branch at 9.925 and the DEND_TWW branch at
            // 10.075, assuming the result held no paths before these two.
            var pwhcAbzweigung =
                strangAusfädelungsErgebnis.AusfädelungsConnectionPaths[0].
                    LinkHorizontalMovedTo(leftX, false);
            var pwwAbzweigung = strangAusfädelungsErgebnis.AusfädelungsConnectionPaths[1]
                    .LinkHorizontalMovedTo(rightX, false);

            var strangPipeInfo = strangPipeInfos.FirstOrDefault(
                        t => t.Layer == PipeLayer);

            // Without a DEND_TWZ riser pipe info the method stops before either branch gets
            // fittings, leaving only the two shifted paths.
            if (strangPipeInfo == null || pwhcAbzweigung == null)
                return;

            var y = cntRoomBoundingBox.MinYPos;

            // The three symbol points share the left branch X and stack upward. For example,
            // MinYPos 0 gives 1.50, 1.60 and 1.70.
            var insertionEnd = new Point3d(pwhcAbzweigung.Position.X, y + 1.50, 0);
            var insertionStart = new Point3d(pwhcAbzweigung.Position.X, y + 1.60, 0);
            var symbolStart = new Point3d(pwhcAbzweigung.Position.X, y + 1.70, 0);

            var rückschlagventilSymbol = new CntPathSymbol(insertionEnd, insertionStart, symbolStart, GetZirkulationsRegulierventil(rbzConfig), PipeLayer, "DEND_OBJ_TW", 90);

            // The valve symbol becomes the successor of the left branch, and the vertical link
            // that follows starts from it.
            pwhcAbzweigung.NextPathPoint = rückschlagventilSymbol;

            var pwhcVerteilung = rückschlagventilSymbol.LinkVerticalMovedTo(obereVerteilungYPosition, false);
            var beschriftungsSymbol = rbzConfig.Beschriftung.Allgemein.BeschriftungsSymbol;

            // The left shaft result is requested only when the DEND_TWZ riser reports a horizontal
            // connection height, and it is added only when not null.
            if (strangPipeInfo.TryGetHorizontalConnectionHeight().HasValue)
            {
                var schachtAusfädelungsErgebnis = TryGetSchachtAusfädelungsErgebnis(strangPipeInfos, pwhcVerteilung, PipeLayer, beschriftungsSymbol);
                if (schachtAusfädelungsErgebnis != null)
                    strangAusfädelungsErgebnis.AddSchachtAusfädelungsErgebnis(schachtAusfädelungsErgebnis);
            }

            var pwhStrangPipeInfo = strangPipeInfos.FirstOrDefault(
                        t => t.Layer == VersorgungsLeitungsLayer);

            if (pwhStrangPipeInfo == null || pwwAbzweigung == null)
                return;

            // The right branch uses the ArmaturKonfigPwh settings and stays on
            // VersorgungsLeitungsLayer.
            var pwwVerteilung = CreateArmaturenReihenschaltung(pwwAbzweigung, cntRoomBoundingBox, VersorgungsLeitungsLayer, rbzConfig.Trinkwasser.Versorgung.ArmaturKonfigPwh.Zähler, rbzConfig.Trinkwasser.Versorgung.ArmaturKonfigPwh.Absperrung);

            var connectionHeight = pwhStrangPipeInfo.TryGetHorizontalConnectionHeight();
            // Without a connection height the right branch keeps its fittings but gets no vertical
            // link and no shaft result.
            if (!connectionHeight.HasValue) 
                return;

            // The left branch rises to obereVerteilungYPosition, but this branch rises to its
            // riser pipe's own horizontal connection height before the shaft lookup.
            var schachtAusfädelungsErgebnis2 = TryGetSchachtAusfädelungsErgebnis(strangPipeInfos, pwwVerteilung.LinkVerticalMovedTo(connectionHeight.Value, false), VersorgungsLeitungsLayer, beschriftungsSymbol);
            strangAusfädelungsErgebnis.AddSchachtAusfädelungsErgebnis(schachtAusfädelungsErgebnis2);
        }

        #endregion
    }
}
