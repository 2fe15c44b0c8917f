/*
 * Draws a small solid triangular arrowhead at a point along a pipe line. The triangle is stored
 * once per drawing as a block pointing along +Y with its tip at the origin. Each instance inserts
 * a reference at its position on the line, rotated so that +Y follows the line direction. With
 * CenterOnTip switched off, the insertion point is shifted forward by one arrow length.
 */
using Talrovel.Core.CadApi;
using Talrovel.Core.CadApi.CadFormat;
using Talrovel.Core.CadApi.GraphicPrimitives;
using System;
using Teigha.Geometry;

namespace Talrovel.Core.Isometric.CadBlockGeneration.IsoComponents
{
    /// <summary>
    /// Stellt einen Pfeil, welcher die Lage von Rohrdimensionsänderungen markiert, grafisch dar.
    /// </summary>
    internal class IsoDimensionChangedArrow : IsoBase
    {
        private const string DimArrowBlockName = "$DendDimArrow$";
        /// <summary>
        /// The tip sits at the origin, and the base corners at (-0.02, -0.08) and (0.02, -0.08),
        /// which gives an arrow 0.08 long and 0.04 wide.
        /// </summary>
        private const double L1Length = 0;
        private const double L2Length = 0.08;
        private const double L3Length = 0.02;
        private static double ArrowLength => L2Length;

        public bool CenterOnTip { get; set; } = true;

        public IsoDimensionChangedArrow(Point3d lineStartPosition, Point3d lineEndPosition, double percentageDistance)
            : base(lineStartPosition, lineEndPosition, percentageDistance)
        { }

        public override void AddToIsometricCadBlock(CadBlock isometricCadBlock,
            Talrovel.Core.CadApi.IDrawing drawing, Vector3d offset)
        {
            var dimArrowBlock = drawing.Blocks[DimArrowBlockName];
            if (dimArrowBlock == null)
            {
                Point3d o = Point3d.Origin;
                var arrowHeadTip = o + Vector3d.YAxis * L1Length;
                var arrowHeadLeftEdge = o - Vector3d.YAxis * L2Length - Vector3d.XAxis * L3Length;
                var arrowHeadRightEdge = o - Vector3d.YAxis * L2Length + Vector3d.XAxis * L3Length;

                var hatch = new CadHatch(new[] { arrowHeadTip, arrowHeadLeftEdge, arrowHeadRightEdge })
                {
                    HatchPattern = "SOLID",
                    Format = new CadFormat(UniversalCadFormat.Color, UniversalCadFormat.LineType,
                    CadLineWeights.LW_25),
                };

                dimArrowBlock = new CadBlock(DimArrowBlockName);
                dimArrowBlock.Add(hatch);
                drawing.Blocks.Add(dimArrowBlock);
            }
            var cadBlockRef = CreateCadBlockReference(dimArrowBlock, offset + GetOffsetXy(), 1);
            // The angle is measured from +Y to the line direction about +Z; for a line running
            // along -X it is 90 degrees.
            var angle = CadMath.RadToDeg(
                Vector3d.YAxis.GetAngleTo(LineSegment.Direction, Vector3d.ZAxis));
            cadBlockRef.RotationZ = angle;
            isometricCadBlock.Add(cadBlockRef);
        }

        private Vector3d GetOffsetXy()
        {
            // With CenterOnTip on, the tip lands exactly on Position.
            if (CenterOnTip)
                return new Vector3d(0, 0, 0);
            var directionVec = LineSegment.EndPoint - LineSegment.StartPoint;
            var percentages = ArrowLength / Math.Max(0.01, LineSegment.Length);
            return directionVec * percentages;
        }
    }
}
