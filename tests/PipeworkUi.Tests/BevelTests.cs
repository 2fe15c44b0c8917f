/*
 * Runs the corner-joining and T-piece bevel functions on a real BricsCadDrawing that has a fixed
 * plan drawing info. The user's picks are replaced by a Moq ICadUserActions whose selection
 * callback dequeues the given lines in order. Each helper builds an ICadEditor mock that exposes
 * the drawing and those user actions, creates the function for trade TW and returns the result of
 * Execute. Tests add lines to layer DEND_TW through Line and run a helper. They then read the
 * lines back by handle through Read, or list every DEND_TW line as sorted coordinate strings
 * through Pipes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Bricscad.ApplicationServices;
using Moq;
using Talrovel.Core.CadApi;
using Talrovel.Core.CadApi.BricsCad;
using Talrovel.Core.CadApi.DrawingInfos;
using Talrovel.Core.CadApi.GraphicPrimitives;
using Talrovel.Core.EntityModel.Pipework.GewerkModel;
using Talrovel.Core.Pipework.Drawing.Ui.DrawingsFunction;
using Teigha.Geometry;
using Xunit;

namespace PipeworkUi.Tests
{
    /// <summary>Part 201's corner joining (BevelAngle) on a drawing of the BricsCAD stand-in; the user's two picks are given.</summary>
    public class BevelTests
    {
        /// <summary>
        /// Has the same shape as StartNearestPointEntitySelection, including its out handle, so
        /// Moq's Returns can take a lambda that sets the out value; a Func or Action type cannot
        /// declare an out parameter.
        /// </summary>
        private delegate Point3d? Pick(string prompt, out string handle);

        /// <summary>
        /// Describes a valid plan at scale 1. Its events accept and drop every handler, since none
        /// of these values changes during a test.
        /// </summary>
        private sealed class Grundriss : IDrawingInfo
        {
            public bool IsValid { get; set; } = true;
            public DrawingType DrawingType { get; set; } = DrawingType.plan;
            public double DrawingScale { get; set; } = 1;
            public event EventHandler IsValidChanged { add { } remove { } }
            public event EventHandler DrawingTypeChanged { add { } remove { } }
        }

        /// <summary>
        /// The first line passed is the first pick and the second is the second pick. Each pick
        /// returns that line's start point as the clicked point and hands out its handle. If the
        /// function asks for more picks than were given, Dequeue throws InvalidOperationException.
        /// </summary>
        private static DrawingFunctionReturnValue BevelAngle(BricsCadDrawing drawing, params CadLine[] picked)
        {
            var picks = new Queue<CadLine>(picked);
            var userActions = new Mock<ICadUserActions>();
            string handle;
            // The local handle only fills the out argument in the setup expression; the handle the
            // function actually receives is the one the callback sets.
            userActions.Setup(u => u.StartNearestPointEntitySelection(It.IsAny<string>(), out handle))
                .Returns(new Pick((string prompt, out string h) =>
                {
                    var line = picks.Dequeue();
                    h = line.Handle;
                    return line.StartPoint;
                }));
            var editor = new Mock<ICadEditor>();
            editor.SetupGet(e => e.Drawing).Returns(drawing);
            editor.SetupGet(e => e.UserActions).Returns(userActions.Object);
            return new BevelAngleFunction(editor.Object, GewerkId.TW).Execute();
        }

        // The user picks the through pipe, then the branch, each at the given point.
        private static DrawingFunctionReturnValue BevelTPiece(BricsCadDrawing drawing, params (CadLine Line, Point3d Click)[] picked)
        {
            // Unlike BevelAngle, each pick returns the given click point rather than the line's
            // start, because the T-piece function decides the bevel side from where the through
            // pipe was clicked.
            var picks = new Queue<(CadLine Line, Point3d Click)>(picked);
            var userActions = new Mock<ICadUserActions>();
            string handle;
            userActions.Setup(u => u.StartNearestPointEntitySelection(It.IsAny<string>(), out handle))
                .Returns(new Pick((string prompt, out string h) =>
                {
                    var pick = picks.Dequeue();
                    h = pick.Line.Handle;
                    return pick.Click;
                }));
            var editor = new Mock<ICadEditor>();
            editor.SetupGet(e => e.Drawing).Returns(drawing);
            editor.SetupGet(e => e.UserActions).Returns(userActions.Object);
            return new BevelTPieceFunction(editor.Object, GewerkId.TW).Execute();
        }

        /// <summary>
        /// Formats each DEND_TW line as "x,y-x,y" with at most three decimals in invariant culture
        /// and sorts ordinally, so results do not depend on object order, culture or tiny floating
        /// errors. For example, a line from (2, 0.1) to (2.1, 0) becomes "2,0.1-2.1,0".
        /// </summary>
        private static string[] Pipes(BricsCadDrawing drawing) =>
            drawing.CadObjects.GetCadObjects("DEND_TW").OfType<CadLine>()
                .Select(l => FormattableString.Invariant($"{l.StartPoint.X:0.###},{l.StartPoint.Y:0.###}-{l.EndPoint.X:0.###},{l.EndPoint.Y:0.###}"))
                .OrderBy(l => l, StringComparer.Ordinal).ToArray();

        /// <summary>
        /// Returns the same instance that was added to the drawing; its Handle is what the picks
        /// and Read use.
        /// </summary>
        private static CadLine Line(BricsCadDrawing drawing, string layer, Point3d start, Point3d end)
        {
            var line = new CadLine(start, end) { LayerID = layer };
            drawing.CadObjects.Add(line, true);
            return line;
        }

        /// <summary>
        /// Looks the object up again in the drawing by the handle of the line passed in; the cast
        /// throws if another kind of object is found there.
        /// </summary>
        private static CadLine Read(BricsCadDrawing drawing, CadLine line) => (CadLine)drawing.CadObjects.TryGetCadObject(new CadHandle(line.Handle));

        [Fact]
        public void TwoPickedPipesAreJoinedAtTheirCorner()
        {
            // Each test opens its own document under a distinct name, so lines from one test do
            // not show up in another.
            var drawing = new BricsCadDrawing(Application.DocumentManager.Add("Bevel.dwg"), new Grundriss());
            drawing.Layers.CreateLayer("DEND_TW");
            var rohr1 = Line(drawing, "DEND_TW", new Point3d(0, 0, 0), new Point3d(2, 0, 0));
            var rohr2 = Line(drawing, "DEND_TW", new Point3d(3, 1, 0), new Point3d(3, 4, 0));

            // rohr1 lies on y=0 and rohr2 on x=3, so both meet at (3,0). rohr1's end moves from x
            // 2 to 3 and rohr2's start moves from y 1 to 0, while rohr2's far end stays at (3,4).
            Assert.Equal(DrawingFunctionReturnValue.Success, BevelAngle(drawing, rohr1, rohr2));

            Assert.Equal(new Point3d(3, 0, 0), Read(drawing, rohr1).EndPoint);
            Assert.Equal(new Point3d(3, 0, 0), Read(drawing, rohr2).StartPoint);
            Assert.Equal(new Point3d(3, 4, 0), Read(drawing, rohr2).EndPoint);
        }

        [Fact]
        public void AShortPipeIsJoinedAtItsCornerWhenItIsLongEnoughAfterwards()
        {
            var drawing = new BricsCadDrawing(Application.DocumentManager.Add("BevelShort.dwg"), new Grundriss());
            drawing.Layers.CreateLayer("DEND_TW");
            // rohr1 is only 0.08 long, but after joining at (1,0) it runs from 0 to 1.
            var rohr1 = Line(drawing, "DEND_TW", new Point3d(0, 0, 0), new Point3d(0.08, 0, 0));
            var rohr2 = Line(drawing, "DEND_TW", new Point3d(1, 1, 0), new Point3d(1, 4, 0));

            Assert.Equal(DrawingFunctionReturnValue.Success, BevelAngle(drawing, rohr1, rohr2));

            Assert.Equal(new Point3d(1, 0, 0), Read(drawing, rohr1).EndPoint);
            Assert.Equal(new Point3d(1, 0, 0), Read(drawing, rohr2).StartPoint);
        }

        [Fact]
        public void ALineOffThePipeLayersIsRefusedAndNothingIsJoined()
        {
            var drawing = new BricsCadDrawing(Application.DocumentManager.Add("Bevel2.dwg"), new Grundriss());
            drawing.Layers.CreateLayer("DEND_TW");
            drawing.Layers.CreateLayer("Text");
            var rohr = Line(drawing, "DEND_TW", new Point3d(0, 0, 0), new Point3d(2, 0, 0));
            var other = Line(drawing, "Text", new Point3d(3, 1, 0), new Point3d(3, 4, 0));

            // The refused join leaves both lines as drawn: rohr still ends at (2,0) and the Text
            // line still starts at (3,1).
            Assert.Equal(DrawingFunctionReturnValue.Error, BevelAngle(drawing, rohr, other));

            Assert.Equal(new Point3d(2, 0, 0), Read(drawing, rohr).EndPoint);
            Assert.Equal(new Point3d(3, 1, 0), Read(drawing, other).StartPoint);
        }

        [Fact]
        public void TheBranchOfATPieceJoinsTheThroughPipeWithABevelTowardsTheClickedSide()
        {
            var drawing = new BricsCadDrawing(Application.DocumentManager.Add("BevelT.dwg"), new Grundriss());
            drawing.Layers.CreateLayer("DEND_TW");
            var durchgang = Line(drawing, "DEND_TW", new Point3d(0, 0, 0), new Point3d(4, 0, 0));
            var abzweig = Line(drawing, "DEND_TW", new Point3d(2, 3, 0), new Point3d(2, 0, 0));

            // The through pipe is clicked at x 3, right of the branch at x 2. The original
            // through-pipe object keeps the left part ending at 2.1, while the right part 2.1..4
            // and the bevel line are new lines.
            Assert.Equal(DrawingFunctionReturnValue.Success, BevelTPiece(drawing, (durchgang, new Point3d(3, 0, 0)), (abzweig, new Point3d(2, 2, 0))));

            // DEND_TW's bevel length is 0.1 (layer model): the branch stops 0.1 short, the bevel meets the pipe 0.1 to the right.
            Assert.Equal(new[] { "0,0-2.1,0", "2,0.1-2.1,0", "2,3-2,0.1", "2.1,0-4,0" }, Pipes(drawing));
            Assert.Equal(new Point3d(2.1, 0, 0), Read(drawing, durchgang).EndPoint);
        }

        [Fact]
        public void ClickingTheThroughPipeLeftOfTheBranchBevelsToTheLeft()
        {
            var drawing = new BricsCadDrawing(Application.DocumentManager.Add("BevelT2.dwg"), new Grundriss());
            drawing.Layers.CreateLayer("DEND_TW");
            var durchgang = Line(drawing, "DEND_TW", new Point3d(0, 0, 0), new Point3d(4, 0, 0));
            // The branch here starts on the through pipe rather than ending there. The click at x
            // 1 lies left of the branch, so the split is at 1.9, the original through-pipe object
            // keeps the right part from 1.9, and the branch's end on the pipe moves up to (2,
            // 0.1).
            var abzweig = Line(drawing, "DEND_TW", new Point3d(2, 0, 0), new Point3d(2, 3, 0));

            Assert.Equal(DrawingFunctionReturnValue.Success, BevelTPiece(drawing, (durchgang, new Point3d(1, 0, 0)), (abzweig, new Point3d(2, 2, 0))));

            Assert.Equal(new[] { "0,0-1.9,0", "1.9,0-4,0", "2,0.1-1.9,0", "2,0.1-2,3" }, Pipes(drawing));
            Assert.Equal(new Point3d(1.9, 0, 0), Read(drawing, durchgang).StartPoint);
        }
    }
}
