/*
 * Wraps a LineSegment3d as a drawing line and derives its length, midpoint, verticality and slope
 * from the two end points. Setting StartPoint or EndPoint replaces the whole segment, while
 * TransformBy edits the segment in place. Bounding boxes and point tests work on the segment or a
 * clone of it. GetIntersectionPoint rejects far-apart lines by their bounding blocks before it
 * computes a crossing. Scaling is a two-step protocol: InitScaleData snapshots both end points,
 * and the other scale methods rebuild the line from that snapshot.
 */
using System;
using System.Linq;
using Talrovel.Studio.CadApi.ATFramework;
using Talrovel.Studio.CadApi.DocumentHandling;
using Teigha.DatabaseServices;
using Teigha.Geometry;
using System.Collections.Generic;

namespace Talrovel.Studio.CadApi.GraphicPrimitives
{
    /// <summary>
    /// Represents a graphic line.
    /// </summary>
    public class CadLine : CadGraphicObject, ISupportsFiltering
    {
        #region constants

        public const CadObjectType CADOBJECT_TYPE = CadObjectType.Line;

        public const double MinimumLength = 0.001;

        #endregion

        #region fields

        /// <summary>
        /// The <see cref="LineSegment3d"/> instance that was used to construct this line.
        /// </summary>
        private LineSegment3d _lineSegment3d;

        #endregion

        #region properties

        /// <summary>
        /// The length of the line.
        /// </summary>
        public double Length
        {
            get { return this.StartPoint.DistanceTo(this.EndPoint); }
        }

        /// <summary>
        /// The center point of the line.
        /// </summary>
        public override Point3d CenterPoint
        {
            get { return this.LineSegment3d.MidPoint; }
        }

        /// <summary>
        /// The start point of the line segment.
        /// </summary>
        public Point3d StartPoint
        {
            get { return this.LineSegment3d.StartPoint; }
            // If no segment exists yet, the end point defaults to the origin, because reading
            // EndPoint would dereference null. For example, new CadLine() followed by StartPoint =
            // (1,2,0) gives (1,2,0)-(0,0,0).
            set { this.LineSegment3d = new LineSegment3d(value, this.LineSegment3d == null ? Point3d.Origin : this.EndPoint); }
        }

        /// <summary>
        /// The end point of the line segment.
        /// </summary>
        public Point3d EndPoint
        {
            get { return this.LineSegment3d.EndPoint; }
            // Mirrors the StartPoint setter: with no segment yet, the start point defaults to the
            // origin.
            set { this.LineSegment3d = new LineSegment3d(this.LineSegment3d == null ? Point3d.Origin : this.StartPoint, value); }
        }

        /// <summary>
        /// The <see cref="LineSegment3d"/> instance that was used to construct this line.
        /// </summary>
        public LineSegment3d LineSegment3d
        {
            // Null until a constructor with points, SetPoints or one of the point setters runs.
            // Until then every member that reads the segment throws NullReferenceException.
            get { return this._lineSegment3d; }
            set { this._lineSegment3d = value; }
        }

        /// <summary>
        /// Querries for a vertical line.
        /// </summary>
        public bool IsVertical
        {
            // Compares X exactly, with no tolerance, and ignores Y and Z.
            get { return this.StartPoint.X == this.EndPoint.X; }
        }

        /// <summary>
        /// Gets the steigung (M-Wert der Strecke)
        /// </summary>
        public double Steigung
        {
            get
            {
                // A vertical line returns NaN instead of dividing by zero. Otherwise the result is
                // the Y difference over the X difference, so (0,0,0) to (2,4,0) gives (0-4)/(0-2)
                // = 2.
                if (this.IsVertical)
                {
                    return double.NaN;
                }
                else return (this.StartPoint.Y - this.EndPoint.Y) / (this.StartPoint.X - this.EndPoint.X);
            }
        }

        #endregion

        #region constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="CadLine"/> class.
        /// </summary>
        public CadLine()
        {
        }

        public CadLine(Point3d p1, Point3d p2)
        {
            this.SetPoints(p1, p2);
        }

        #endregion

        #region public methods

        public void SetPoints(Point3d startPoint, Point3d endPoint)
        {
            this.LineSegment3d = new LineSegment3d(startPoint, endPoint);
        }

        /// <summary>
        /// Gets this <see cref="CadLine"/> as a collection of its start and end point.
        /// </summary>
        /// <returns></returns>
        public Point3d[] GetPoints()
        {
            return new Point3d[]
            {
                this.StartPoint,
                this.EndPoint
            };
        }

        #region overrides

        public override void Validate(CadDocument cadDocument)
        {
            base.Validate(cadDocument);

            // Runs after the base checks. A line whose start equals its end fails with
            // InvalidObjectException.
            if (this.IsZeroLength())
                throw new InvalidObjectException("I cannot create a zero length line.");
        }

        /// <summary>
        /// Prüft, ob die Linie nur ein Zeichnungspunkt ist.
        /// </summary>
        /// <returns>Linie hat nur einen Punkt.</returns>
        public bool IsZeroLength()
        {
            return this.StartPoint == this.EndPoint;
        }

        public override string ToStringSubClassInfo()
        {
            return string.Format("{0}, {1}", this.StartPoint, this.EndPoint);
        }

        public override BoundingBox GetBoundingBox()
        {
            return this.CalculateBoundingBox(this.LineSegment3d);
        }

        public override BoundingBox GetTransformedBoundingBox(Matrix3d transformation)
        {
            // Clones the segment so the line itself is not moved by the trial transformation.
            LineSegment3d transformedLineSegment3D = this.LineSegment3d.Clone() as LineSegment3d;
            transformedLineSegment3D.TransformBy(transformation);
            return this.CalculateBoundingBox(transformedLineSegment3D);
        }

        public override void TransformBy(Matrix3d transformMatrix)
        {
            // Changes the existing segment in place, so any caller holding the instance returned
            // by LineSegment3d sees the change.
            this.LineSegment3d.TransformBy(transformMatrix);
        }

        private BoundingBox CalculateBoundingBox(LineSegment3d lineSegment3D)
        {
            // The two end points alone span the box, which is enough for a straight segment.
            return new BoundingBox(lineSegment3D.StartPoint, lineSegment3D.EndPoint);
        }

        public override bool IsPointOn(Point3d point)
        {
            return this.LineSegment3d.IsOn(point);
        }

        public override bool IsPointInside(Point3d point, Tolerance tolerance)
        {
            Point3dCollection point3dCollection = new Point3dCollection();
            Curve3d curve3d1 = this.LineSegment3d;
            // Builds a temporary segment from the point to the line's midpoint.
            using (LineSegment3d segment3d = new LineSegment3d(point, this.CenterPoint))
            using (Curve3d curve3d2 = segment3d)
            {
                // ExtendBoth treats both curves as infinite lines, so the collection holds their
                // crossing when there is exactly one.
                IntersectWith(curve3d1, curve3d2, Intersect.ExtendBoth, point3dCollection, IntPtr.Zero, IntPtr.Zero);
            }
            // Without exactly one crossing the distance becomes double.MaxValue, so any finite
            // distance to the midpoint passes the test below.
            double distanceToSegment = point3dCollection.Count != 1 ? double.MaxValue : point3dCollection[0].DistanceTo(this.CenterPoint);
            // The point counts as inside when it is closer to the midpoint than the crossing is.
            return point.DistanceTo(this.CenterPoint) < distanceToSegment;
        }
        #endregion

        #region overrides for scaling???
        public struct ScaleData
        {
            public Point3d _startPoint;
            public Point3d _endPoint;
        }

        /// <summary>
        /// InitScaleData fills this with the end points. The rebuild methods read it but never
        /// update it, so repeated scaling does not compound.
        /// </summary>
        public CadLine.ScaleData _scaleData;

        public override void InitScaleData()
        {
            this._scaleData._startPoint = this.LineSegment3d.StartPoint;
            this._scaleData._endPoint = this.LineSegment3d.EndPoint;
        }

        public override void MultiplyScaleData(double scaleFactor)
        {
            // Scales each coordinate about the origin rather than the midpoint, so start (1,2,0)
            // with factor 3 becomes (3,6,0).
            Point3d point3d1 = new Point3d(scaleFactor * this._scaleData._startPoint.X, scaleFactor * this._scaleData._startPoint.Y, scaleFactor * this._scaleData._startPoint.Z), point3d2 = new Point3d(scaleFactor * this._scaleData._endPoint.X, scaleFactor * this._scaleData._endPoint.Y, scaleFactor * this._scaleData._endPoint.Z);
            this.LineSegment3d.Set(point3d1, point3d2);
            this.StartPoint = point3d1;
            this.EndPoint = point3d2;
        }

        public override void DivideScaleData(double scaleFactor)
        {
            // Divides each coordinate by the factor about the origin. A factor of 0 gives infinite
            // or NaN coordinates.
            Point3d point3d1 = new Point3d(this._scaleData._startPoint.X / scaleFactor, this._scaleData._startPoint.Y / scaleFactor, this._scaleData._startPoint.Z / scaleFactor), point3d2 = new Point3d(this._scaleData._endPoint.X / scaleFactor, this._scaleData._endPoint.Y / scaleFactor, this._scaleData._endPoint.Z / scaleFactor);
            this.LineSegment3d.Set(point3d1, point3d2);
            this.StartPoint = point3d1;
            this.EndPoint = point3d2;
        }

        public override void AssignScaleData()
        {
            // Maps the snapshot points through this object's Definition matrix and then sets the
            // end points one after the other, each setter building a new segment.
            LineSegment3d lineSegment3d = new LineSegment3d(this._scaleData._startPoint.TransformBy(this.Definition), this._scaleData._endPoint.TransformBy(this.Definition));
            this.StartPoint = lineSegment3d.StartPoint;
            this.EndPoint = lineSegment3d.EndPoint;
        }
        #endregion

        /// <summary>
        /// Berechnet den Schnittpunkt zwischen zwei CadLines
        /// </summary>
        /// <param name="Line">anderen Linie</param>
        /// <returns>Schnittpunkt</returns>
        public Point3d? GetIntersectionPoint(CadLine line)
        {
            Point3d? intersectionPoint;

            Curve3d firstCurve = this.LineSegment3d;
            Curve3d secondCurve = line.LineSegment3d;

            // If the bounding blocks of the two segments do not touch, the lines cannot cross, so
            // null is returned without an intersection test.
            if (!firstCurve.BoundBlock.GetMinimumDistanceTo(secondCurve.BoundBlock).IsZero())
                return null;

            Point3dCollection point3dCollection = new Point3dCollection();

            // OnBothOperands limits the crossing to the segments themselves, not their extensions.
            IntersectWith(firstCurve, secondCurve, Intersect.OnBothOperands, point3dCollection, IntPtr.Zero, IntPtr.Zero);

            // Each candidate is checked again against both segments with IsOn before it is
            // accepted.
            Func<Point3d, bool> pointIsOnLine = delegate(Point3d point3D)
            {
                return this.LineSegment3d.IsOn(point3D) && line.LineSegment3d.IsOn(point3D);
            };

            List<Point3d> points = new List<Point3d>();
            points.AddRange(point3dCollection.Cast<Point3d>().Where(point => pointIsOnLine(point)));

            // Only the first accepted point is returned. With no accepted point the result is
            // null.
            if (points.Count > 0)
                intersectionPoint = points.First();
            else
                intersectionPoint = null;

            return intersectionPoint;
        }

        #endregion
    }
}
