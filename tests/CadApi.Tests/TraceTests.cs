/*
 * Exercises MultiLineCreationService by feeding it cursor positions the way an interactive route
 * command would, then reading back the segments it produced for each layer. Each service starts at
 * the origin with one layer name, offset and colour per pipe, plus a delegate that returns the
 * current elevation. Changing _elevation between calls therefore acts like the user switching
 * height partway along a route. The Draw helper fixes the call order: one or more UpdatePosition
 * calls per leg, then StatNextLine to commit it. Segments turns each segment into start->end text
 * so whole routes can be compared as arrays.
 */
using System.Drawing;
using System.Linq;
using Talrovel.Core.CadApi.Services.Trace;
using Teigha.Geometry;
using Xunit;

namespace CadApi.Tests
{
    /// <summary>
    /// The route-drawing command (InsertMultiline) feeds each cursor point to MultiLineCreationService;
    /// here a small two-pipe network (flow and return, 1 m apart) is drawn along an L-shaped route.
    /// </summary>
    public class TraceTests
    {
        /// <summary>
        /// The services read this field through their delegate, so they see a new value on their
        /// next call without being rebuilt. It starts at zero, which is why routes begin on the
        /// floor plane.
        /// </summary>
        private double _elevation;

        /// <summary>
        /// Builds a two-pipe service and drives it leg by leg from the origin. For each end it
        /// first sends the leg's midpoint, then the end itself, so the service sees a moving cursor
        /// before StatNextLine fixes the leg.
        /// </summary>
        private MultiLineCreationService Draw(params Point3d[] legEnds)
        {
            // The three arrays match by index: the first pipe lies on the route with offset 0, and
            // the second lies one unit to the side.
            var service = new MultiLineCreationService(Point3d.Origin, new[] { "VL", "RL" }, new[] { 0.0, 1.0 },
                new[] { Color.Red, Color.Blue }, () => _elevation);
            var previous = Point3d.Origin;
            foreach (var end in legEnds)
            {
                // the cursor passes half way before it reaches the clicked point
                service.UpdatePosition(new Point3d((previous.X + end.X) / 2, (previous.Y + end.Y) / 2, end.Z));
                service.UpdatePosition(end);
                // Commits the current leg, so the next UpdatePosition starts a new leg at this
                // end.
                service.StatNextLine();
                previous = end;
            }
            return service;
        }

        /// <summary>
        /// Selects one layer's segments and formats their points with Point3d's own ToString. The
        /// expected strings therefore follow that format, for example (0,1,0).
        /// </summary>
        private static string[] Segments(MultiLineCreationService service, string layer) =>
            service.MultiLineSegments.Where(s => s.LayerId == layer)
                   .Select(s => $"{s.OffsetStartPosition}->{s.OffsetEndPosition}").ToArray();

        [Fact]
        public void RouteDrawsLeaderOnThePointsAndTheOffsetPipeTrimmedAtTheCorners()
        {
            var service = Draw(new Point3d(10, 0, 0), new Point3d(10, 10, 0), new Point3d(20, 10, 0));

            Assert.Equal(new[] { "(0,0,0)->(10,0,0)", "(10,0,0)->(10,10,0)", "(10,10,0)->(20,10,0)" }, Segments(service, "VL"));
            // The first leg runs along +X, so the second pipe lies one unit to its left at y 1.
            // When the route turns to +Y at (10,0), that pipe's corner moves to (9,1), where y=1
            // meets x=9. After the turn back to +X at (10,10), its corner is (9,11).
            Assert.Equal(new[] { "(0,1,0)->(9,1,0)", "(9,1,0)->(9,11,0)", "(9,11,0)->(20,11,0)" }, Segments(service, "RL"));
        }

        [Fact]
        public void ElevationChangeInsertsAVerticalLinkAtTheCorner()
        {
            // Built directly rather than through Draw, so the second leg stays open and follows
            // only the live cursor.
            var service = new MultiLineCreationService(Point3d.Origin, new[] { "VL", "RL" }, new[] { 0.0, 1.0 },
                new[] { Color.Red, Color.Blue }, () => _elevation);
            service.UpdatePosition(new Point3d(5, 0, 0));
            service.UpdatePosition(new Point3d(10, 0, 0));
            service.StatNextLine();
            // Raised after the first leg is committed and before the cursor moves again, so the
            // next update sees the new height at the corner (10,0).
            _elevation = 2;
            service.UpdatePosition(new Point3d(10, 5, 0));

            var leader = service.MultiLineSegments.Where(s => s.LayerId == "VL").ToArray();
            // The three leader segments are the first leg, the vertical link from z 0 to z 2 at
            // the corner, and the open second leg at the new height.
            Assert.Equal(3, leader.Length);
            Assert.IsType<VerticalLineSegment>(leader[1]);
            Assert.Equal(new Point3d(10, 0, 0), leader[1].OffsetStartPosition);
            Assert.Equal(new Point3d(10, 0, 2), leader[1].OffsetEndPosition);
            Assert.Equal(2, leader[2].OffsetEndPosition.Z, 6);
        }

        [Fact]
        public void ElevationChangedBeforeTheFirstLegRestartsTheRouteAtTheNewHeight()
        {
            var service = new MultiLineCreationService(Point3d.Origin, new[] { "VL" }, new[] { 0.0 },
                new[] { Color.Red }, () => _elevation);
            // The height changes before any leg is committed. Instead of a vertical link being
            // added, the only segment runs from the origin raised to z 2, and the point at z 3
            // leaves no trace.
            _elevation = 2;
            service.UpdatePosition(new Point3d(5, 0, 3));
            service.UpdatePosition(new Point3d(5, 0, 2));

            Assert.Equal(new[] { "(0,0,2)->(5,0,2)" }, Segments(service, "VL"));
        }

        [Fact]
        public void CursorAtAnotherHeightIsIgnored()
        {
            var service = new MultiLineCreationService(Point3d.Origin, new[] { "VL" }, new[] { 0.0 },
                new[] { Color.Red }, () => 0.0);
            service.UpdatePosition(new Point3d(5, 0, 0));
            // This point lies at z 3, off the delegate's height of zero, so the open segment stays
            // at the last point on that height, (5,0,0).
            service.UpdatePosition(new Point3d(8, 0, 3));

            Assert.Equal(new[] { "(0,0,0)->(5,0,0)" }, Segments(service, "VL"));
        }

        [Fact]
        public void LegFoldingBackMoreThan135DegreesIsRefused()
        {
            var service = Draw(new Point3d(10, 0, 0));
            // Both points lie behind the first leg's end at (10,0), so the new leg would turn
            // almost straight back along the first one.
            service.UpdatePosition(new Point3d(9, 0.1, 0));
            service.UpdatePosition(new Point3d(2, 0.5, 0));

            // the return leg runs back along the first one: its offset stays where it was first placed
            var rl = service.MultiLineSegments.Where(s => s.LayerId == "RL").ToArray();
            // Only the committed leg and the open one exist, and the open one's end was not moved
            // to the x of 2 of the last cursor point.
            Assert.Equal(2, rl.Length);
            Assert.NotEqual(2, rl[1].OffsetEndPosition.X, 3);
        }
    }
}
