/*
 * Builds a small pressure-drainage network in a new CAD document, pairs it with a hand-made
 * calculation result, and checks the isometric block that the isometric service makes from the
 * two. DrawNetwork registers a one-file component library and draws two pipe lines.
 * PressureDrainage then builds a result whose section lists those lines' handles plus the start
 * point handle ANF. Both facts pass drawing and result to TryCreateBlock with a south-east view,
 * expecting a labelled block when the handles match and null or an exception when they do not. The
 * class shares the Bauteilbibliothek collection with IsometricTests, so xUnit runs them one after
 * the other and their changes to the static default repository and the temp library folder never
 * interleave.
 */
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using Bricscad.ApplicationServices;
using Talrovel.Api.Hydraulic.Common;
using Talrovel.Api.Hydraulic.Common.Components.Abwasser.Armaturen;
using Talrovel.Api.Hydraulic.Common.Components.Allgemein;
using Talrovel.Api.Hydraulic.Common.Components.Allgemein.Teilstrecken;
using Talrovel.Api.Hydraulic.Identifiers;
using Talrovel.Api.Hydraulic.Measurements;
using Talrovel.Api.Hydraulic.Trade.WasteWater;
using Talrovel.Core.BauteilLibrary.Repositories;
using Talrovel.Core.CadApi;
using Talrovel.Core.CadApi.BricsCad;
using Talrovel.Core.CadApi.GraphicPrimitives;
using Talrovel.Core.EntityModel.Pipework.Entities;
using Talrovel.Core.Isometric;
using Xunit;
using CadHandle = Talrovel.Api.Hydraulic.Cad.CadHandle;
using DrawingType = Talrovel.Core.CadApi.DrawingInfos.DrawingType;
using Point3d = Teigha.Geometry.Point3d;

namespace Isometric.Tests
{
    /// <summary>A drawn pressure-drainage network and its calculation result turned into an isometric block.</summary>
    [Collection("Bauteilbibliothek")]
    public class IsometricJobTests
    {
        /// <summary>
        /// Fixed drawing info: a valid plan at scale 100 whose properties never change on their
        /// own, so its two events drop every handler and never fire.
        /// </summary>
        private sealed class Grundriss : Talrovel.Core.CadApi.DrawingInfos.IDrawingInfo
        {
            public bool IsValid { get; set; } = true;
            public DrawingType DrawingType { get; set; } = DrawingType.plan;
            public double DrawingScale { get; set; } = 100;
            public event EventHandler IsValidChanged { add { } remove { } }
            public event EventHandler DrawingTypeChanged { add { } remove { } }
        }

        // The entity assembly is loaded before the first drawing opens, as in the host.
        private static readonly System.Reflection.Assembly PipeworkAssembly = typeof(RohrsegmentEntity).Assembly;

        /// <summary>
        /// Draws one pipe: the line gets pipe-segment entity data through Save before it is added
        /// to the drawing, and the returned handle is what the calculation result later uses to
        /// refer to this pipe.
        /// </summary>
        private static string DrawPipe(IDrawing drawing, Point3d start, Point3d end)
        {
            var line = new CadLine(start, end) { LayerID = "DEND_RWDR" };
            new RohrsegmentEntity { Drawing = drawing }.Save(line);
            drawing.CadObjects.Add(line, true);
            return line.Handle;
        }

        private static IDrawing DrawNetwork(out string first, out string second)
        {
            // The start of the system is drawn as the connector symbol of the component library.
            var library = Path.Combine(Path.GetTempPath(), "Isometric.Tests.BauteilLibrary");
            Directory.CreateDirectory(library);
            // The component Id CONNECTOR matches the symbol id given to the start transfer point
            // in PressureDrainage.
            File.WriteAllText(Path.Combine(library, "Connector.component"),
                "<?xml version=\"1.0\" encoding=\"utf-8\"?><Component Id=\"CONNECTOR\" Name=\"Anschluss\"><Symbol Visible=\"true\">" +
                "<Graphic Id=\"schema\"><Connection Id=\"1\" Name=\"Anschluss\" Type=\"Out\" X=\"0\" Y=\"0\" /></Graphic></Symbol></Component>");
            // The repository is created for the folder only after the component file is in it, and
            // becomes the static default that later lookups use.
            ComponentRepository.DefaultInstance = ComponentRepository.GetForPathAndId(library, "", CultureInfo.InvariantCulture);

            // Opens a new document in the running CAD host and wraps it with the fixed plan info;
            // the layer is created before drawing so that the pipes' layer ID names an existing
            // layer.
            var drawing = new BricsCadDrawing(Application.DocumentManager.Add("Druckentwaesserung.dwg"), new Grundriss());
            drawing.Layers.CreateLayer("DEND_RWDR");
            // The pipes meet at (4,0,0): 4 m along x, then 3 m along y, 7 m in all, the length
            // that the flowpath and the expected label carry.
            first = DrawPipe(drawing, new Point3d(0, 0, 0), new Point3d(4, 0, 0));
            second = DrawPipe(drawing, new Point3d(4, 0, 0), new Point3d(4, 3, 0));
            return drawing;
        }

        /// <summary>
        /// Builds the result by hand: one section whose handles are the given pipes plus ANF, one
        /// flowpath over that section, one pipe segment per given handle and the start transfer
        /// point with handle ANF.
        /// </summary>
        private static CalculationResult PressureDrainage(params string[] pipeHandles)
        {
            // The start transfer point of the system (not drawn here) and the pipes belong to the first section.
            var handles = pipeHandles.Concat(new[] { "ANF" }).Select(h => new CadHandle(h)).ToArray();
            var section = new PressureDrainageSection(new SectionId("TS1"), handles, 1, "Druckleitung",
                Medium.RWDR, "", 0, 1, 50, 0, "", "", 0, 0, 7, 7, 0, "", 0, "", 0.057, "", 0.05, 0, 0, 0, 0.0035,
                0.5, 1.2, 2.5, 0, 0, 0, 0, 0, 0, 2.5, 0, 0, "");
            var flowpath = new PressureDrainageFlowpath(new FlowpathId("FW1"), 1, new LengthInMeters(7), Medium.RWDR, new[] { section.Id }, 1,
                0, 0, 0, "Dach", 0, 0, 0, 0, 2.5, 0, 2.5, 100, 0, 0);
            var start = new Druckentwässerunganfangsübergabepunkt(1, "Druckentwässerung", new ArticleNumber("1"), "", new CadHandle("ANF"),
                "ANFANG", "", "CONNECTOR", new ManufacturerId("0"), "Anfangsübergabepunkt", "", 50, "", "");
            // Stays lazy until the ToArray below; each pipe segment carries its drawn handle so
            // the result's components can be matched to the lines.
            var pipes = pipeHandles.Select(h => (Component)new PipeSegment(3.5, new ArticleNumber("2"), "", new CadHandle(h), "ROHR", "", "PipeSegment",
                new ManufacturerId("0"), "Rohr", "", 50, "", ""));
            // Pipe segments come first and the start point last; the result has no areas and no
            // messages.
            return new CalculationResult(new Section[] { section }, new Flowpath[] { flowpath }, pipes.Concat(new[] { start }).ToArray(),
                Array.Empty<Area>(), Array.Empty<Message>(), "");
        }

        [Fact]
        public void ThePipesOfAPressureDrainageSystemAreDrawnAsAnIsometricBlockWithTheirSectionLabel()
        {
            var drawing = DrawNetwork(out var first, out var second);
            var parameters = new IsoParameters(1, IsoViewingDirection.SouthEast, new IsometrySectionLengths(), false);

            // TryCreateBlock gets the drawing, the parameters and the result; it returns the
            // block, or null when the result cannot be placed, as the next test shows.
            var block = new Talrovel.Core.Isometric.Isometric(new Solver()).TryCreateBlock(drawing, parameters, PressureDrainage(first, second));

            Assert.NotNull(block);
            var objects = block.GraphicObjects.Cast<CadGraphicObject>().ToArray();
            // At least one line per drawn pipe; the block may hold more lines, so the count is not
            // exact.
            Assert.True(objects.OfType<CadLine>().Count() >= 2);
            // The section is labelled with its number, nominal width and pipe length.
            Assert.Contains(objects.OfType<CadText>(), t => t.Text == "DN 50");
            // The length may be written with a point or a comma, since the text's decimal
            // separator may follow the culture the test runs under.
            Assert.Contains(objects.OfType<CadText>(), t => t.Text == "7.00m" || t.Text == "7,00m");
            Assert.Contains(objects.OfType<CadText>(), t => t.Text == "1");
        }

        [Fact]
        public void AResultWhoseStartIsNotInTheDrawingGivesNoBlock()
        {
            // The drawing still holds the two pipes, but their handles are dropped and the result
            // below names none of them.
            var drawing = DrawNetwork(out _, out _);
            var parameters = new IsoParameters(1, IsoViewingDirection.SouthEast, new IsometrySectionLengths(), false);

            // FFFE is no handle of this drawing, so the result's only pipe cannot be found there
            // and no block is made; with system 2 the same call throws instead of returning null.
            Assert.Null(new Talrovel.Core.Isometric.Isometric(new Solver()).TryCreateBlock(drawing, parameters, PressureDrainage("FFFE")));
            // A system number the result does not have is refused.
            Assert.Throws<InvalidOperationException>(() => new Talrovel.Core.Isometric.Isometric(new Solver())
                .TryCreateBlock(drawing, new IsoParameters(2, IsoViewingDirection.SouthEast, new IsometrySectionLengths(), false),
                    PressureDrainage("FFFE")));
        }
    }
}
