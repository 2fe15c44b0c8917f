/*
 * Tests the hydraulic plug-in's UPW helpers. UpwTreeBuilder roots a tree at a start component and
 * links components whose connections share a position. UpwTreeModifier.ShrinkLines lengthens pipes
 * and moves everything after them, and ToUpwDocument turns the tree back into components. The file
 * also covers the conversion of a symbol circle into a CAD ellipse.
 */
using System.Linq;
using System.Windows.Media.Media3D;
using Talrovel.Api.Upw;
using Talrovel.Core.BauteilLibrary.Model.Elements;
using Talrovel.Studio.Hydraulic.Cad.ExtensionMethods;
using Talrovel.Studio.Hydraulic.Cad.Commands.Hidden.Upw;
using Teigha.Geometry;
using Xunit;

namespace PipeworkUi.Tests
{
    /// <summary>The component tree of the Studio's hydraulic CAD plug-in (180) that the isometric workbench builds from a UPW network.</summary>
    public class HydraulicCadTests
    {
        private static UpwConnection At(string id, double x, double y, double z) => new UpwConnection(id, new UpwPosition(x, y, z), 0);

        /// <summary>
        /// Builds a component with the default medium, the given connections and null as its last
        /// argument.
        /// </summary>
        private static UpwComponent Component(string id, string symbolId, params UpwConnection[] connections) =>
            new UpwComponent(id, symbolId, default(UpwMedium), connections, null);

        [Fact]
        public void TheTreeFollowsSharedPointsAndShrinkingLengthensPipesAwayFromTheStart()
        {
            var start = Component("S", "Heater", At("s1", 0, 0, 0));
            // The pipe's far end has Z 0.0004 while the valve sits at Z 0, yet the valve still
            // becomes the pipe's child, so position matching tolerates that small gap.
            var pipe = Component("P", "PipeSegment", At("p1", 0, 0, 0), At("p2", 2, 0, 0.0004));
            var end = Component("E", "Valve", At("e1", 2, 0, 0));

            var tree = new UpwTreeBuilder(new[] { start, pipe, end }).BuildTree(start);

            var pipeNode = Assert.Single(tree.Children);
            Assert.Equal("P", pipeNode.Node.Id);
            var endNode = Assert.Single(pipeNode.Children);
            Assert.Equal("E", endNode.Node.Id);
            // The valve node's start position is the shared point at x 2.
            Assert.Equal(2, endNode.StartPosition.X);

            // With 0.5, the pipe of length 2 grows by 1: its far connection moves from x 2 to 3,
            // and the node's Offset records that growth of 1.
            var longer = UpwTreeModifier.ShrinkLines(tree, 0.5);
            var longerPipe = longer.Children.Single();
            Assert.Equal(3, longerPipe.Node.Connections.Last().Position.X, 6);
            Assert.Equal(1, longerPipe.Offset.X, 6);

            // The pieces after the pipe move along with its far end.
            var document = longer.ToUpwDocument();
            // The document lists the components in tree order from the start.
            Assert.Equal(new[] { "S", "P", "E" }, document.Components.Select(c => c.Id).ToArray());
            Assert.Equal(3, document.Components.Last().Connections.Single().Position.X, 6);
        }

        [Fact]
        public void PipesBehindAPipeEnteredAtItsLastConnectionAreLengthenedToo()
        {
            var start = Component("S", "Heater", At("s1", 0, 0, 0));
            // The first pipe is drawn towards the start, so the tree enters it at its last connection.
            var first = Component("P1", "PipeSegment", At("a1", 2, 0, 0), At("a2", 0, 0, 0));
            var second = Component("P2", "PipeSegment", At("b1", 2, 0, 0), At("b2", 4, 0, 0));
            var end = Component("E", "Valve", At("e1", 4, 0, 0));
            var tree = new UpwTreeBuilder(new[] { start, first, second, end }).BuildTree(start);

            var longer = UpwTreeModifier.ShrinkLines(tree, 0.5);

            var firstPipe = longer.Children.Single();
            // The far end of the reversed pipe moves from x 2 to 3, the same growth as a pipe
            // drawn the other way.
            Assert.Equal(3, firstPipe.Node.Connections.First().Position.X, 6);
            Assert.Equal(1, firstPipe.Offset.X, 6);
            var secondPipe = firstPipe.Children.Single();
            // The second pipe is shifted by the first pipe's growth of 1 and also grows by 1
            // itself, so its end moves from 4 to 5.
            Assert.Equal(5, secondPipe.Node.Connections.Last().Position.X, 6);
            Assert.Equal(1, secondPipe.Offset.X, 6);
            // Both pipes grew by 1: the valve at the end moves by 2.
            Assert.Equal(6, longer.ToUpwDocument().Components.Last().Connections.Single().Position.X, 6);
        }

        [Fact]
        public void ACircleOfASymbolBecomesAnEllipseFillingItsBox()
        {
            // The circle's box runs from (1,1) with width 4 and height 2. Its center is therefore
            // (1+4/2, 1+2/2) = (3,2), and the radii are half the width and half the height: 2 and
            // 1.
            var circle = new Circle { InsertionPoint = new Point3D(1, 1, 0), Width = 4, Height = 2 };

            var ellipse = circle.ToCadEllipse();

            Assert.Equal(new Point3d(3, 2, 0), ellipse.CenterPoint);
            Assert.Equal(2, ellipse.RadiusX, 6);
            Assert.Equal(1, ellipse.RadiusY, 6);
        }

        [Fact]
        public void AStartComponentNeedsExactlyOneConnection()
        {
            var tee = Component("T", "Tee", At("t1", 0, 0, 0), At("t2", 1, 0, 0));
            // The tee has two connections, so building a tree from it as the start throws
            // InvalidOperationException.
            Assert.Throws<System.InvalidOperationException>(() => new UpwTreeBuilder(new[] { tee }).BuildTree(tee));
        }
    }
}
