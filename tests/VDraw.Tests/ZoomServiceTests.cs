/*
 * Checks the zoom windows that ZoomService computes around a selection, including a zero-size
 * selection and an empty one.
 */
using Talrovel.Core.CadCtrl;
using VectorDraw.Geometry;
using Xunit;

namespace VDraw.Tests
{
    public class ZoomServiceTests
    {
        [Fact]
        public void SmallSelection_ZoomsOutBySquareRootOfInverseRatio()
        {
            // 10 x 5 selection in a 1000 x 500 model: ratio 0.01, zoom factor sqrt(100) = 10 about the centre.
            var selection = new Box(new gPoint(100, 100, 0), new gPoint(110, 105, 0));
            var all = new Box(new gPoint(0, 0, 0), new gPoint(1000, 500, 0));

            var pair = new ZoomService().TryGetZoomPoints(selection, 1, 0, all);

            // Scaling the 10 x 5 selection by 10 gives a 100 x 50 window around its centre (105,
            // 102.5), so x runs from 55 to 155 and y from 77.5 to 127.5.
            Assert.Equal(55, pair.Item1.x, 6);
            Assert.Equal(77.5, pair.Item1.y, 6);
            Assert.Equal(155, pair.Item2.x, 6);
            Assert.Equal(127.5, pair.Item2.y, 6);
        }

        [Fact]
        public void PointSelection_GetsMinimumWindow_AndNoSelectionAtOriginGivesNull()
        {
            var service = new ZoomService();

            // A zero-size selection at (5, 5) still gets a window, here 2 x 2 from (4, 4) to (6,
            // 6).
            var pair = service.TryGetZoomPoints(new Box(new gPoint(5, 5, 0), new gPoint(5, 5, 0)), 1, 2);

            Assert.Equal(4, pair.Item1.x, 6);
            Assert.Equal(4, pair.Item1.y, 6);
            Assert.Equal(6, pair.Item2.x, 6);
            Assert.Equal(6, pair.Item2.y, 6);
            // A default Box gives null instead of a window.
            Assert.Null(service.TryGetZoomPoints(new Box(), 1, 2));
        }
    }
}
