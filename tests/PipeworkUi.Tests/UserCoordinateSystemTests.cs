/*
 * Checks that rotating the user coordinate system back to zero resets only its orientation. A
 * drawing is opened with a plan drawing info, and the editor's UCS is set to a shifted and turned
 * frame. The rotate-to-zero function then runs, and the resulting frame is read back from the
 * editor.
 */
using System;
using Bricscad.ApplicationServices;
using Talrovel.Core.CadApi.BricsCad;
using Talrovel.Core.CadApi.DrawingInfos;
using Talrovel.Core.Pipework.Drawing.Ui.DrawingsFunction;
using Teigha.Geometry;
using Xunit;

namespace PipeworkUi.Tests
{
    /// <summary>Part 201's user coordinate system functions on a drawing that the BricsCAD stand-in opens.</summary>
    public class UserCoordinateSystemTests
    {
        /// <summary>
        /// Reports a valid plan at scale 1. The values never change, so the change events accept
        /// handlers and drop them.
        /// </summary>
        private sealed class Grundriss : IDrawingInfo
        {
            public bool IsValid { get; set; } = true;
            public DrawingType DrawingType { get; set; } = DrawingType.plan;
            public double DrawingScale { get; set; } = 1;
            public event EventHandler IsValidChanged { add { } remove { } }
            public event EventHandler DrawingTypeChanged { add { } remove { } }
        }

        [Fact]
        public void RotatingTheUcsToZeroKeepsItsOriginAndTurnsItsAxesBackToTheWorldAxes()
        {
            var drawing = new BricsCadDrawing(Application.DocumentManager.Add("Ucs.dwg"), new Grundriss());
            var editor = new BricsCadEditor(drawing, _ => { });
            // In Displacement times Rotation the rotation acts first. The frame is turned by π/6
            // (30°) about Z and then moved, so its origin lands on (5, 3, 0) and its X axis points
            // along (cos 30°, sin 30°, 0).
            editor.SetUcs(Matrix3d.Displacement(new Vector3d(5, 3, 0)) * Matrix3d.Rotation(Math.PI / 6, Vector3d.ZAxis, Point3d.Origin));

            Assert.Equal(DrawingFunctionReturnValue.Success, new RotateUserCoordinateSystemToZeroFunction(editor).Execute());

            var ucs = editor.GetUcs().CoordinateSystem3d;
            // Only the axes may change: the origin set above must survive the reset.
            Assert.True(ucs.Origin.IsEqualTo(new Point3d(5, 3, 0)), ucs.Origin.ToString());
            Assert.True(ucs.Xaxis.IsEqualTo(Vector3d.XAxis), ucs.Xaxis.ToString());
            Assert.True(ucs.Yaxis.IsEqualTo(Vector3d.YAxis), ucs.Yaxis.ToString());
        }
    }
}
