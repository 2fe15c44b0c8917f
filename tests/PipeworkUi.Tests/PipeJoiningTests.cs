/*
 * Draws pipe lines on DEND_TW in a new BricsCAD document and runs ConnectPipesFunction with a
 * mocked editor. The editor's single selections return the given lines' handles in order. The
 * function gets a GezeichnetesRohrnetzOptimierungsService built on LeitungsVerbindungsAlgorithmus.
 * The tests check that two collinear, touching pipes become one, and that pipes which are not
 * collinear are refused or left alone.
 */
using System;
using System.Linq;
using Bricscad.ApplicationServices;
using Moq;
using Talrovel.Common.Exceptions;
using Talrovel.Core.CadApi;
using Talrovel.Core.CadApi.BricsCad;
using Talrovel.Core.CadApi.DrawingInfos;
using Talrovel.Core.CadApi.GraphicPrimitives;
using Talrovel.Core.EntityModel;
using Talrovel.Core.EntityModel.Pipework.Entities;
using Talrovel.Core.EntityModel.Pipework.GewerkModel;
using Talrovel.Core.EntityModel.Pipework.RohrnetzOptimierung;
using Talrovel.Core.EntityModel.Pipework.SweepLine;
using Talrovel.Core.Pipework.Drawing.Ui.DrawingsFunction;
using Teigha.Geometry;
using Xunit;

namespace PipeworkUi.Tests
{
    /// <summary>Part 201's pipe joining on a drawing that the BricsCAD stand-in opens; the user's two picks are given.</summary>
    public class PipeJoiningTests
    {
        private sealed class Grundriss : IDrawingInfo
        {
            public bool IsValid { get; set; } = true;
            public DrawingType DrawingType { get; set; } = DrawingType.plan;
            public double DrawingScale { get; set; } = 1;
            public event EventHandler IsValidChanged { add { } remove { } }
            public event EventHandler DrawingTypeChanged { add { } remove { } }
        }

        private static (BricsCadDrawing, CadLine[]) DrawPipes(params (Point3d, Point3d)[] pipes)
        {
            // Every call opens a document named Join.dwg; each test works only on the drawing
            // returned here.
            var drawing = new BricsCadDrawing(Application.DocumentManager.Add("Join.dwg"), new Grundriss());
            drawing.Layers.CreateLayer("DEND_TW");
            var lines = pipes.Select(p =>
            {
                var line = new CadLine(p.Item1, p.Item2) { LayerID = "DEND_TW" };
                // The RohrsegmentEntity is saved before the line is added, which is how each line
                // is found later by GetEntities<RohrsegmentEntity>.
                new RohrsegmentEntity { Drawing = drawing }.Save(line);
                drawing.CadObjects.Add(line, true);
                return line;
            }).ToArray();
            return (drawing, lines);
        }

        private static DrawingFunctionReturnValue Join(BricsCadDrawing drawing, params CadLine[] picked)
        {
            var userActions = new Mock<ICadUserActions>();
            // SetupSequence answers successive picks with the lines in order. A pick beyond the
            // given lines gets Moq's default value, and the one-line call uses this as a cancelled
            // second pick.
            var picks = userActions.SetupSequence(u => u.StartSingleSelection(It.IsAny<string>()));
            foreach (var line in picked)
                picks = picks.Returns(line.Handle);
            var editor = new Mock<ICadEditor>();
            editor.SetupGet(e => e.Drawing).Returns(drawing);
            editor.SetupGet(e => e.UserActions).Returns(userActions.Object);
            return new ConnectPipesFunction(editor.Object, GewerkId.TW, new GezeichnetesRohrnetzOptimierungsService(new LeitungsVerbindungsAlgorithmus())).Execute();
        }

        [Fact]
        public void TwoPickedPipesOnOneAxisBecomeOnePipe()
        {
            var (drawing, lines) = DrawPipes((new Point3d(0, 0, 0), new Point3d(2, 0, 0)), (new Point3d(2, 0, 0), new Point3d(5, 0, 0)));

            Assert.Equal(DrawingFunctionReturnValue.Success, Join(drawing, lines));

            var rohr = (CadLine)drawing.GetEntityRepository().GetEntities<RohrsegmentEntity>(null, "DEND_TW").Single().GetCadObject();
            // Pieces of length 2 and 3 along the X axis give one segment of length 5, checked to
            // six decimals.
            Assert.Equal(5.0, rohr.LineSegment3d.Length, 6);
        }

        [Fact]
        public void PipesOffTheAxisAreRefusedAndACancelledSecondPickJoinsNothing()
        {
            var (drawing, lines) = DrawPipes((new Point3d(0, 0, 0), new Point3d(2, 0, 0)), (new Point3d(2, 0, 0), new Point3d(2, 3, 0)));

            // The second pipe runs along Y from (2,0) to (2,3), at right angles to the first, so
            // joining them throws.
            Assert.Throws<InvalidUserOperationException>(() => Join(drawing, lines));
            Assert.Equal(DrawingFunctionReturnValue.Cancel, Join(drawing, lines[0]));
            // Neither the refused join nor the cancelled one removed or merged a segment.
            Assert.Equal(2, drawing.GetEntityRepository().GetEntities<RohrsegmentEntity>(null, "DEND_TW").Count());
        }
    }
}
