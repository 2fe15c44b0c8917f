/*
 * Exercises two VectorDraw-based UPW UI services. DrawComponentsService turns components into
 * figures and fills handle maps in both directions. AccentuationController recolours figures by
 * handle and restores the pen colour and line weight of figures dropped from a later accentuation.
 */
using System.Collections.Generic;
using System.Drawing;
using Talrovel.Api.Upw;
using Talrovel.Core.Upw.Ui;
using Talrovel.Core.Upw.Ui.Services;
using VectorDraw.Professional.Components;
using VectorDraw.Professional.Constants;
using VectorDraw.Professional.vdFigures;
using VectorDraw.Professional.vdObjects;
using VectorDraw.Professional.vdPrimaries;
using Xunit;

namespace UpwUi.Tests
{
    public class CoreUpwUiTests
    {
        [Fact]
        public void PipesBecomeColouredLinesAndOtherComponentsAConnectionCircleEachWithTheirName()
        {
            var document = new vdDocumentComponent().Document;
            // A pipe segment with two connections is drawn as one line.
            var pipe = new UpwComponent("pipe", "PipeSegment", UpwMedium.PWC, new[]
            {
                new UpwConnection("a", new UpwPosition(0, 0, 0), 0),
                new UpwConnection("b", new UpwPosition(1, 0, 0), 0)
            }, null);
            // A valve is drawn as one circle per connection; its first connection id is PWH, the
            // second an id with no colour of its own.
            var valve = new UpwComponent("valve", "Ventil", UpwMedium.PWC, new[]
            {
                new UpwConnection("PWH", new UpwPosition(1, 0, 0), 0),
                new UpwConnection("x", new UpwPosition(2, 0, 0), 0)
            }, null);

            // DrawComponents fills two maps as out parameters: one from component id to figure
            // handles, and one back from handle to component id.
            new DrawComponentsService().DrawComponents(false, new[] { pipe, valve }, document,
                out var componentIdToHandles, out var handleToComponentId);

            var line = (vdLine)document.FindFromHandle(new vdHandle(componentIdToHandles["pipe"][0]), typeof(vdFigure));
            // The line of the PWC pipe is drawn in RGB 102, 204, 0.
            Assert.Equal(Color.FromArgb(102, 204, 0).ToArgb(), line.PenColor.AsSystemColor().ToArgb());
            var circles = componentIdToHandles["valve"];
            // The valve's two connections give two circles in its handle list.
            Assert.Equal(2, circles.Length);
            // Each connection is coloured by its own id: PWH red, an unknown id gray.
            Assert.Equal(Color.Red.ToArgb(), ((vdFigure)document.FindFromHandle(new vdHandle(circles[0]), typeof(vdFigure))).PenColor.AsSystemColor().ToArgb());
            Assert.Equal(Color.Gray.ToArgb(), ((vdFigure)document.FindFromHandle(new vdHandle(circles[1]), typeof(vdFigure))).PenColor.AsSystemColor().ToArgb());
            Assert.Equal(4, handleToComponentId.Count); // line, two circles and the name text
        }

        [Fact]
        public void AccentuationRestoresTheFiguresThatAreNoLongerAccentuated()
        {
            var document = new vdDocumentComponent().Document;
            var first = new vdLine(document, new VectorDraw.Geometry.gPoint(0, 0, 0), new VectorDraw.Geometry.gPoint(1, 0, 0)) { PenColor = new vdColor(Color.Blue), LineWeight = VdConstLineWeight.LW_025 };
            var second = new vdLine(document, new VectorDraw.Geometry.gPoint(0, 1, 0), new VectorDraw.Geometry.gPoint(1, 1, 0)) { PenColor = new vdColor(Color.Blue), LineWeight = VdConstLineWeight.LW_025 };
            document.Model.Entities.AddItem(first);
            document.Model.Entities.AddItem(second);
            // The controller must be given the document before Accentuate can look up figures by
            // handle.
            var controller = new AccentuationController();
            controller.SetDocument(document);
            // A single accentuation style, red at line weight 1.00, is used for both lines.
            var red = new AccentuationItem(Color.Red, VdConstLineWeight.LW_100);

            // The first call accentuates both lines; the second names only the second line, so the
            // first must return to its blue pen and 0.25 weight.
            controller.Accentuate(new Dictionary<string, AccentuationItem> { { first.Handle.ToStringValue(), red }, { second.Handle.ToStringValue(), red } });
            controller.Accentuate(new Dictionary<string, AccentuationItem> { { second.Handle.ToStringValue(), red } });

            Assert.Equal(Color.Blue.ToArgb(), first.PenColor.AsSystemColor().ToArgb());
            Assert.Equal(VdConstLineWeight.LW_025, first.LineWeight);
            // The second line, still named in the latest call, keeps the red pen and heavy weight.
            Assert.Equal(Color.Red.ToArgb(), second.PenColor.AsSystemColor().ToArgb());
            Assert.Equal(VdConstLineWeight.LW_100, second.LineWeight);
        }
    }
}
