/*
 * Models an axis-aligned box as two corner points, and recomputes every corner, edge midpoint,
 * centre and extent from them on each read. The two-point constructors and Add keep pt1 as the
 * per-axis minimum and pt2 as the maximum. Scaling, translating and transforming each build a new
 * box through that sorting constructor. Callers grow a box with Add and can ask it for a
 * connection point toward another point, or whether it overlaps another box.
 */
using System;
using System.Linq;
using Teigha.Geometry;
using System.Xml.Serialization;

namespace Talrovel.Studio.CadApi.GraphicPrimitives
{
    public class BoundingBox
    {
        /// <summary>
        /// Width, Height and Depth read pt1 and pt2 directly and take Math.Abs, so those extents
        /// hold whichever corner is lower.
        /// </summary>
        private Point3d pt1;
        private Point3d pt2;

        public Point3d TopLeft
        {
            get
            {
                // Mixes the two corners per axis: the smallest X with the largest Y and Z.
                // BottomRight below does the opposite.
                return new Point3d(Math.Min(pt1.X, pt2.X), Math.Max(pt1.Y, pt2.Y), Math.Max(pt1.Z, pt2.Z));
            }
        }

        public Point3d TopRight
        {
            get
            {
                return GetMaximumPoint(this.pt1, this.pt2);
            }
            private set
            {
                this.pt2 = value;
            }
        }

        public Point3d TopCenter
        {
            get
            {
                return this.TopLeft + (this.TopRight - this.TopLeft) / 2;
            }
        }

        public Point3d BottomLeft
        {
            get
            {
                return GetMinimumPoint(this.pt1, this.pt2);
            }
            private set
            {
                this.pt1 = value;
            }
        }

        public Point3d BottomRight
        {
            get
            {
                return new Point3d(Math.Max(pt1.X, pt2.X), Math.Min(pt1.Y, pt2.Y), Math.Min(pt1.Z, pt2.Z));
            }
        }

        public Point3d BottomCenter
        {
            get
            {
                return this.BottomLeft + (this.BottomRight - this.BottomLeft) / 2;
            }
        }

        public Point3d LeftCenter
        {
            get
            {
                return this.BottomLeft + (this.TopLeft - this.BottomLeft) / 2;
            }
        }

        public Point3d RightCenter
        {
            get
            {
                return this.BottomRight + (this.TopRight - this.BottomRight) / 2;
            }
        }

        public Point3d CenterPoint
        {
            get
            {
                return this.BottomLeft + (this.TopRight - this.BottomLeft) / 2;
            }
        }

        public double Width
        {
            get
            {
                return Math.Abs(this.pt2.X - this.pt1.X);
            }
        }

        public double Height
        {
            get
            {
                return Math.Abs(this.pt2.Y - this.pt1.Y);
            }
        }

        public double Depth
        {
            get
            {
                return Math.Abs(this.pt2.Z - this.pt1.Z);
            }
        }

        /// <summary>
        /// Leaves both corners at the origin, which IsEmpty treats as empty, so the first Add takes
        /// its corners from the added box or point.
        /// </summary>
        public BoundingBox() { }

        public BoundingBox(double width, double height)
            : this(Point3d.Origin, new Point3d(width, height, 0))
        {
        }

        /// <summary>
        /// Rotates the two stored corners in the XY plane about CenterPoint and re-sorts them.
        /// Rotating (0,0)-(4,2) by 90 degrees moves the corners to (3,-1) and (1,3), giving the box
        /// (1,-1)-(3,3).
        /// </summary>
        public BoundingBox RotateTo(double angleInDegree)
        {
            return this.TransformBy(Matrix3d.Rotation(angleInDegree * Math.PI / 180.0, Vector3d.ZAxis, this.CenterPoint));
        }

        public BoundingBox(Point3d p1, Point3d p2)
        {
            this.BottomLeft = GetMinimumPoint(p1, p2);
            this.TopRight = GetMaximumPoint(p1, p2);
        }

        public BoundingBox(Point3d p1)
        {
            this.pt1 = p1;
            this.pt2 = p1;
        }

        /// <summary>
        /// Half the width and half the height go each way from the centre, so centre (2,1) with
        /// width 4 and height 2 yields (0,0)-(4,2). Z stays at the centre's value.
        /// </summary>
        public BoundingBox(Point3d centerPoint, double width, double height)
            : this(centerPoint - new Vector3d(width / 2, height / 2, 0), centerPoint + new Vector3d(width / 2, height / 2, 0))
        {
        }

        public bool Contains(BoundingBox smallerBox)
        {
            return this.Contains(smallerBox.BottomLeft) && this.Contains(smallerBox.TopRight);
        }

        public bool Contains(Point3d point)
        {
            return this.IsPointInside(point);
        }

        public void Add(BoundingBox box)
        {
            // Null and empty boxes are skipped. An empty receiver copies the other box's corners,
            // so a default box does not stretch the union out to the origin.
            if (box == null || box.IsEmpty()) return;
            if (this.IsEmpty())
            {
                this.BottomLeft = box.BottomLeft;
                this.TopRight = box.TopRight;
                return;
            }
            Point3d bottomLeft = GetMinimumPoint(this.BottomLeft, box.BottomLeft);
            Point3d topRight = GetMaximumPoint(this.TopRight, box.TopRight);
            this.BottomLeft = bottomLeft;
            this.TopRight = topRight;
        }

        public void Add(Point3d point)
        {
            if (this.IsEmpty())
            {
                this.BottomLeft = point;
                this.TopRight = point;
                return;
            }
            Point3d bottomLeft = GetMinimumPoint(this.BottomLeft, point);
            Point3d topRight = GetMaximumPoint(this.TopRight, point);
            this.BottomLeft = bottomLeft;
            this.TopRight = topRight;
        }

        public bool IsEmpty()
        {
            // Emptiness means both corners sit exactly at the origin, so a box reduced to the
            // origin point also reports empty.
            return this.pt1 == Point3d.Origin && this.pt2 == Point3d.Origin;
        }

        public CadPolyLine AsPolyLine()
        {
            return null;
        }

        public Point3d[] AsPointArray()
        {
            return new Point3d[] { this.TopLeft, this.TopRight, this.BottomRight, this.BottomLeft, this.TopLeft };
        }

        public Point3d GetNearestPointTo(Point3d refPoint, Point3d otherPoint)
        {
            // Picks whichever of the four edge midpoints lies closest to refPoint by straight-line
            // distance.
            Point3d[] connectionPoints = new Point3d[] { this.TopCenter, this.BottomCenter, this.LeftCenter, this.RightCenter };
            return connectionPoints.OrderBy(pt => pt.DistanceTo(refPoint)).First();
        }

        public Point3d GetNearestPointTo(Point3d refPoint)
        {
            // Each offset from the centre is divided by the half-extent on its axis. For
            // (0,0)-(4,2) and refPoint (5,1.5) the ratios are 1.5 and 0.5, so the horizontal
            // branch returns RightCenter (4,1). Ties go to the horizontal sides.
            double horizontalArea = Math.Abs(this.CenterPoint.X - refPoint.X) / (this.Width / 2);
            double verticalArea = Math.Abs(this.CenterPoint.Y - refPoint.Y) / (this.Height / 2);
            if (horizontalArea >= verticalArea)
            {
                return CenterPoint.X >= refPoint.X ? this.LeftCenter : this.RightCenter;
            }
            else
            {
                return CenterPoint.Y >= refPoint.Y ? this.BottomCenter : this.TopCenter;
            }
        }

        /// <summary>
        /// Retourneert het dichtste connecterpunt dat onder of boven in het BB ligt.
        /// </summary>
        /// <param name="refPoint">Het refPoint waarnaast gezocht wordt</param>
        /// <returns>Het connectiepunt onder of boven het BB. Wordt horizontaal links uitgelijnd.</returns>
        public Point3d GetNearestEckPointTo(Point3d refPoint)
        {
            // A refPoint between the top and bottom edges, edges included, falls back to the
            // centre.
            if (refPoint.Y > this.TopLeft.Y) return this.TopLeft;
            if (refPoint.Y < this.BottomLeft.Y) return this.BottomLeft;
            return this.CenterPoint;
        }

        public Point3d? GetNearestVerticalConnectionPoint(Point3d refPoint)
        {
            // Uses the same vertical test as GetNearestEckPointTo, but a refPoint within the box's
            // vertical range yields null instead of the centre.
            if (refPoint.Y > this.TopLeft.Y) return this.TopLeft;
            if (refPoint.Y < this.BottomLeft.Y) return this.BottomLeft;
            return null;
        }

        public BoundingBox DivideBy(double value)
        {
            // Scales both corners about the origin, not about the box centre. The constructor
            // re-sorts the corners, so a negative factor still gives min/max order.
            return new BoundingBox(this.pt1 / value, this.pt2 / value);
        }

        public BoundingBox MultiplyBy(double value)
        {
            return new BoundingBox(this.pt1 * value, this.pt2 * value);
        }

        public BoundingBox TransformBy(Matrix3d transformation)
        {
            return new BoundingBox(this.pt1.TransformBy(transformation), this.pt2.TransformBy(transformation));
        }

        public BoundingBox GetInflatedBoundingBox(double value)
        {
            // Grows X and Y by value on every side and leaves Z unchanged: (0,0)-(4,2) inflated by
            // 1 becomes (-1,-1)-(5,3).
            return new BoundingBox(this.BottomLeft + new Vector3d(value * -1, value * -1, 0), this.TopRight + new Vector3d(value, value, 0));
        }

        public bool HasIntersectionWith(BoundingBox boundingBox)
        {
            if (this.Contains(boundingBox) || boundingBox.Contains(this)) return true;
            foreach (LineSegment3d line in this.GetLineSegments())
            {
                var intersections = boundingBox.GetLineSegments()
                    .Select(item =>
                    {
                        // Tests every edge of this box against every edge of the other. The first
                        // pair that yields any intersection point ends the search with true.
                        Point3d[] points = line.IntersectWith(item);
                        return new { Segment = item, Intersection = points != null && points.Length > 0 ? points[0] : (Point3d?)null };
                    })
                    .Where(a => a.Intersection.HasValue)
                    .Select(a => a.Intersection);
                if (intersections.Any()) return true;
            }
            return false;
        }

        public static BoundingBox operator +(BoundingBox box, Vector3d offsetVector)
        {
            return new BoundingBox(box.pt1 + offsetVector, box.pt2 + offsetVector);
        }

        protected static Point3d GetMinimumPoint(Point3d p1, Point3d p2)
        {
            return new Point3d(Math.Min(p1.X, p2.X), Math.Min(p1.Y, p2.Y), Math.Min(p1.Z, p2.Z));
        }

        protected static Point3d GetMaximumPoint(Point3d p1, Point3d p2)
        {
            return new Point3d(Math.Max(p1.X, p2.X), Math.Max(p1.Y, p2.Y), Math.Max(p1.Z, p2.Z));
        }

        public LineSegment3d[] GetLineSegments()
        {
            return new LineSegment3d[]{
                new LineSegment3d(this.TopLeft, this.TopRight),
                new LineSegment3d(this.TopRight, this.BottomRight),
                new LineSegment3d(this.BottomRight, this.BottomLeft),
                new LineSegment3d(this.BottomLeft, this.TopLeft)};
        }

        public bool IsPointInside(Point3d point)
        {
            // Bounds are inclusive, so points on an edge count as inside. Z is not compared.
            return this.BottomLeft.X <= point.X && point.X <= this.TopRight.X && this.BottomLeft.Y <= point.Y && point.Y <= this.TopRight.Y;
        }
    }
}
