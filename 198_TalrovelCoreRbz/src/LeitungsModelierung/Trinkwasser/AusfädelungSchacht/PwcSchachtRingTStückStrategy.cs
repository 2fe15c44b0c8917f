/*
 * Builds the cold-water shaft branch-off for the ring T-piece line system on layer DEND_TW.
 * IsMatchingStrategy accepts a run only when four checks hold: the connection is a shaft, DEND_TW
 * is the current layer, DEND_TW is among the relevant layers and RingTStück is configured.
 * CreateAusfädelungsConnectionPaths then draws the lines. The upper side-1 line runs horizontally
 * into the T-piece symbol, passes the valve series from CreateArmaturenReihenschaltung, rises to
 * AusfädelungsYPosition1 and ends at the riser as a stop point. The lower line, or on two-sided
 * layouts the upper side-2 line, feeds into the T-piece's second connection point. The valve and
 * the meter come from the cold-water armature configuration.
 */
using Talrovel.Core.Rbz.Configuration;
using Talrovel.Core.Rbz.LeitungsModelierung.Shared;
using Talrovel.Core.Rbz.LeitungsModelierung.Trinkwasser.Helpers;
using Teigha.Geometry;
using System.Collections.Generic;
using System.Linq;

namespace Talrovel.Core.Rbz.LeitungsModelierung.Trinkwasser.AusfädelungSchacht
{
    public class PwcSchachtRingTStückStrategy : SchachtRingStrategy
    {
        /// <summary>
        /// Half width and half height of the RINGTSTUECK_KLEIN symbol. They place its two
        /// horizontal connection points 0.05 either side of AusfädelungsXPosition1 and its third
        /// point 0.05 above the insertion height.
        /// </summary>
        private const double RingTstückWidthHalf = 0.05;
        private const double RingTstückHeightHalf = 0.05;
        /// <summary>
        /// Insertion height above the room's MinYPos. ShaftDistanceRight returns this same
        /// constant, so changing it moves both the symbol and that shaft offset.
        /// </summary>
        private const double RingTstückInsertionPosY = 0.6;

	    public override string PipeLayer => "DEND_TW";

		protected override double StandardAusfädelungsYPosition => 1.7;

		protected override double AlternativAusfädelungsYPosition => 2.2;

		protected override double ShaftDistanceRight => RingTstückInsertionPosY;

		protected override double ShaftDistanceLeft => 0.45;
		public override bool IsMatchingStrategy(string currentLayer, IEnumerable<string> relevanteLayer, RbzConfig rbzConfig)
        {
            if (rbzConfig.Trinkwasser.Versorgung.Versorgungsanbindung != Versorgungsanbindung.Schacht)
                return false;
            if (currentLayer != PipeLayer)
                return false;
            if (!relevanteLayer.Contains(PipeLayer))
                return false;
            return rbzConfig.Trinkwasser.Versorgung.ArmaturKonfigPwc.PwcLeitungsSystem == PwcLeitungsSystem.RingTStück;
        }

        protected override Absperrung GetAbsperrung(RbzConfig rbzConfig) => rbzConfig.Trinkwasser.Versorgung.ArmaturKonfigPwc.Absperrung;

        protected override bool HasZähler(RbzConfig rbzConfig) => rbzConfig.Trinkwasser.Versorgung.ArmaturKonfigPwc.Zähler;

        protected override List<CntPathPoint> CreateAusfädelungsConnectionPaths(SideParameter sideParameter, CntBoundingBox roomBoundingBox, RbzConfig rbzConfig)
        {
            var result = new List<CntPathPoint>();

            var entityLineStartY = roomBoundingBox.MinYPos;
            // This sign sets the offset direction of the T-piece points. With X1 = 4.0 and the
            // upper pipe pointing right, xRingTStückLeft is 4.05 and xRingTStückRight is 3.95. For
            // any other direction the two values swap.
            var insertionOrientation = sideParameter.UpperPipeDirection == CntDirection.Right ? 1 : -1;
            var xRingTStückLeft = sideParameter.AusfädelungsXPosition1 + RingTstückWidthHalf * insertionOrientation;
            var xRingTStückRight = sideParameter.AusfädelungsXPosition1 - RingTstückWidthHalf * insertionOrientation;

            //Anschlusspunkt oben von A
            var anschlussPointSide1 = new CntPathPoint(sideParameter.GetUpperPointSide1(), PipeLayer);

            //angehendes Ende A
            var ausfädelungsStart1 = anschlussPointSide1.LinkHorizontalMovedTo(xRingTStückLeft);


            //Symbol Ringtstueck
            var yRingTStückInsertion = RingTstückInsertionPosY + entityLineStartY;
            // With MinYPos 10, the symbol and both side points sit at y 10.6, and the third point
            // sits at 10.65.
            var posRingTStückLeft = new Point3d(xRingTStückLeft, yRingTStückInsertion, 0);
            var posRingTStückRight = new Point3d(xRingTStückRight, yRingTStückInsertion, 0);
            var ausfädelungsRingTStückLeft = new Point3d(
                sideParameter.AusfädelungsXPosition1 - RingTstückWidthHalf,
                yRingTStückInsertion,
                0);
            var ausfädelungsRingTStückBottom = new Point3d(
                sideParameter.AusfädelungsXPosition1,
                yRingTStückInsertion + RingTstückHeightHalf,
                0);
            var ringTStück = new CntPathSymbol(posRingTStückLeft, ausfädelungsRingTStückLeft, ausfädelungsRingTStückBottom, "RINGTSTUECK_KLEIN", PipeLayer, "DEND_OBJ_TW");
            // The symbol itself becomes the next path point, so the valve series built below
            // starts at the T-piece instead of at a plain bend.
            ausfädelungsStart1.NextPathPoint = ringTStück;


            //nach oben gehendes Ende von A
            var absperrung = GetAbsperrung(rbzConfig);
            var hasZähler = HasZähler(rbzConfig);

            // The valve series is chained after the T-piece, and the rise to
            // AusfädelungsYPosition1 starts from the last valve returned.
            var ausfädelungsEnd1 = CreateArmaturenReihenschaltung(ringTStück, roomBoundingBox, PipeLayer, hasZähler, absperrung)
                .LinkVerticalMovedTo(sideParameter.AusfädelungsYPosition1); // Richtung oben


            //hin zum Fallrohr von A
            var strangEnd1 = ausfädelungsEnd1.LinkHorizontalMovedTo(sideParameter.StrangXPosition);
            strangEnd1.IsStopPoint = true;
            strangEnd1.Direction = TryGetHorizontalDirection(strangEnd1.Position, ausfädelungsEnd1.Position); //Braucht die wirkliche vorherige Position


            //eigentliche Linien
            result.Add(anschlussPointSide1);

            // On a two-sided layout the lower line runs straight from side 2 to side 1, and the
            // upper side-2 line is routed into the T-piece's second connection point. On a
            // one-sided layout the lower side-1 line takes that connection.
            if (sideParameter.HasComponentsOnBothSides)
            {
                //Leitung 'unten' ist rechts im DXF, aber links in der Zeichnung
                var strangStart2 = new CntPathPoint(sideParameter.GetLowerPointSide2(), PipeLayer);
                strangStart2.LinkMovedTo(sideParameter.GetLowerPointSide1());
                result.Add(strangStart2);

                //Leitung 'oben' ist links im DXF, aber rechts in der Zeichnung
                var ausfädelungsStart2 = new CntPathPoint(sideParameter.GetUpperPointSide2(), PipeLayer);
                ausfädelungsStart2
                    .LinkHorizontalMovedTo(posRingTStückRight.X) //zum RingTstueck
                    .LinkMovedTo(posRingTStückRight); //zum RingTstueck
                result.Add(ausfädelungsStart2);
            }
            else
            {
                //Leitung 'unten' ist rechts im DXF, aber links in der Zeichnung
                var strangStart1 = new CntPathPoint(sideParameter.GetLowerPointSide1(), PipeLayer);
                strangStart1
                    .LinkHorizontalMovedTo(posRingTStückRight.X) //zum RingTstueck
                    .LinkMovedTo(posRingTStückRight); //zum RingTstueck
                result.Add(strangStart1);
            }
            

            // Each entry is the start of one linked chain. The side-1 upper chain comes first,
            // followed by one further chain on a one-sided layout or two on a two-sided layout.
            return result;
        }
    }
}
