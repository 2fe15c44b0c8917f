/*
 * Checks ZoomWindowToHandles on the document's Editor. Two lines are added in meters at a scale of
 * 100, and the view is zoomed to the near line's handle. The test reads the view's centre and
 * width, then passes a handle that names no entity and expects the view to stay where it was.
 */
using Bricscad.ApplicationServices;
using Talrovel.Core.CadApi.BricsCad;
using Talrovel.Core.CadApi.DrawingInfos;
using Talrovel.Core.CadApi.GraphicPrimitives;
using Talrovel.Dpni.BricsCad.BricsCadTools;
using Teigha.Geometry;
using Xunit;

namespace Dpni.Tests
{
    /// <summary>251's zoom to the entities of a list of handles (a message's components), on a drawing the BricsCAD stand-in opens.</summary>
    public class BricsCadEditorExtensionsTests
    {
        private sealed class Massstab : IDrawingInfo
        {
            public bool IsValid { get; set; } = true;
            public DrawingType DrawingType { get; set; } = DrawingType.plan;
            public double DrawingScale { get; set; } = 100;
            public event System.EventHandler IsValidChanged { add { } remove { } }
            public event System.EventHandler DrawingTypeChanged { add { } remove { } }
        }

        [Fact]
        public void TheViewIsCenteredOnTheNamedEntityAndAnUnknownHandleLeavesItAlone()
        {
            var document = Application.DocumentManager.Add("Zoom.dwg");
            var drawing = new BricsCadDrawing(document, new Massstab());
            var near = new CadLine(new Point3d(0, 0, 0), new Point3d(1, 1, 0));
            var far = new CadLine(new Point3d(40, 20, 0), new Point3d(42, 22, 0));
            drawing.CadObjects.Add(near);
            drawing.CadObjects.Add(far);

            // The near line (0, 0)-(1, 1) m is (0, 0)-(100, 100) in drawing units, so the zoom
            // window is centred at (50, 50).
            document.Editor.ZoomWindowToHandles(new[] { (string)near.Handle });

            var view = document.Editor.GetCurrentView();
            Assert.Equal(50, view.CenterPoint.X, 6);
            Assert.Equal(50, view.CenterPoint.Y, 6);
            // The far line reaches 42 m, or 4200 units, so a width below 4200 shows that only the
            // near line was framed.
            Assert.True(view.Width > 100 && view.Width < 4200, "the window frames the line, not the whole drawing: " + view.Width);

            document.Editor.ZoomWindowToHandles(new[] { "FFFFF" });

            // The centre is still 50, so the unknown handle left the view unchanged.
            Assert.Equal(50, document.Editor.GetCurrentView().CenterPoint.X, 6);
        }
    }
}
