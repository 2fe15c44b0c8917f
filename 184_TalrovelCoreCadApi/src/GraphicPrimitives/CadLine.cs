using System;
using System.Collections.Generic;
using System.Linq;
using Talrovel.Common.Exceptions;
using Teigha.Geometry;

namespace Talrovel.Core.CadApi.GraphicPrimitives
{
    /// <summary>
    /// Abstraction of <see cref="CadLine"/>.
    /// </summary>
    public class CadLine : CadGraphicObject, ISupportsFiltering
    {
        /// <summary>
        /// Indicates DxfObject type.
        /// </summary>
        public const CadObjectType CADOBJECT_TYPE = CadObjectType.Line;

        /// <summary>
        /// Indicates the minimum length of a line. Under this length a line has no relevant length, so it could be surpressed to be drawn.
        /// </summary>
        public const double MinimumLength = 0.001;

        /// <summary>
        /// Initializes a new instance of the <see cref="CadLine"/> class.
        /// </summary>
        public CadLine()
        {
            LineSegment3d = new LineSegment3d();
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="CadLine"/> class.
        /// </summary>
        /// <param name="p1">First point in Cad Coordinates.</param>
        /// <param name="p2">Second point in Cad Coordinates.</param>
        public CadLine(Point3d p1, Point3d p2)
        {
            SetPoints(p1, p2);
        }

        /// <summary>
        /// Adds the specified start- and endpoints to a <see cref="CadLine"/> object.
        /// </summary>
        /// <param name="startPoint">Start point of line.</param>
        /// <param name="endPoint">End point of line.</param>
        public void SetPoints(Point3d startPoint, Point3d endPoint)
        {
            LineSegment3d = new LineSegment3d(startPoint, endPoint);
        }

        /// <summary>
        /// Gets the start and end point.
        /// </summary>
        /// <returns>A pair of start and end point.</returns>
        public Point3d[] GetPoints()
        {
            // Returns the points of the live segment.
            return new Point3d[2] { StartPoint, EndPoint };
        }

        /// <summary>
        /// Validates this instance.
        /// </summary>
        /// <param name="drawing">The document.</param>
        /// <exception cref="InvalidUserOperationException">Throws when the line is too short (shorter than 1 mm.)</exception>
        public override void Validate(IDrawing drawing)
        {
            // MinimumLength is 0.001 drawing units, which the message treats as 1 mm.
            if (StartPoint.DistanceTo(EndPoint) < MinimumLength)
            {
                // Generate an user exception
                throw new InvalidUserOperationException(@"Startpunkt und Endpunkt einer Linie müssen mindestens 1 mm auseinander liegen. Bitte wählen Sie eine andere Linienführung.", false);
            }
        }

        /// <summary>
        /// Checks whether the length of a line is rather small than the possible length. 
        /// </summary>
        /// <returns><code>True</code> when its small, otherwise <code>false</code>.</returns>
        public bool IsZeroLength()
        {
            return Length < MinimumLength;
        }

        #region Overrides of Primitives

        public override string ToStringSubClassInfo()
        {
            var result = $"Go={"LINE"}\n";
            result += $"Startpt: x={StartPoint.X:f1} y={StartPoint.Y:f1} z={StartPoint.Z:f1}\n";
            result += $"Endpt: x={EndPoint.X:f1} y={EndPoint.Y:f1} z={EndPoint.Z:f1}\n";
            return result;
        }

        /// <summary>
        /// Gets the center point of a <see cref="CadLine"/> as <see cref="Point3d"/> object.
        /// </summary>
        public override Point3d CenterPoint => LineSegment3d.MidPoint;

        /// <summary>
        /// Gets the bounding box.
        /// </summary>
        /// <returns>
        /// The calculated bounding box.
        /// </returns>
        public override BoundingBox GetBoundingBox()
        {
            return CalculateBoundingBox(LineSegment3d);
        }

        public BoundingBox GetExpandedBoundingBox(double scale)
        {
            BoundingBox bb = GetBoundingBox();

            // berechnete wird ein verschobenes Rechteck mit einem frei wählbarer skalierter Breite,
            // und an den Eckpunkten das BoundingBox while mitgeben wird
            LineSegment3d line = this.LineSegment3d;
            // Offsets both ends on each side of the line by scale units and adds the four corners
            // to the box. A zero-length line has no direction, so its result depends on
            // GetPerpendicularVector.
            Vector3d perpendicularVector = line.Direction.GetPerpendicularVector() * scale;

            Point3d startNeu1 = line.StartPoint + perpendicularVector;
            Point3d startNeu2 = line.StartPoint - perpendicularVector;

            Point3d endNeu1 = line.EndPoint + perpendicularVector;
            Point3d endNeu2 = line.EndPoint - perpendicularVector;

            bb.Add(startNeu1);
            bb.Add(startNeu2);
            bb.Add(endNeu1);
            bb.Add(endNeu2);
            return bb;
        }

        /// <summary>
        /// Gets the transformed bounding box.
        /// </summary>
        /// <param name="transformation">The transformation.</param>
        /// <returns>The calculated transformed bounding box.</returns>
        public override BoundingBox GetTransformedBoundingBox(Matrix3d transformation)
        {
            // Copies the segment so that the transform does not change the stored line.
            LineSegment3d temp = new LineSegment3d(LineSegment3d.StartPoint, LineSegment3d.EndPoint);
            temp.TransformBy(transformation);
            return CalculateBoundingBox(temp);
        }

        /// <summary>
        /// Transforms the current <see cref="CadLine"/> by the given matrix.
        /// </summary>
        /// <param name="transformMatrix">The transform matrix.</param>
        public override void TransformBy(Matrix3d transformMatrix)
        {
            LineSegment3d.TransformBy(transformMatrix);
        }

        /// <summary>
        /// Calculates the bounding box.
        /// </summary>
        /// <param name="lineSegment3D">The line segment3 d.</param>
        /// <returns>
        /// A box around the given <see cref="LineSegment3d"/>.
        /// </returns>
        private BoundingBox CalculateBoundingBox(LineSegment3d lineSegment3D)
        {
            // Passes the start and end points as two corners. For a diagonal line the box spans
            // both of them, whatever their order.
            return new BoundingBox(lineSegment3D.StartPoint, lineSegment3D.EndPoint);
        }

        /// <summary>
        /// Returns whenever the given <see cref="Point3d"/> is on the <see cref="CadLine"/>.
        /// </summary>
        /// <param name="point">A point to check.</param>
        /// <returns>Returns <code>true</code> when the <paramref name="point"/> is exactly on the <see cref="CadLine"/>, otherwise <code>false</code>.</returns>
        public override bool IsPointOn(Point3d point)
        {
            return LineSegment3d.IsOn(point);
        }

        /// <summary>
        /// Returns whenever the given <see cref="Point3d"/> is in the <see cref="CadLine"/> in a <see cref="Tolerance"/>.
        /// </summary>
        /// <param name="point">A point to check.</param>
        /// <param name="tolerance">Tolerance to use for checks.</param>
        /// <returns>Returns <code>true</code> when the <paramref name="point"/> is in the <see cref="CadLine"/> in the given <paramref name="tolerance"/>, otherwise <code>false</code>.</returns>
        public override bool IsPointInside(Point3d point, Tolerance tolerance)
        {
            return LineSegment3d.IsOn(point, tolerance);
        }

        #endregion

        /// <summary>
        /// A Dto for scale a <see cref="CadLine"/>.
        /// </summary>
        public struct ScaleData
        {
            /// <summary>
            /// Start point.
            /// </summary>
            public Point3d _startPoint;

            /// <summary>
            /// End point.
            /// </summary>
            public Point3d _endPoint;
        }

        /// <summary>
        /// Scale Data DTO for the scale of this object
        /// </summary>
        public ScaleData _scaleData;

        /// <summary>
        /// Initialize internal scale data.
        /// </summary>
        public override void InitScaleData()
        {
            _scaleData._startPoint = StartPoint;
            _scaleData._endPoint = EndPoint;
        }

        /// <summary>
        /// Multiply internal scale data.
        /// </summary>
        /// <param name="scaleFactor">Scale factor for multiplication.</param>
        public override void MultiplyScaleData(double scaleFactor)
        {
            if (DoNotUseAdapterScaleFactor)
                return;
            _scaleData._startPoint = _scaleData._startPoint.MultiplyBy(scaleFactor);
            _scaleData._endPoint = _scaleData._endPoint.MultiplyBy(scaleFactor);
        }

        /// <summary>
        /// Divide internal scale data.
        /// </summary>
        /// <param name="scaleFactor">Scale factor for division.</param>
        public override void DivideScaleData(double scaleFactor)
        {
            if (DoNotUseAdapterScaleFactor)
                return;
            _scaleData._startPoint = _scaleData._startPoint.DivideBy(scaleFactor);
            _scaleData._endPoint = _scaleData._endPoint.DivideBy(scaleFactor);
        }

        /// <summary>
        /// Applies the internal scale data onto the original primitive.
        /// </summary>
        public override void AssignScaleData()
        {
            SetPoints(_scaleData._startPoint, _scaleData._endPoint);
        }

        /// <summary>
        /// Gets the length of the <see cref="CadLine"/> between the start and end point.
        /// </summary>
        /// <returns>Length of the <see cref="CadLine"/> between the start and end point.</returns>
        public double Length => LineSegment3d.Length;

        public Point3d? GetIntersectionPoint(CadLine line)
        {
            List<Point3d> points = null;
            // A line compared with an object of the same handle returns null and is not
            // intersected with itself. Fresh objects all share the empty handle, so they never
            // intersect one another.
            if (line.Handle != Handle)
            {
                Point3d[] temp;
                try
                {
                    // Intersection uses a point tolerance of MinimumLength.
                    temp = line.LineSegment3d.IntersectWith(LineSegment3d, new Tolerance(0, MinimumLength));
                }
                catch (Teigha.Runtime.Exception e)
                {
                    // InvalidInput, for example from degenerate segments, is treated as no
                    // intersection. Any other error is rethrown.
                    if (e.ErrorStatus == Teigha.Runtime.ErrorStatus.InvalidInput)
                    {
                        return null;
                    }
                    throw;
                }

                if (temp != null)
                {
                    points = new List<Point3d>();
                    // Duplicate points are removed by exact equality, then only the first is
                    // returned.
                    foreach (var point3D in temp.Where(point3D => !points.Contains(point3D)))
                    {
                        points.Add(point3D);
                    }
                }
            }

            // An empty intersection array makes First throw; null is returned only when the array
            // is null.
            return points?.First();
        }

        /// <summary>
        /// Gets or sets the start point of the CADLine.
        /// </summary>
        /// <value>
        /// Start point of the CADLine.
        /// </value>
        public Point3d StartPoint
        {
            get { return LineSegment3d.StartPoint; }
            // Rebuilds the segment and keeps the current end point. Assigning StartPoint and then
            // EndPoint produces the same result as calling SetPoints.
            set { LineSegment3d = new LineSegment3d(value, LineSegment3d.EndPoint); }
        }

        /// <summary>
        /// Gets or sets the end point of the CADLine
        /// </summary>
        /// <value>
        /// End point of the CADLine
        /// </value>
        public Point3d EndPoint
        {
            get { return LineSegment3d.EndPoint; }
            set { LineSegment3d = new LineSegment3d(LineSegment3d.StartPoint, value); }
        }

        /// <summary>
        /// Gets or sets the curve which represent this line
        /// </summary>
        public LineSegment3d LineSegment3d { get; set; }

        /// <summary>
        /// Both comparisons use the length tolerance on a single coordinate, so any segment shorter
        /// than MinimumLength is both vertical and horizontal.
        /// </summary>
        public bool IsVertical => Math.Abs(StartPoint.X - EndPoint.X) < MinimumLength;

        public bool IsHorizontal => Math.Abs(StartPoint.Y - EndPoint.Y) < MinimumLength;

        public bool IsParallelTo(CadLine other)
        {
            return LineSegment3d.IsParallelTo(other.LineSegment3d);
        }
    }
}
