/*
 * Checks the label strategies from StrategieFactory against one fixed case: a valve box from
 * (10,10) to (12,11), its centre as anchor and a 3 x 1 label. Prepared picks a strategy by name
 * and calls PrepareDataFor, which has to run before the region, preferred position or candidates
 * are read. The two cost tests check PositionierungsOptionen and PreferredPosition without any
 * strategy.
 */
using System.Linq;
using Talrovel.Core.Beschriftung.Positionierung;
using Talrovel.Core.Beschriftung.Positionierung.Strategies;
using Talrovel.Core.CadApi.GraphicPrimitives;
using Talrovel.Core.EntityModel.Beschriftung;
using Teigha.Geometry;
using Xunit;

namespace CadApi.Tests
{
    /// <summary>
    /// The label positioning rules: each strategy's search region, preferred position, candidate grid and costs,
    /// for a valve 2 x 1 at (10,10) and a label box 3 x 1.
    /// </summary>
    public class LabelPositionTests
    {
        private static readonly BoundingBox Valve = new BoundingBox(new Point3d(10, 10, 0), new Point3d(12, 11, 0));
        private static readonly BoundingBox Label = new BoundingBox(Point3d.Origin, new Point3d(3, 1, 0));

        private static PositionierungsStrategie Prepared(BeschriftungsPosition name)
        {
            var strategy = StrategieFactory.CreateAllStrategies().Single(s => s.Name == name);
            // (11,10.5) is the valve's centre.
            strategy.PrepareDataFor(Valve, new Point3d(11, 10.5, 0), Label);
            return strategy;
        }

        [Fact]
        public void AllSixStrategiesAreOfferedAndAboveIsTheDefault()
        {
            var names = StrategieFactory.CreateAllStrategies().Select(s => s.Name).ToArray();
            Assert.Equal(6, names.Distinct().Count());
            Assert.Equal(BeschriftungsPosition.Oberhalb, StrategieFactory.CreateDefaultStrategie().Name);
        }

        [Fact]
        public void LeftSearchesLeftOfThePartAndPrefersItsLeftEdge()
        {
            var left = Prepared(BeschriftungsPosition.Links);
            var region = left.GetSearchRegion();
            // The region runs from x 8.5 up to the valve's left edge at 10 and from y 8.5 to 12.5;
            // the preferred point (10,10.5) is the middle of that left edge.
            Assert.Equal(new Point3d(8.5, 8.5, 0), region.BottomLeft);
            Assert.Equal(new Point3d(10, 12.5, 0), region.TopRight);
            Assert.Equal(new Point3d(10, 10.5, 0), left.PreferredPosition);
        }

        [Fact]
        public void CandidatesFitTheLabelInsideTheRegionOnASnappedGrid()
        {
            var auto = Prepared(BeschriftungsPosition.Auto);
            var region = auto.GetSearchRegion();
            var positions = auto.GetZuPrüfendePositionen().ToArray();

            Assert.NotEmpty(positions);
            Assert.All(positions, p =>
            {
                // Candidates are the label's bottom-left corners; with the 1e-9 slack for
                // rounding, each one keeps the whole label inside the region.
                Assert.True(p.X >= region.BottomLeft.X - 1e-9 && p.X + Label.Width <= region.TopRight.X + 1e-9);
                Assert.True(p.Y >= region.BottomLeft.Y - 1e-9 && p.Y + Label.Height <= region.TopRight.Y + 1e-9);
            });
            // The first candidate lies on whole numbers, below and left of the region's corner
            // (8.5,8.5).
            Assert.Equal(new Point3d(8, 8, 0), positions.First());
        }

        [Fact]
        public void ZeroWidthLabelGivesNoCandidates()
        {
            var auto = StrategieFactory.CreateAllStrategies().Single(s => s.Name == BeschriftungsPosition.Auto);
            // A label of width 0 yields an empty candidate sequence.
            auto.PrepareDataFor(Valve, Point3d.Origin, new BoundingBox(Point3d.Origin, new Point3d(0, 1, 0)));
            Assert.Empty(auto.GetZuPrüfendePositionen());
        }

        [Fact]
        public void OnThePipeTheRegionRunsAlongTheLongerSideAndIsAtLeastFiveLong()
        {
            var onPipe = Prepared(BeschriftungsPosition.AufDerLeitung);
            var region = onPipe.GetSearchRegion();
            // The valve's longer side is along X (2 against 1), so the region runs along X: 5.01
            // long, 1.01 high.
            Assert.Equal(5.01, region.Width, 9);
            Assert.Equal(1.01, region.Height, 9);
            Assert.Equal(Valve.CenterPoint, onPipe.PreferredPosition);
        }

        [Fact]
        public void CostAddsLeaderLengthSidePenaltiesAndCoveredPixels()
        {
            var options = new PositionierungsOptionen();
            // The leader to (3,4) is 5 long; with 1 per metre, 3 to the right and 4 upwards add 3
            // and 4, and the covered count 10 is added as is.
            Assert.Equal(5 + 3 + 4 + 10, options.BerechneKosten(Point3d.Origin, new Point3d(3, 4, 0), 10), 9);

            options.KostenProMeterAbstand.Left = 10;
            // With 10 per metre to the left, (-3,4) costs 5 + 3 x 10 + 4 and nothing covered.
            Assert.Equal(5 + 30 + 4, options.BerechneKosten(Point3d.Origin, new Point3d(-3, 4, 0), 0), 9);
        }

        [Fact]
        public void MagnetGainFallsOffWithDistance()
        {
            var magnet = new PreferredPosition(new Point3d(0, 0, 0));
            // The magnet at the origin gives 15 at (0,5) but 0 at (5,0) at the same distance, and
            // 0 at (0,25).
            Assert.Equal(15, magnet.BerechneKosten(new Point3d(0, 5, 0)), 9);
            Assert.Equal(0, magnet.BerechneKosten(new Point3d(5, 0, 0)));
            Assert.Equal(0, magnet.BerechneKosten(new Point3d(0, 25, 0)));
        }
    }
}
