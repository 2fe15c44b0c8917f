/*
 * Draws the drawing frame as two nested rectangles inside a printable area given in millimetres.
 * The outer one is inset by the 4 mm paper margin, the inner one by a further 5 mm border, and
 * both are scaled to drawing units by plotScaleFactor / 1000. Static helpers give the 13 mm total
 * margin and grow a rectangle by it. Instance helpers return the working area inset 9 mm from the
 * printable area, and its corner, still in millimetres and unscaled.
 */
using System.Windows;
using Talrovel.Core.CadApi.CadFormat;
using Talrovel.Core.CadApi.GraphicPrimitives;
using Talrovel.Core.EntityModel.Enities;
using Talrovel.Core.EntityModel.Pipework.Layermodel;
using Talrovel.Studio.Hydraulic.Shared.Layermodel.Data;
using Teigha.Geometry;

namespace Talrovel.Studio.PlotWizard.Entities.Drawing
{
    public class ZeichnungsRahmenSymbol : CadSymbol<ZeichnungsRahmenEntity>
    {
        /// <summary>
        /// Sicherheitsabstand des Druckbereichs zum Rand: 4 mm
        /// </summary>
        private const double SecurityDistanceNeededAreaHorz = 4;

        /// <summary>
        /// Sicherheitsabstand des Druckbereichs zum Rand: 4 mm
        /// </summary>
        private const double SecurityDistanceNeededAreaVert = 4;

        private const double BorderThicknessHorz = 5;

        private const double BorderThicknessVert = 5;

        private const double SecurityDistancePaperHorz = 4;
        private const double SecurityDistancePaperVert = 4;

        private Rect _rectPrintableAreaInMM;
        private double _plotScaleFactor;

        /// <summary>
        /// 4 + 5 + 4 = 13 mm, the margin on one side; the paper grows by twice this in each
        /// direction.
        /// </summary>
        public static double GetNeededPaperWidth() => SecurityDistanceNeededAreaHorz + BorderThicknessHorz + SecurityDistancePaperHorz;
        public static double GetNeededPaperHeight() => SecurityDistanceNeededAreaVert + BorderThicknessVert + SecurityDistancePaperVert;

        /// <summary>
        /// Inflate adds 13 mm on every side: (0,0,100,50) becomes (-13,-13,126,76).
        /// </summary>
        public static Rect RecalculateNeededPaperWidth(Rect rectInMM)
        {
            rectInMM.Inflate(SecurityDistanceNeededAreaHorz + BorderThicknessHorz + SecurityDistancePaperHorz,
                SecurityDistanceNeededAreaVert + BorderThicknessVert + SecurityDistancePaperVert);
            return rectInMM;
        }

        /// <summary>
        /// Example: printable (0,0,420,297) deflated by 9 gives (9,9,402,279). TopRight is (Right,
        /// Y) = (411,9), the corner with the smaller Y, which is the bottom right in a y-up
        /// drawing.
        /// </summary>
        public Point3d GetDrawingHeadBasePoint()
        {
            var rect = _rectPrintableAreaInMM;
            rect.Inflate(-BorderThicknessHorz - SecurityDistanceNeededAreaHorz,
                -BorderThicknessVert - SecurityDistanceNeededAreaVert);

            return new Point3d(rect.TopRight.X, rect.TopRight.Y, 0);
        }

        /// <summary>
        /// Uses the same 9 mm inset as GetDrawingHeadBasePoint, so the base point is this
        /// rectangle's TopRight.
        /// </summary>
        public Rect GetInnerBorderRect()
        {
            var rect = _rectPrintableAreaInMM;
            rect.Inflate(-BorderThicknessHorz - SecurityDistanceNeededAreaHorz,
                -BorderThicknessVert - SecurityDistanceNeededAreaVert);
            return rect;
        }
        
        public ZeichnungsRahmenSymbol(Rect rectPrintableAreaInMM, double plotScaleFactor)
        {
            _rectPrintableAreaInMM = rectPrintableAreaInMM;
            _plotScaleFactor = plotScaleFactor;
        }

        protected override CadGraphicObject CreateCadObject()
        {
            var zeichnungsRahmen = BuildZeichnungsRahmen();
            return zeichnungsRahmen;
        }

        private CadBlockReference BuildZeichnungsRahmen()
        {
            var block = new CadBlock();
            
            var rectSecurityDistance = _rectPrintableAreaInMM;
            // The first polyline is the paper margin, 4 mm inside the printable area.
            rectSecurityDistance.Inflate(-SecurityDistancePaperHorz, -SecurityDistancePaperVert);
            block.Add(GetPolyLineFromRect(rectSecurityDistance, CadColors.WhiteBlack));

            var rectLocation = rectSecurityDistance;
            // The second polyline is the border, a further 5 mm inside.
            rectLocation.Inflate(-BorderThicknessHorz, -BorderThicknessVert);
            block.Add(GetPolyLineFromRect(rectLocation, CadColors.WhiteBlack));

            var rectEngineering = rectLocation;
            rectEngineering.Inflate(-SecurityDistanceNeededAreaHorz, -SecurityDistanceNeededAreaVert);
            
            // Inserted at the origin with scale 1 because GetPolyLineFromRect has already scaled
            // the points.
            var cadBlockReference = new CadBlockReference(block, Point3d.Origin, 1)
            {
                LayerID = LogicalLayers.Instance[TalrovelLayerId.Zeichnungsrahmen].CadLayerID
            };
            return cadBlockReference;
        }

        private CadPolyLine GetPolyLineFromRect(Rect rectInMM, CadColor color)
        {
            var polyLine = new CadPolyLine
            {
                Format = new CadFormat(color)
            };

            // Rect.Scale multiplies position and size; with factor 100, (4,4,412,289) becomes
            // (0.4,0.4,41.2,28.9). The rectangle is a copy, so the fields are not altered.
            rectInMM.Scale(_plotScaleFactor / 1000, _plotScaleFactor / 1000);

            var p1 = new Point3d(rectInMM.X, rectInMM.Y, 0);
            // The four corners run from (X,Y) up, across, and down, without repeating the first
            // point.
            var points = new[]
            {
                p1,
                new Point3d(p1.X, p1.Y + rectInMM.Height, 0),
                new Point3d(p1.X + rectInMM.Width, p1.Y + rectInMM.Height, 0),
                new Point3d(p1.X + rectInMM.Width, p1.Y, 0)
            };

            polyLine.SetPoints(points);
            return polyLine;
        }
    }
}
