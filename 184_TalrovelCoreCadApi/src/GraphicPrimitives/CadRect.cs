/*
 * Rectangle primitive stored entirely as a BoundingBox, which every query and transformation reads
 * or replaces. SetPoints builds the box from a lower-left corner plus a width and a height. The
 * ScaleData buffer holds exactly those three values, so InitScaleData, MultiplyScaleData or
 * DivideScaleData, and AssignScaleData can rebuild the box at a new scale. Area and boundary are
 * converted with a document scale factor.
 */
using System;
using Teigha.Geometry;

namespace Talrovel.Core.CadApi.GraphicPrimitives
{
    public class CadRect : CadGraphicObject, ISupportsFiltering
    {
        public const CadObjectType CADOBJECT_TYPE = CadObjectType.Rect;

        public CadRect()
        {
        }

        public CadRect(Point3d lowerLeft, double width, double height)
        {
            SetPoints(lowerLeft, width, height);
        }

        public BoundingBox BoundingBox { get; set; }

        public override BoundingBox GetBoundingBox()
        {
            return BoundingBox;
        }

        public override BoundingBox GetTransformedBoundingBox(Matrix3d transformation)
        {
            // Builds a separate box from the stored corner and size and transforms that box, so
            // the stored BoundingBox stays as it is.
            BoundingBox bb = new BoundingBox(BoundingBox.BottomLeft, BoundingBox.Width, BoundingBox.Height);
            bb = bb.TransformBy(transformation);

            return bb;
        }

        public override void TransformBy(Matrix3d transformMatrix)
        {
            BoundingBox = BoundingBox.TransformBy(transformMatrix);
        }

        public override bool IsPointOn(Point3d point)
        {
            // A point counts here only if it lies on one of the edge segments; interior points are
            // handled by IsPointInside.
            foreach (LineSegment3d l in BoundingBox.GetLineSegments())
            {
                if (l.IsOn(point))
                {
                    return true;
                }
            }

            return false;
        }

        public override bool IsPointInside(Point3d point, Tolerance tolerance)
        {
            return BoundingBox.IsPointInside(point, tolerance);
        }

        public void SetPoints(Point3d lowerLeft, double width, double height)
        {
            // The upper corner's Z is always 0, whatever lowerLeft.Z is: lowerLeft (1,2,0) with
            // width 3 and height 4 gives the corner (4,6,0).
            BoundingBox = new BoundingBox(lowerLeft,
                new Point3d(
                    (lowerLeft.X + width),
                    (lowerLeft.Y + height),
                    0));
        }

        public struct ScaleData
        {
            public Point3d _lowerLeft;
            public double _width;
            public double _height;
        }

        public ScaleData _scaleData;

        public override void AssignScaleData()
        {
            // Needs InitScaleData first; otherwise the struct's zero defaults give a zero-size box
            // at the origin.
            SetPoints(_scaleData._lowerLeft, _scaleData._width, _scaleData._height);
        }

        public double GetArea(double documentScaleFactor)
        {
            // Divides by the squared scale factor: a 200 by 100 box with factor 10 gives 20000 /
            // 100 = 200.
            return BoundingBox.Height * BoundingBox.Width * Math.Pow((1 / documentScaleFactor), 2);
        }

        public double GetBoundary(double documentScaleFactor)
        {
            // Perimeter divided by the factor: the same 200 by 100 box gives 600 / 10 = 60.
            return ((BoundingBox.Height * 2) + (BoundingBox.Width * 2)) / documentScaleFactor;
        }

        public override void InitScaleData()
        {
            _scaleData._lowerLeft = BoundingBox.BottomLeft;
            _scaleData._width = BoundingBox.Width;
            _scaleData._height = BoundingBox.Height;
        }

        public override void MultiplyScaleData(double scaleFactor)
        {
            // The corner scales about the origin together with the size, so the whole rectangle
            // scales about the origin, not about its own corner.
            if (!DoNotUseAdapterScaleFactor)
            {
                _scaleData._lowerLeft = _scaleData._lowerLeft.MultiplyBy(scaleFactor);
                _scaleData._width *= scaleFactor;
                _scaleData._height *= scaleFactor;
            }
        }

        public override void DivideScaleData(double scaleFactor)
        {
            if (!DoNotUseAdapterScaleFactor)
            {
                _scaleData._lowerLeft = _scaleData._lowerLeft.DivideBy(scaleFactor);
                _scaleData._width /= scaleFactor;
                _scaleData._height /= scaleFactor;
            }
        }

        public override bool IsValid()
        {
            // A rectangle is valid whenever its box is not empty.
            return !BoundingBox.IsEmpty();
        }

        /// <summary>
        /// Prüft ob dieses CadObjekt in der übergebenen Datei gültig ist. Ein CadObjekt darf
        /// (logisch gesehen) nur in einer Datei vorkommen.
        /// </summary>
        /// <param name="cadDocument"></param>
        public override void Validate(IDrawing cadDocument)
        {
            base.Validate(cadDocument);

            if (!IsValid())
            {
                throw new Common.Exceptions.InvalidUserOperationException(
                    "Das Objekt kann nicht gespeichert werden, da ein Rect genau " +
                    "4 Punkte beinhalten muss.", false);
            }
        }
    }
}
