/*
 * Builds a small drinking-water pipe network in a new BricsCAD document, runs the pipework
 * optimisation through DrawingFunctions with a Moq editor, and checks which pipes and symbols
 * result. Draw writes three component files into a temp folder and makes that folder the static
 * default component repository, so every test must call it before Optimise; it then opens a
 * document with the three DEND layers. Pipe saves a RohrsegmentEntity on each line before adding
 * it. Optimise returns both the function result and its message collection. Pipes turns the
 * segments left on a layer into a sorted, direction-free text form that the assertions compare.
 */
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using Bricscad.ApplicationServices;
using Moq;
using Talrovel.Common.UiServices.Messages;
using Talrovel.Core.BauteilLibrary.Repositories;
using Talrovel.Core.CadApi;
using Talrovel.Core.CadApi.BricsCad;
using Talrovel.Core.CadApi.DrawingInfos;
using Talrovel.Core.CadApi.GraphicPrimitives;
using Talrovel.Core.EntityModel;
using Talrovel.Core.EntityModel.Pipework.Configuration;
using Talrovel.Core.EntityModel.Pipework.Entities;
using Talrovel.Core.EntityModel.Pipework.GewerkModel;
using Talrovel.Core.EntityModel.Pipework.RohrnetzOptimierung.KreuzungsPunkte;
using Talrovel.Core.Pipework.Drawing.Ui;
using Talrovel.Core.Pipework.Drawing.Ui.DrawingsFunction;
using Teigha.Geometry;
using Xunit;

namespace PipeworkUi.Tests
{
    /// <summary>Part 201's pipework optimisation, started as the commands start it (DrawingFunctions.OptimisePipework), on a small
    /// drinking-water network drawn on the BricsCAD stand-in.</summary>
    public class OptimisePipeworkTests
    {
        /// <summary>
        /// Drawing info for a plan at scale 1. Its two events have empty accessors, so handlers
        /// added by the code under test are dropped and never raised.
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
        /// Each call rewrites the same temp folder. Tests in this class therefore share one
        /// library, and rewriting keeps its files identical.
        /// </summary>
        private static BricsCadDrawing Draw(string name)
        {
            var library = Path.Combine(Path.GetTempPath(), "PipeworkUi.Tests.Optimise");
            Directory.CreateDirectory(library);
            // Both crossing symbols get two connections on layer KW, at X = -0.25 and X = 0.25. In
            // the first test these offsets match the 0.25 gap cut on each side of a crossing.
            foreach (var id in new[] { "AUTO_UEBERBOGEN", "AUTO_DURCHGEZOGEN" })
                File.WriteAllText(Path.Combine(library, id + ".component"),
                    $"<?xml version=\"1.0\" encoding=\"utf-8\"?><Component Id=\"{id}\" Name=\"{id}\"><Symbol Visible=\"true\"><Graphic Id=\"plan\">" +
                    "<Connection Id=\"1\" Name=\"A\" Type=\"In\" X=\"-0.25\" Y=\"0\"><Layers><Layer>KW</Layer></Layers></Connection>" +
                    "<Connection Id=\"2\" Name=\"B\" Type=\"Out\" X=\"0.25\" Y=\"0\"><Layers><Layer>KW</Layer></Layers></Connection></Graphic></Symbol></Component>");
            // The connector has a single connection carrying both KW and CC. The first test
            // expects it where a DEND_TW pipe meets a DEND_TWC pipe.
            File.WriteAllText(Path.Combine(library, "CONNECTOR.component"),
                "<?xml version=\"1.0\" encoding=\"utf-8\"?><Component Id=\"CONNECTOR\" Name=\"Layerverbinder\"><Symbol Visible=\"true\"><Graphic Id=\"plan\">" +
                "<Connection Id=\"1\" Name=\"A\" Type=\"In\" X=\"0\" Y=\"0\"><Layers><Layer>KW</Layer><Layer>CC</Layer></Layers></Connection></Graphic></Symbol></Component>");
            // This replaces a static default, so it affects every later lookup in the process,
            // including lookups in other test classes that set their own.
            ComponentRepository.DefaultInstance = ComponentRepository.GetForPathAndId(library, "", CultureInfo.InvariantCulture);

            var drawing = new BricsCadDrawing(Application.DocumentManager.Add(name), new Grundriss());
            // DEND_TW and DEND_TWC hold the pipes; DEND_OBJ is used only by the invalid-layer
            // test.
            foreach (var layer in new[] { "DEND_TW", "DEND_TWC", "DEND_OBJ" })
                drawing.Layers.CreateLayer(layer);
            return drawing;
        }

        private static CadLine Pipe(BricsCadDrawing drawing, string layer, double x1, double y1, double x2, double y2)
        {
            var line = new CadLine(new Point3d(x1, y1, 0), new Point3d(x2, y2, 0)) { LayerID = layer };
            // The entity data is saved on the line before the line is added, so the object reaches
            // the drawing already carrying its RohrsegmentEntity.
            new RohrsegmentEntity { Drawing = drawing }.Save(line);
            drawing.CadObjects.Add(line, true);
            return line;
        }

        private static (DrawingFunctionReturnValue, IMessageCollection) Optimise(BricsCadDrawing drawing, CadConfiguration configuration = null)
        {
            var editor = new Mock<ICadEditor>();
            editor.SetupGet(e => e.Drawing).Returns(drawing);
            // Without a configuration a default CadConfiguration is used. The first two tests pass
            // one that selects AUTO_DURCHGEZOGEN as the drinking-water crossing symbol.
            var functions = new DrawingFunctions { Editor = editor.Object, Gewerk = GewerkId.TW, CadConfiguration = configuration ?? new CadConfiguration() };
            return (functions.OptimisePipework(), functions.MessageCollection);
        }

        /// <summary>
        /// Endpoints are ordered by X then Y and rounded to six decimals, so a segment reads the
        /// same whichever way it was drawn. For example, a line from (10,0) to (5.25,0) gives
        /// "(5.25,0,0)-&gt;(10,0,0)". The final sort makes the result independent of repository
        /// order.
        /// </summary>
        private static string[] Pipes(BricsCadDrawing drawing, string layer) =>
            drawing.GetEntityRepository().GetEntities<RohrsegmentEntity>(null, layer)
                   .Select(r => ((CadLine)r.GetCadObject()).LineSegment3d)
                   .Select(s => new[] { s.StartPoint, s.EndPoint }.OrderBy(p => p.X).ThenBy(p => p.Y)
                                 .Select(p => $"({Math.Round(p.X, 6)},{Math.Round(p.Y, 6)},{Math.Round(p.Z, 6)})"))
                   .Select(ends => string.Join("->", ends))
                   .OrderBy(t => t).ToArray();

        [Fact]
        public void TheNetworkIsJoinedConnectedAcrossLayersAndGetsItsCrossingSymbol()
        {
            var drawing = Draw("Optimise.dwg");
            Pipe(drawing, "DEND_TW", 0, 0, 3, 0);      // one pipe drawn in two pieces ...
            Pipe(drawing, "DEND_TW", 3, 0, 10, 0);
            Pipe(drawing, "DEND_TW", 5, -5, 5, 5);     // ... crossed by another pipe
            Pipe(drawing, "DEND_TWC", 10, 0, 10, 3);   // circulation pipe joining the end: no layer connector yet
            var configuration = new CadConfiguration();
            configuration.Kreuzungspunkte.TrinkwasserKreuzungspunkte = Kreuzungspunkte.AUTO_DURCHGEZOGEN;

            var (result, messages) = Optimise(drawing, configuration);

            Assert.Equal(DrawingFunctionReturnValue.Success, result);
            Assert.Empty(messages);
            // The pieces 0-3 and 3-10 are joined into one pipe, which is then cut around the
            // crossing at x = 5: 5 - 0.25 = 4.75 and 5 + 0.25 = 5.25. The vertical pipe stays
            // whole.
            Assert.Equal(new[] { "(0,0,0)->(4.75,0,0)", "(5,-5,0)->(5,5,0)", "(5.25,0,0)->(10,0,0)" }, Pipes(drawing, "DEND_TW"));
            // The circulation pipe keeps its extent; the only change at its end is the added
            // connector symbol.
            Assert.Equal(new[] { "(10,0,0)->(10,3,0)" }, Pipes(drawing, "DEND_TWC"));
            var symbols = drawing.GetEntityRepository().GetEntities().OfType<RohrnetzEntity>()
                                 .Select(e => $"{e.SymbolId}@{e.GetCadObject().CenterPoint}").OrderBy(t => t);
            // There is one crossing symbol at the crossing point and one connector at (10,0,0),
            // where the DEND_TW and DEND_TWC pipes meet.
            Assert.Equal(new[] { "AUTO_DURCHGEZOGEN@(5,0,0)", "CONNECTOR@(10,0,0)" }, symbols);
        }

        [Fact]
        public void APipeCrossedTwiceGetsASymbolAtEachCrossing()
        {
            var drawing = Draw("OptimiseTwice.dwg");
            Pipe(drawing, "DEND_TW", 0, 0, 10, 0);
            // The slanting pipe starts further left, so its crossing, the one further right, is split first.
            Pipe(drawing, "DEND_TW", 1, -5, 8, 5);
            // A short vertical pipe that crosses the horizontal one at x = 3.
            Pipe(drawing, "DEND_TW", 3, -1, 3, 1);
            var configuration = new CadConfiguration();
            configuration.Kreuzungspunkte.TrinkwasserKreuzungspunkte = Kreuzungspunkte.AUTO_DURCHGEZOGEN;

            Assert.Equal(DrawingFunctionReturnValue.Success, Optimise(drawing, configuration).Item1);

            // The slanting pipe meets y = 0 halfway along, at x = 1 + 0.5 * 7 = 4.5. With the
            // other crossing at x = 3, the horizontal pipe is cut at 3 ± 0.25 and 4.5 ± 0.25,
            // which leaves three pieces. Both crossing pipes stay whole.
            Assert.Equal(new[] { "(0,0,0)->(2.75,0,0)", "(1,-5,0)->(8,5,0)", "(3,-1,0)->(3,1,0)", "(3.25,0,0)->(4.25,0,0)", "(4.75,0,0)->(10,0,0)" },
                Pipes(drawing, "DEND_TW"));
            var symbols = drawing.GetEntityRepository().GetEntities().OfType<RohrnetzEntity>()
                                 .Select(e => $"{e.SymbolId}@{e.GetCadObject().CenterPoint}").OrderBy(t => t);
            Assert.Equal(new[] { "AUTO_DURCHGEZOGEN@(3,0,0)", "AUTO_DURCHGEZOGEN@(4.5,0,0)" }, symbols);
        }

        [Fact]
        public void APipeSegmentOffThePipeLayersStopsTheRunBeforeAnythingIsChanged()
        {
            var drawing = Draw("OptimiseInvalid.dwg");
            Pipe(drawing, "DEND_TW", 0, 0, 10, 0);
            Pipe(drawing, "DEND_TW", 5, -5, 5, 5);
            // This is the only line on a non-pipe layer, and its handle is the one the single
            // error message must name.
            var stray = Pipe(drawing, "DEND_OBJ", 0, 3, 4, 3);

            var (result, messages) = Optimise(drawing);

            Assert.Equal(DrawingFunctionReturnValue.Error, result);
            var error = Assert.Single(messages);
            Assert.Equal(new[] { stray.Handle.ToString() }, ((Talrovel.Core.EntityModel.EntityError)error).ErrorHandels);
            // Both pipes keep their original extent, which shows the run stopped before any
            // joining or cutting.
            Assert.Equal(new[] { "(0,0,0)->(10,0,0)", "(5,-5,0)->(5,5,0)" }, Pipes(drawing, "DEND_TW"));
        }
        [Fact]
        public void AnObjectWhoseEntityDataCannotBeReadIsReportedAndNothingIsOptimised()
        {
            var drawing = Draw("OptimiseUnreadable.dwg");
            Pipe(drawing, "DEND_TW", 0, 0, 10, 0);
            Pipe(drawing, "DEND_TW", 5, -5, 5, 5);
            var broken = new CadLine(new Point3d(0, 3, 0), new Point3d(4, 3, 0)) { LayerID = "DEND_TWC" };
            new RohrsegmentEntity { Drawing = drawing }.Save(broken);
            // This overwrites the binary xdata after the entity was saved, so the entity can no
            // longer be read back from this line.
            broken.XData.SetBinaryData("<RohrsegmentEntity");
            drawing.CadObjects.Add(broken, true);

            var (result, messages) = Optimise(drawing);

            Assert.Equal(DrawingFunctionReturnValue.Error, result);
            var error = Assert.Single(messages);
            // This message is a CadObjectError rather than the EntityError of the previous test,
            // and it names only the broken line.
            Assert.Equal(new[] { broken.Handle.ToString() }, ((Talrovel.Core.EntityModel.CadObjectError)error).ErrorHandels);
            Assert.Equal(new[] { "(0,0,0)->(10,0,0)", "(5,-5,0)->(5,5,0)" }, Pipes(drawing, "DEND_TW"));
        }
    }
}
