/*
 * Runs the plug-in's internal FlattenObjects command on a real drawing reached through a mocked
 * ICadDocument. It checks that the command puts the Z of lines and polylines to 0 and reports the
 * counts through a mocked message box. The command is created by reflection with the message box
 * and given the document through CadDocument before ExecuteAsSubCommand runs. Afterwards the
 * objects are read back by handle.
 */
using System;
using System.Linq;
using Bricscad.ApplicationServices;
using Moq;
using Talrovel.Core.CadApi.BricsCad;
using Talrovel.Core.CadApi.DrawingInfos;
using Talrovel.Core.CadApi.GraphicPrimitives;
using Talrovel.Studio.CadApi.DocumentHandling;
using Talrovel.Studio.EntityModel.Commands;
using Talrovel.Studio.Hydraulic.Cad.Commands.Hidden;
using Talrovel.Ui.Wpf.Dialogs.MessageBox;
using Teigha.Geometry;
using Xunit;

namespace PipeworkUi.Tests
{
    /// <summary>A hydraulic CAD command of part 180 run through its entity command base (235) on a drawing that the BricsCAD stand-in opens.</summary>
    public class CadEntityCommandTests
    {
        /// <summary>
        /// Describes a valid plan at scale 100; its events drop every handler.
        /// </summary>
        private sealed class Massstab : IDrawingInfo
        {
            public bool IsValid { get; set; } = true;
            public DrawingType DrawingType { get; set; } = DrawingType.plan;
            public double DrawingScale { get; set; } = 100;
            public event EventHandler IsValidChanged { add { } remove { } }
            public event EventHandler DrawingTypeChanged { add { } remove { } }
        }

        [Fact]
        public void FlatteningObjectsAsSubCommandPutsEveryLineAndPolylineOfTheDocumentsDrawingOnZeroAndCountsThem()
        {
            var drawing = new BricsCadDrawing(Application.DocumentManager.Add("EntityCommand.dwg"), new Massstab());
            drawing.Layers.CreateLayer("Rohre");
            // The two lines lie at z = 1.0 and 2.5, with start Z = z and end Z = -z. The command
            // must therefore zero both ends in opposite directions while X and Y keep their
            // values.
            var lines = new[] { 1.0, 2.5 }.Select(z => new CadLine(new Point3d(0, z, z), new Point3d(2, z, -z)) { LayerID = "Rohre" }).ToArray();
            var polyLine = new CadPolyLine(new Point3d(0, 0, 3), new Point3d(1, 1, 4), new Point3d(2, 0, 5)) { LayerID = "Rohre" };
            foreach (var line in lines)
                drawing.CadObjects.Add(line);
            drawing.CadObjects.Add(polyLine);
            // Confirms the added line still has Z 2.5 before the command runs, so a later 0 comes
            // from the command.
            Assert.Equal(2.5, ((CadLine)drawing.CadObjects.GetCadObject(lines[1].Handle)).StartPoint.Z);

            var document = new Mock<ICadDocument>();
            document.Setup(d => d.Drawing).Returns(drawing);
            string message = null;
            var messageBox = new Mock<IMessageBox>();
            // The callback stores the first argument of Show, the message text, and ignores the
            // caption, buttons, image and default result.
            messageBox.Setup(m => m.Show(It.IsAny<string>(), It.IsAny<string>(), It.IsAny<TalrovelMessageBoxButton>(), It.IsAny<TalrovelMessageBoxImage>(), It.IsAny<TalrovelMessageBoxResult>()))
                .Callback<string, string, TalrovelMessageBoxButton, TalrovelMessageBoxImage, TalrovelMessageBoxResult>((text, _, __, ___, ____) => message = text);
            // The command is internal to the plug-in; the engine creates it by its type as well.
            var commandType = typeof(RenewPipeXDataCommand).Assembly.GetType("Talrovel.Studio.Hydraulic.Cad.Commands.Hidden.FlattenObjects");
            // The command's constructor takes the IMessageBox as its only argument.
            var command = (CadEntityCommand)Activator.CreateInstance(commandType, messageBox.Object);
            command.CadDocument = document.Object;

            command.ExecuteAsSubCommand();

            Assert.False(command.Canceled);
            foreach (var line in lines.Select(l => (CadLine)drawing.CadObjects.GetCadObject(l.Handle)))
            {
                Assert.Equal(0, line.StartPoint.Z);
                Assert.Equal(0, line.EndPoint.Z);
                Assert.Equal(2, line.EndPoint.X);
            }
            var points = ((CadPolyLine)drawing.CadObjects.GetCadObject(polyLine.Handle)).GetPoints();
            Assert.Equal(new[] { (0.0, 0.0, 0.0), (1.0, 1.0, 0.0), (2.0, 0.0, 0.0) }, points.Select(p => (p.X, p.Y, p.Z)).ToArray());
            // The reported counts match what was added: 2 lines, no block references and 1
            // polyline.
            Assert.Equal("Es wurden 2 Linien, 0 Blockreferenzen und 1 Polylininen auf die Z-Koordinate 0.0 gesetzt.", message);
            // Keeps the document mock reachable until the assertions are done.
            GC.KeepAlive(document);
        }
    }
}
