/*
 * Exercises quick fixes against new BricsCAD documents. One is the storey quick fix wrapping
 * CreateLevelFrameFunction. The others are built by CadApiQuickFixFactory from solutions: a
 * bypass, adding a pipe, setting pipe heights to zero and adding a component. Factory builds the
 * factory with mocked selection services and returns the IDrawingFunctions mock alongside it, so
 * tests can verify which drawing function a fix started. Each test checks the fix's own result and
 * what it left in the drawing. Where a fix runs a real drawing function, that function's result is
 * first collected in a list.
 */
using System;
using System.Linq;
using Bricscad.ApplicationServices;
using Talrovel.Core.CadApi;
using Talrovel.Core.CadApi.BricsCad;
using Talrovel.Core.CadApi.DrawingInfos;
using Talrovel.Core.CadApi.GraphicPrimitives;
using Talrovel.Core.EntityModel;
using Talrovel.Core.EntityModel.Pipework.Entities;
using Talrovel.Core.EntityModel.Pipework.Entities.Building;
using Talrovel.Core.Pipework.Drawing.Ui.DrawingsFunction;
using Talrovel.Core.QuickFixes.CadApi;
using Talrovel.Core.QuickFixes.CadApi.QuickFixes;
using Talrovel.Core.BauteilLibrary.Model;
using Talrovel.Core.BauteilLibrary.Model.Elements;
using Talrovel.Core.EntityModel.Pipework;
using Talrovel.Core.EntityModel.Pipework.GewerkModel;
using Talrovel.Core.EntityModel.Pipework.Layermodel;
using Talrovel.Core.Hydraulic.UI.Common.Views.Services;
using Talrovel.Core.Pipework.Drawing.Ui;
using Talrovel.Messages.Contracts;
using Talrovel.Messages.Services.Solutions;
using Moq;
using Teigha.Geometry;
using Xunit;

namespace PipeworkUi.Tests
{
    /// <summary>The quick fixes of part 213 on a drawing that the BricsCAD stand-in opens: the storey fix running 201's level
    /// frame function, and a calculation message's solution handed by the quick fix factory to its fix.</summary>
    public class QuickFixDrawingFunctionTests
    {
        private sealed class Grundriss : IDrawingInfo
        {
            public bool IsValid { get; set; } = true;
            public DrawingType DrawingType { get; set; } = DrawingType.plan;
            /// <summary>
            /// Scale 100 applies to every document in this class. The add-pipe test changes
            /// DrawingType on its own instance to switch to a schema.
            /// </summary>
            public double DrawingScale { get; set; } = 100;
            public event EventHandler IsValidChanged { add { } remove { } }
            public event EventHandler DrawingTypeChanged { add { } remove { } }
        }

        [Fact]
        public void TheStoreyQuickFixCreatesAStoreyFrameWhosePlacementTheUserCancelsAndCountsAsSolved()
        {
            var drawing = new BricsCadDrawing(Application.DocumentManager.Add("QuickFix.dwg"), new Grundriss());
            drawing.Layers.CreateLayer("DEND_TW");
            // Two pipes meeting at (2,0,0). They only show that the cancelled storey frame leaves
            // existing pipes alone.
            foreach (var (start, end) in new[] { (new Point3d(0, 0, 0), new Point3d(2, 0, 0)), (new Point3d(2, 0, 0), new Point3d(2, 3, 0)) })
            {
                var line = new CadLine(start, end) { LayerID = "DEND_TW" };
                new RohrsegmentEntity { Drawing = drawing }.Save(line);
                drawing.CadObjects.Add(line, true);
            }
            var editor = new BricsCadEditor(drawing, _ => { });
            var results = new System.Collections.Generic.List<DrawingFunctionReturnValue>();

            // The stand-in's point prompt is cancelled: the frame built for "Etage" is not placed.
            var quickFix = new AddEtageQuickFix(() =>
            {
                var result = new CreateLevelFrameFunction(editor).Execute();
                results.Add(result);
                return result;
            });
            quickFix.Execute(null);

            Assert.Equal(DrawingFunctionReturnValue.Cancel, Assert.Single(results));
            // Although placement was cancelled, the quick fix reports the problem as solved, and
            // no EtagenEntity is created.
            Assert.True(quickFix.HasProblemBeenSolved);
            Assert.Empty(drawing.GetEntityRepository().GetEntities<EtagenEntity>());
            Assert.Equal(2, drawing.GetEntityRepository().GetEntities<RohrsegmentEntity>(null, "DEND_TW").Count());
        }

        private static (CadApiQuickFixFactory, Mock<IDrawingFunctions>) Factory(BricsCadEditor editor)
        {
            var drawingFunctions = new Mock<IDrawingFunctions>();
            // The drawing functions are passed as a delegate returning the mock, which the caller
            // can verify afterwards.
            return (new CadApiQuickFixFactory(editor, Mock.Of<IComponentSelectionService>(), Mock.Of<IPerspectiveSelectionService>(), () => drawingFunctions.Object), drawingFunctions);
        }

        [Fact]
        public void TheBypassSolutionAddsChangesAndErasesPipesInTheDrawing()
        {
            var drawing = new BricsCadDrawing(Application.DocumentManager.Add("Bypass.dwg"), new Grundriss());
            drawing.Layers.CreateLayer("DEND_SW");
            // Neither line gets a RohrsegmentEntity saved here. After the fix two are found on
            // DEND_SW: the changed line and the new pipe.
            var alt = new CadLine(new Point3d(0, 0, 0), new Point3d(1, 0, 0)) { LayerID = "DEND_SW" };
            var weg = new CadLine(new Point3d(5, 0, 0), new Point3d(6, 0, 0)) { LayerID = "DEND_SW" };
            drawing.CadObjects.Add(alt, true);
            drawing.CadObjects.Add(weg, true);
            var (factory, _) = Factory(new BricsCadEditor(drawing, _ => { }));

            // Parameter values are separated by semicolons: start, end and medium for addPipe;
            // handle, start and end for changePipe; and a single handle for deleteObject.
            var solution = new Solution("CreateBypass", new[]
            {
                new SolutionParameter("addPipe", "(0,0,0);(0,1.5,0);Schmutzwasser"),
                new SolutionParameter("changePipe", alt.Handle + ";(0,0,0);(0.5,0,0)"),
                new SolutionParameter("deleteObject", weg.Handle.ToString()),
            });
            var quickFix = Assert.IsType<CreateBypassQuickfix>(Assert.Single(factory.GetQuickFixes(solution)));
            quickFix.Execute(null);

            Assert.True(quickFix.HasProblemBeenSolved);
            // The changed line and the new pipe remain; only the new one is marked as inserted automatically.
            var rohre = drawing.GetEntityRepository().GetEntities<RohrsegmentEntity>(null, "DEND_SW").ToArray();
            Assert.Equal(2, rohre.Length);
            var linie = (CadLine)Assert.Single(rohre, r => r.IstAutomatischEingebaut).GetCadObject();
            // The added pipe ends at (0,1.5), as given in addPipe, and the changed line now ends
            // at x = 0.5.
            Assert.Equal((0.0, 1.5), (linie.EndPoint.X, linie.EndPoint.Y));
            Assert.Equal(0.5, ((CadLine)drawing.CadObjects.GetCadObject(alt.Handle)).EndPoint.X, 6);
            // The deleted line's handle no longer resolves.
            Assert.Throws<Talrovel.Core.CadApi.Exceptions.InvalidCadHandleException>(() => drawing.CadObjects.GetCadObject(weg.Handle));
        }

        [Fact]
        public void TheAddPipeSolutionStartsASmartPipeAtTheConnectionOfTheMediumsLayerOnAPlanAndConnectsOnASchema()
        {
            var info = new Grundriss();
            var drawing = new BricsCadDrawing(Application.DocumentManager.Add("AddPipe.dwg"), info);
            drawing.Layers.CreateLayer("DEND_OBJ_TW");
            var plan = new Graphic { Id = "plan" };
            // This adds two In connections: PWC on layer kw at X = 0.2 and PWH on layer ww at X =
            // 0.8.
            foreach (var (id, layer, x) in new[] { ("PWC", "kw", 0.2m), ("PWH", "ww", 0.8m) })
            {
                var connection = new Connection { Id = id, Type = ConnectionType.In, X = x, Y = 0 };
                connection.Layers.Add(layer);
                plan.Elements.Add(connection);
            }
            var symbol = new Symbol();
            symbol.Graphics.Add(plan);
            var entity = BauteilLibrary.Instance.CreateEntity(new Component { Id = new ComponentId("WT"), Name = "Waschtisch", Symbol = symbol }, drawing, DrawingType.plan);
            var block = new CadBlock { Name = "WT" };
            block.Add(new CadLine(new Point3d(0, 0, 0), new Point3d(1, 0, 0)));
            drawing.Blocks.Add(block);
            // The block is placed at (3,4,0) with scale 1.
            var blockReference = new CadBlockReference(block, new Point3d(3, 4, 0), 1) { LayerID = "DEND_OBJ_TW" };
            entity.Save(blockReference);
            drawing.CadObjects.Add(blockReference, true);
            var (factory, drawingFunctions) = Factory(new BricsCadEditor(drawing, _ => { }));
            // The solution names the block reference by its handle and asks for medium PWH.
            var solution = new IdListSolution("AddPipe", new[] { blockReference.Handle.ToString() }, new[] { new SolutionParameter("medium", "PWH") });

            var quickFix = Assert.Single(factory.GetQuickFixes(solution));
            quickFix.Execute(null);

            Assert.True(quickFix.HasProblemBeenSolved);
            // On a plan, the fix starts SmartPipe on DEND_TWW at PWH's connection: (3 + 0.8, 4,
            // 0).
            drawingFunctions.Verify(f => f.SmartPipe("DEND_TWW", new Point3d(3.8, 4, 0)));
            // Changing the shared drawing info makes the next factory call see a schema drawing.
            info.DrawingType = DrawingType.schema;
            Assert.Single(factory.GetQuickFixes(solution)).Execute(null);
            drawingFunctions.Verify(f => f.ConnectComponents(new[] { blockReference.Handle.ToString() }));
            // Times.Once covers both runs: the schema run called ConnectComponents with the handle
            // and did not start a second SmartPipe.
            drawingFunctions.Verify(f => f.SmartPipe(It.IsAny<string>(), It.IsAny<Point3d?>()), Times.Once);
        }

        [Fact]
        public void ACalculationMessagesSolutionReachesItsQuickFixWhichPutsThePipesBackToHeightZero()
        {
            var drawing = new BricsCadDrawing(Application.DocumentManager.Add("Z.dwg"), new Grundriss());
            drawing.Layers.CreateLayer("DEND_TW");
            // The endpoints lie at z 5 and z 7. The fix is expected to keep X and Y and set both Z
            // values to zero.
            var line = new CadLine(new Point3d(1, 2, 5), new Point3d(4, 2, 7)) { LayerID = "DEND_TW" };
            new RohrsegmentEntity { Drawing = drawing }.Save(line);
            drawing.CadObjects.Add(line, true);
            var rohr = drawing.GetEntityRepository().GetEntities<RohrsegmentEntity>(null, "DEND_TW").Single();
            // The composition holds this one factory and turns the error's solutions into quick
            // fixes. The test picks the one whose solution id is SetZToZeroForRohrsegmentEntities.
            var composition = new Talrovel.Common.QuickFixes.Implementation.QuickFixFactoryComposition();
            composition.AddFactory(Factory(new BricsCadEditor(drawing, _ => { })).Item1);

            var error = new Talrovel.Core.EntityModel.Pipework.Errors.ZUngleich0RohrsegmentsError(new[] { rohr });
            var solutions = new CadApiSolutionFactory().GetSolutions(error);
            var quickFix = composition.GetQuickFixes(solutions).Single(q => q.Solution.Id == "SetZToZeroForRohrsegmentEntities");
            quickFix.Execute(null);

            var flach = (CadLine)drawing.CadObjects.GetCadObject(line.Handle);
            // X stays 1 and 4, while both Z values become 0.
            Assert.Equal((1.0, 0.0, 4.0, 0.0), (flach.StartPoint.X, flach.StartPoint.Z, flach.EndPoint.X, flach.EndPoint.Z));
        }

        [Fact]
        public void TheAddComponentSolutionSelectsTheHandlesAndOffersTheComponentWhosePlacementTheUserCancels()
        {
            var library = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "PipeworkUi.Tests.BauteilLibrary");
            System.IO.Directory.CreateDirectory(library);
            System.IO.File.WriteAllText(System.IO.Path.Combine(library, "Waschtisch.component"),
                "<?xml version=\"1.0\" encoding=\"utf-8\"?><Component Id=\"WT\" Name=\"Waschtisch\"><Symbol Visible=\"true\">" +
                "<Graphic Id=\"plan\"><Connection Id=\"1\" Name=\"PWC\" Type=\"In\" X=\"0.2\" Y=\"0\" /></Graphic></Symbol></Component>");
            Talrovel.Core.BauteilLibrary.Repositories.ComponentRepository.DefaultInstance =
                Talrovel.Core.BauteilLibrary.Repositories.ComponentRepository.GetForPathAndId(library, "", System.Globalization.CultureInfo.InvariantCulture);
            var drawing = new BricsCadDrawing(Application.DocumentManager.Add("AddComponent.dwg"), new Grundriss());
            var editor = new BricsCadEditor(drawing, _ => { });
            var selection = new Mock<IComponentSelectionService>();
            var drawingFunctions = new Mock<IDrawingFunctions>();
            var results = new System.Collections.Generic.List<DrawingFunctionReturnValue>();
            // The mock runs the real AddComponentInteractiveFunction on DENDOBJ with the requested
            // id and mode, and records its result.
            drawingFunctions.Setup(f => f.AddComponentInteractive(It.IsAny<string>(), It.IsAny<bool>())).Returns((string id, bool dinMode) =>
            {
                results.Add(new AddComponentInteractiveFunction(editor, GewerkId.TW, RohrnetzLayers.DENDOBJ, id, dinMode).Execute());
                return results.Last();
            });
            var factory = new CadApiQuickFixFactory(editor, selection.Object, Mock.Of<IPerspectiveSelectionService>(), () => drawingFunctions.Object);

            // The solution carries handle 2A and component id WT.
            var quickFix = Assert.Single(factory.GetQuickFixes(new IdListSolution("AddComponent", new[] { "2A" }, new[] { new SolutionParameter("componentId", "WT") })));
            Assert.Equal("Fügt Bauteil ein", quickFix.Description);
            quickFix.Execute(null);

            // The fix first passes the handles to the selection service, with null for the other
            // two arguments.
            selection.Verify(s => s.SetSelectedHandles(new[] { "2A" }, null, null));
            Assert.Equal(DrawingFunctionReturnValue.Cancel, Assert.Single(results));
            // The cancelled placement leaves the document without any entity.
            Assert.Empty(drawing.GetEntityRepository().GetEntities());
        }
    }
}
