/*
 * Tests the alignment service resolved from a Unity container that holds only a BricsCadEditor
 * over a new drawing at scale 100. Service creates the drawing, the editor and the service
 * together. Line adds a line on layer 0 and returns its handle. Box re-reads a bounding box after
 * each operation, so the assertions see the objects' current positions.
 */
using System;
using System.Linq;
using Bricscad.ApplicationServices;
using Microsoft.Practices.Unity;
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Core.CadApi;
using Talrovel.Core.CadApi.BricsCad;
using Talrovel.Core.CadApi.DrawingInfos;
using Talrovel.Core.CadApi.GraphicPrimitives;
using Talrovel.Studio.CadApi.Services;
using Xunit;
using Point3d = Teigha.Geometry.Point3d;

namespace StudioCad.Tests
{
    /// <summary>
    /// The alignment service that the align, distribute and rotate commands of part 086 get from the container,
    /// on a drawing of the CAD stand-in at 100 drawing units per meter.
    /// </summary>
    public class CadObjectAlignmentTests
    {
        /// <summary>
        /// Reports a valid plan drawing at scale 100. Its change events have empty accessors, so
        /// subscribers are never notified.
        /// </summary>
        private sealed class Massstab : IDrawingInfo
        {
            public bool IsValid { get; set; } = true;
            public DrawingType DrawingType { get; set; } = DrawingType.plan;
            public double DrawingScale { get; set; } = 100;
            public event EventHandler IsValidChanged { add { } remove { } }
            public event EventHandler DrawingTypeChanged { add { } remove { } }
        }

        private static CadObjectAlignmentService Service(out IDrawing drawing)
        {
            var bricsCadDrawing = new BricsCadDrawing(Application.DocumentManager.Add("StudioCad.dwg"), new Massstab());
            drawing = bricsCadDrawing;
            var container = new UnityContainer();
            // The editor's callback does nothing.
            container.RegisterInstance<ICadEditor>(new BricsCadEditor(bricsCadDrawing, _ => { }));
            // Unity builds the concrete service type and supplies its ICadEditor dependency from
            // the registered instance.
            return container.Resolve<CadObjectAlignmentService>();
        }

        private static CadHandle Line(IDrawing drawing, double x1, double y1, double x2, double y2)
        {
            var line = new CadLine(new Point3d(x1, y1, 0), new Point3d(x2, y2, 0)) { LayerID = "0" };
            drawing.CadObjects.Add(line);
            return line.Handle;
        }

        private static BoundingBox Box(IDrawing drawing, CadHandle handle) => drawing.CadObjects.GetCadObject(handle).GetBoundingBox();

        [Fact]
        public void ObjectsAreAlignedToTheOutermostEdgeOrToTheGivenTarget()
        {
            var service = Service(out var drawing);
            var a = Line(drawing, 2, 0, 4, 1);
            var b = Line(drawing, 5, 3, 6, 5);

            // a's left edge at x 2 is the outermost, so b's left edge moves from 5 to 2. Its y
            // stays 3, so b is only shifted along x.
            service.AlignObjectsLeft(new[] { a, b });
            Assert.Equal(2, Box(drawing, b).BottomLeft.X, 6);
            Assert.Equal(3, Box(drawing, b).BottomLeft.Y, 6);

            // Given a target, every top edge moves to its y of 10. a's x extent is unchanged, so
            // only y moves.
            service.AlignObjectsTop(new[] { a, b }, new Point3d(0, 10, 0));
            Assert.Equal(10, Box(drawing, a).TopRight.Y, 6);
            Assert.Equal(10, Box(drawing, b).TopRight.Y, 6);
            Assert.Equal(4, Box(drawing, a).TopRight.X, 6);
        }

        [Fact]
        public void DistributingSpacesTheInnerCentersEvenlyAndRotatingTurnsTheSetAboutItsCenter()
        {
            var service = Service(out var drawing);
            var a = Line(drawing, 0, 0, 2, 0);
            var b = Line(drawing, 9, 0, 9, 2);
            var c = Line(drawing, 2, 0, 3, 0);

            // Sorted by position, the centers are a 1, c 2.5 and b 9. The outer two stay put, and
            // c, the only inner object, moves to 5, halfway between them.
            service.DistributeObjectsHorizontal(new[] { a, b, c });
            Assert.Equal(new[] { 1.0, 5.0, 9.0 }, new[] { a, c, b }.Select(h => Math.Round(Box(drawing, h).CenterPoint.X, 6)));

            var line = Line(drawing, 0, 0, 4, 0);
            // The set's center is (2,0). Turning by 90 degrees takes the start (0,0) to (2,-2) and
            // the end (4,0) to (2,2).
            service.RotateObjects(new[] { line }, Winkel.FromGrad(90));
            var rotated = (CadLine)drawing.CadObjects.GetCadObject(line);
            Assert.Equal(2, rotated.StartPoint.X, 6);
            Assert.Equal(-2, rotated.StartPoint.Y, 6);
            Assert.Equal(2, rotated.EndPoint.X, 6);
            Assert.Equal(2, rotated.EndPoint.Y, 6);
        }
    }
}
