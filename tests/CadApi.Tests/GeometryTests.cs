/*
 * Checks the geometry helpers built over the Teigha geometry types with small cases whose results
 * are worked out by hand: ECS alignment of a line, rotation read back from a matrix, bounding
 * boxes, segment intersection and closest points, collinearity and rays, polygon orientation,
 * centre and containment, and an inclined plane. Each test builds its input inline, and wherever a
 * helper takes a tolerance it gets Tol.
 */
using System;
using Talrovel.Core.CadApi;
using Talrovel.Core.CadApi.GraphicPrimitives;
using Talrovel.Core.CadApi.Services;
using Talrovel.Core.CadApi.TeighaExtensions;
using Teigha.Geometry;
using Xunit;

namespace CadApi.Tests
{
    public class GeometryTests
    {
        /// <summary>
        /// Both parts are 0.001; the collinearity case offsets a point by 0.0005, which lies within
        /// it.
        /// </summary>
        private static readonly Tolerance Tol = new Tolerance(0.001, 0.001);

        [Fact]
        public void EcsAlignmentTurnsTheFrameOntoTheLineDirection()
        {
            // The segment runs from (5,0,0) to the origin, along minus X, yet X still maps onto
            // plus X, so a reversed line along X does not flip the frame.
            var alongX = EcsAusrichtungsService.GetEcsAusrichtung(new LineSegment3d(new Point3d(5, 0, 0), Point3d.Origin), false);
            Assert.True(Vector3d.XAxis.TransformBy(alongX).IsEqualTo(Vector3d.XAxis, Tol));

            // nearest Y: half turn about Z in a floor plan, none in a schema
            var plan = EcsAusrichtungsService.GetEcsAusrichtung(new LineSegment3d(Point3d.Origin, new Point3d(0, 4, 0)), false);
            // Same segment as plan, only the schema flag differs, so any difference between the
            // two results comes from that flag alone.
            var schema = EcsAusrichtungsService.GetEcsAusrichtung(new LineSegment3d(Point3d.Origin, new Point3d(0, 4, 0)), true);
            Assert.True(Vector3d.XAxis.TransformBy(schema).IsEqualTo(Vector3d.YAxis, Tol));
            Assert.True(Vector3d.XAxis.TransformBy(plan).IsEqualTo(-Vector3d.YAxis, Tol));
        }

        [Fact]
        public void RotationZIsReadBackFromTheMatrix()
        {
            // The rotation centre (3,4,0) adds only a translation, so the Z angle still reads back
            // as 30 degrees and the X angle as 0.
            var m = Matrix3d.Rotation(CadMath.DegToRad(30), Vector3d.ZAxis, new Point3d(3, 4, 0));
            Assert.Equal(30, CadMath.RadToDeg(m.GetRotationZ()), 6);
            Assert.Equal(0, m.GetRotationX(), 6);
        }

        [Fact]
        public void BoundingBoxSortsCornersAndMovesWithTransformations()
        {
            // Corners are given as (5,1) and (2,4); BottomLeft takes the smaller X and Y, (2,1),
            // and Width is 5 minus 2, that is 3.
            var box = new BoundingBox(new Point3d(5, 1, 0), new Point3d(2, 4, 0));
            Assert.Equal(new Point3d(2, 1, 0), box.BottomLeft);
            Assert.Equal(3, box.Width, 9);

            // Displacing by (1,1) moves TopRight from (5,4) to (6,5).
            var moved = box.TransformBy(Matrix3d.Displacement(new Vector3d(1, 1, 0)));
            Assert.Equal(new Point3d(6, 5, 0), moved.TopRight);
            Assert.True(box.Contains(new Point3d(3, 2, 0)));
            Assert.False(box.Contains(new Point3d(6, 2, 0)));
            // The other box shares only the corner (5,4), and that already counts as an
            // intersection.
            Assert.True(box.HasIntersectionWith(new BoundingBox(new Point3d(5, 4, 0), new Point3d(7, 7, 0))));
            // Width and height are both 3 and come out as 6 each, so the argument 2 acts as a
            // factor here: 6 times 6 is 36.
            Assert.Equal(6 * 6, box.GetInflatedBoundingBox(2).Width * box.GetInflatedBoundingBox(2).Height, 9);
        }

        [Fact]
        public void SegmentsIntersectOnlyInsideBothAndVirtualIntersectionExtendsThem()
        {
            var a = new LineSegment2d(new Point2d(0, 0), new Point2d(4, 4));
            var b = new LineSegment2d(new Point2d(0, 4), new Point2d(4, 0));
            var touching = new LineSegment2d(new Point2d(4, 4), new Point2d(8, 0));
            // a and b cross at (2,2), inside both segments; touching meets a only at its end
            // (4,4), which this method leaves out.
            Assert.True(a.IntersectionWithoutStartAndEndPoints(b, Tol));
            Assert.False(a.IntersectionWithoutStartAndEndPoints(touching, Tol));

            var s1 = new LineSegment3d(new Point3d(0, 0, 0), new Point3d(1, 0, 0));
            var s2 = new LineSegment3d(new Point3d(5, 1, 0), new Point3d(5, 2, 0));
            // s1 lies on y 0 for x 0 to 1 and s2 on x 5 for y 1 to 2, so they do not meet; their
            // extended lines meet at (5,0).
            Assert.Null(s1.GetIntersectionWith(s2));
            Assert.Equal(new Point3d(5, 0, 0), s1.GetVirtualIntersectionWith(s2));
        }

        [Fact]
        public void ClosestPointOnSegmentIsClampedToTheNearerEnd()
        {
            var s = new LineSegment3d(new Point3d(0, 0, 0), new Point3d(10, 0, 0));
            // (4,3) projects to (4,0) inside the segment; (14,3) and (-2,-1) project beyond it and
            // are clamped to the ends (10,0) and (0,0).
            Assert.Equal(new Point3d(4, 0, 0), s.GetClosestPointTo_(new Point3d(4, 3, 0)));
            Assert.Equal(new Point3d(10, 0, 0), s.GetClosestPointTo_(new Point3d(14, 3, 0)));
            Assert.Equal(new Point3d(0, 0, 0), s.GetClosestPointTo_(new Point3d(-2, -1, 0)));
        }

        [Fact]
        public void CollinearityAndRay()
        {
            var s = new LineSegment3d(new Point3d(0, 0, 0), new Point3d(10, 0, 0));
            // Collinear despite the gap from 10 to 12 and the 0.0005 offset; a zero-length segment
            // below is never collinear.
            Assert.True(s.IsCollinearTo_(new LineSegment3d(new Point3d(12, 0.0005, 0), new Point3d(20, 0, 0))));
            Assert.False(s.IsCollinearTo_(new LineSegment3d(new Point3d(12, 1, 0), new Point3d(20, 1, 0))));
            Assert.False(s.IsCollinearTo_(new LineSegment3d(new Point3d(3, 0, 0), new Point3d(3, 0, 0))));

            var ray = new LineSegment2d(new Point2d(0, 0), new Point2d(1, 0));
            // The ray starts at the first point and runs through the second, so (-5,0), behind the
            // start, is not on it.
            Assert.True(ray.IsOnStrahl(new Point2d(50, 0)));
            Assert.False(ray.IsOnStrahl(new Point2d(-5, 0)));
        }

        [Fact]
        public void PolygonOrientationCentreAndSimplicity()
        {
            // square rises in Z from 1 to 3; orientation and the inside test look at X and Y only,
            // while the centre averages all four corners to (2,1,2).
            var square = new PolylineCurve3d(new[] { new Point3d(0, 0, 1), new Point3d(4, 0, 1), new Point3d(4, 2, 3), new Point3d(0, 2, 3) });
            var clockwise = new PolylineCurve3d(new[] { new Point3d(0, 0, 0), new Point3d(0, 2, 0), new Point3d(4, 2, 0), new Point3d(4, 0, 0) });
            // bowTie's edges from (0,0) to (4,2) and from (4,0) to (0,2) cross at (2,1), which
            // makes it not simple.
            var bowTie = new PolylineCurve3d(new[] { new Point3d(0, 0, 0), new Point3d(4, 2, 0), new Point3d(4, 0, 0), new Point3d(0, 2, 0) });

            Assert.False(square.IsImUhrzeigersinn());
            Assert.True(clockwise.IsImUhrzeigersinn());
            Assert.Equal(new Point3d(2, 1, 2), square.GetCenterpoint());
            Assert.True(square.IsSimplePolygon(Tol));
            Assert.False(bowTie.IsSimplePolygon(Tol));

            Assert.True(square.IsPointInside(new Point3d(1, 1, 0), Tol));
            // A point on the edge x 4 counts as inside, and Z 0 against corners at Z 1 to 3 does
            // not matter.
            Assert.True(square.IsPointInside(new Point3d(4, 1, 0), Tol));
            Assert.False(square.IsPointInside(new Point3d(5, 1, 0), Tol));
        }

        [Fact]
        public void TriangleCentreIsItsCentroid()
        {
            var triangle = new PolylineCurve3d(new[] { new Point3d(0, 0, 0), new Point3d(6, 0, 0), new Point3d(0, 3, 0) });
            // The corners average to (6/3, 3/3) = (2,1), which for a triangle is also its
            // centroid.
            Assert.True(triangle.GetCenterpoint().IsEqualTo(new Point3d(2, 1, 0), Tol));
        }

        [Fact]
        public void InclinedPlaneGivesHeightAndSlope()
        {
            // The normal (-1,0,1) through the origin gives the plane z = x, so (3,7) gets height
            // 3; the normal is 45 degrees off Z, giving a 45 degree slope.
            var plane = new Plane(Point3d.Origin, new Vector3d(-1, 0, 1));
            Assert.Equal(3, plane.GetZValue(new Point3d(3, 7, 0)), 9);
            Assert.Equal(45, plane.GetNeigungToHorizontalPlane(), 9);
        }
    }
}
