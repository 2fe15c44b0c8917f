/*
 * Runs ConnectComponentsFunction, SmartPipeFunction and MagicLineFunction against small drawings.
 * DrawBasinAndMain writes the component files and makes them the static default library. It then
 * draws a main along Y 2 from X 0 to 10, plus a basin at X 3 whose connection lies 0.2 further, at
 * (3.2, 0). Connect returns both handles as the user's selection, loads options from a mocked
 * user-data repository and runs the function. Each test reads back the RohrsegmentEntity lines on
 * one layer and compares them as sorted start->end strings.
 */
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using Bricscad.ApplicationServices;
using Moq;
using Talrovel.Common.Services.Contracts.Persistence;
using Talrovel.Common.UiServices.Messages;
using Talrovel.Core.BauteilLibrary.Model;
using Talrovel.Core.BauteilLibrary.Repositories;
using Talrovel.Core.CadApi;
using Talrovel.Core.CadApi.BricsCad;
using Talrovel.Core.CadApi.DrawingInfos;
using Talrovel.Core.CadApi.GraphicPrimitives;
using Talrovel.Core.EntityModel;
using Talrovel.Core.EntityModel.Pipework;
using Talrovel.Core.EntityModel.Pipework.BauteilAnbindung;
using Talrovel.Core.EntityModel.Pipework.Entities;
using Talrovel.Core.EntityModel.Pipework.GewerkModel;
using Talrovel.Core.EntityModel.Pipework.Layermodel;
using Talrovel.Core.Pipework.Drawing.Ui.DrawingsFunction;
using Talrovel.Core.Pipework.Drawing.Ui.DrawingsFunction.SmartPipe;
using Teigha.Geometry;
using Xunit;

namespace PipeworkUi.Tests
{
    /// <summary>Part 201's ConnectComponents (SmartPipe, 192) on a drawing that the BricsCAD stand-in opens; the user's selection is given.</summary>
    public class SmartPipeConnectTests
    {
        /// <summary>
        /// Drawing info that defaults to a plan at scale 1; DrawBasinAndMain overrides its
        /// DrawingType per test. Its events keep no handlers.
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
        /// drawingType chooses between plan and schema, and basinZ raises the basin off height zero
        /// for the schema test. Each test passes its own document name.
        /// </summary>
        private static (BricsCadDrawing, CadHandle[]) DrawBasinAndMain(string name, DrawingType drawingType = DrawingType.plan, double basinZ = 0)
        {
            var library = Path.Combine(Path.GetTempPath(), "PipeworkUi.Tests.SmartPipe");
            Directory.CreateDirectory(library);
            // The WT connection sits 0.2 along X from the block's insertion point.
            File.WriteAllText(Path.Combine(library, "Waschtisch.component"),
                "<?xml version=\"1.0\" encoding=\"utf-8\"?><Component Id=\"WT\" Name=\"Waschtisch\"><Symbol Visible=\"true\">" +
                "<Graphic Id=\"plan\"><Connection Id=\"1\" Name=\"PWC\" Type=\"In\" X=\"0.2\" Y=\"0\"><Layers><Layer>kw</Layer></Layers></Connection></Graphic></Symbol></Component>");
            // The separator that the wall-fitting test expects is read from this component, whose
            // connection lies at its own origin.
            File.WriteAllText(Path.Combine(library, "Thermotrenner.component"),
                "<?xml version=\"1.0\" encoding=\"utf-8\"?><Component Id=\"THERMOTRENNER_PWC\" Name=\"Thermotrenner\"><Symbol Visible=\"true\">" +
                "<Graphic Id=\"plan\"><Connection Id=\"1\" Name=\"PWC\" Type=\"In\" X=\"0\" Y=\"0\"><Layers><Layer>kw</Layer></Layers></Connection></Graphic></Symbol></Component>");
            ComponentRepository.DefaultInstance = ComponentRepository.GetForPathAndId(library, "", CultureInfo.InvariantCulture);

            var drawing = new BricsCadDrawing(Application.DocumentManager.Add(name), new Grundriss { DrawingType = drawingType });
            drawing.Layers.CreateLayer("DEND_TW");
            drawing.Layers.CreateLayer("DEND_OBJ_TW");
            // The main runs from (0,2) to (10,2). Saving a RohrsegmentEntity onto it makes it one
            // of the pipe lines the tests read back from DEND_TW.
            var main = new CadLine(new Point3d(0, 2, 0), new Point3d(10, 2, 0)) { LayerID = "DEND_TW" };
            new RohrsegmentEntity { Drawing = drawing }.Save(main);
            drawing.CadObjects.Add(main, true);

            var entity = BauteilLibrary.Instance.CreateEntity(ComponentRepository.DefaultInstance.GetComponent(new ComponentId("WT")), drawing, DrawingType.plan);
            var block = new CadBlock { Name = "WT" };
            // The block's own line is 1 unit long. The connection's place comes from the
            // component's X 0.2: inserted at X 3, it lands at (3.2, 0).
            block.Add(new CadLine(new Point3d(0, 0, 0), new Point3d(1, 0, 0)));
            drawing.Blocks.Add(block);
            var basin = new CadBlockReference(block, new Point3d(3, 0, basinZ), 1) { LayerID = "DEND_OBJ_TW" };
            entity.Save(basin);
            drawing.CadObjects.Add(basin, true);
            // The main comes first and the basin second, and the SmartPipe test relies on
            // handles[0] being the main.
            return (drawing, new[] { main.Handle, basin.Handle });
        }

        private static (DrawingFunctionReturnValue, MessageCollection, Mock<IUserDataRepository>, ConnectComponentsFunction) Connect(BricsCadDrawing drawing, CadHandle[] handles)
        {
            var userActions = new Mock<ICadUserActions>();
            // The lambda builds a new collection on every call, holding the main and the basin, so
            // the function sees both as selected without any prompt.
            userActions.Setup(u => u.StartMultipleSelection(It.IsAny<string>()))
                       .Returns(() => new CadHandleCollection(drawing) { handles });
            var editor = new Mock<ICadEditor>();
            editor.SetupGet(e => e.Drawing).Returns(drawing);
            editor.SetupGet(e => e.UserActions).Returns(userActions.Object);
            var repository = new Mock<IUserDataRepository>();
            // LoadObject with a null key returns fresh default options. The first Connect test
            // later checks that this same Options instance is saved back.
            repository.Setup(r => r.LoadObject<BauteilAnbindungsOptionen>(null)).Returns(new BauteilAnbindungsOptionen());
            var messages = new MessageCollection();

            // The logical layer is looked up from the CAD layer DEND_TW, and function messages
            // collect in the returned MessageCollection.
            var function = new ConnectComponentsFunction(editor.Object, repository.Object, GewerkId.TW,
                                                         LogicalLayers.Instance.TryGetLogicalLayerByCadLayerId("DEND_TW"), messages);
            // Options is already set once the function is constructed, before Execute runs.
            Assert.IsType<BauteilAnbindungsOptionen>(function.Options);
            return (function.Execute(), messages, repository, function);
        }

        [Fact]
        public void TheBasinsOpenConnectionGetsABranchToTheMainWhichIsSplitThere()
        {
            var (drawing, handles) = DrawBasinAndMain("Connect.dwg");
            var (result, messages, repository, function) = Connect(drawing, handles);

            Assert.Equal(DrawingFunctionReturnValue.Success, result);

            var pipes = drawing.GetEntityRepository().GetEntities<RohrsegmentEntity>(null, "DEND_TW")
                               .Select(r => ((CadLine)r.GetCadObject()).LineSegment3d).ToArray();
            Assert.Empty(messages);
            // The branch rises from the connection at (3.2,0) to the main at Y 2. The main is
            // split at (3.2,2) into the pieces 0–3.2 and 3.2–10.
            Assert.Equal(new[] { "(0,2,0)->(3.2,2,0)", "(3.2,0,0)->(3.2,2,0)", "(3.2,2,0)->(10,2,0)" },
                         pipes.Select(p => $"{p.StartPoint}->{p.EndPoint}").OrderBy(t => t));
            // Without a Times argument, Moq checks at least one SaveObject call with this exact
            // Options instance and null for both other arguments.
            repository.Verify(r => r.SaveObject(function.Options, null, null));
        }

        [Fact]
        public void ABasinWithAWallFittingGetsAThermalSeparatorOnItsColdWaterConnection()
        {
            var (drawing, handles) = DrawBasinAndMain("Separator.dwg");
            // The property is set on the component held by the default library after the basin is
            // drawn and before Connect runs.
            ComponentRepository.DefaultInstance.GetComponent(new ComponentId("WT")).ComponentData.Properties["HatWandarmatur"] = "True";

            Assert.Equal(DrawingFunctionReturnValue.Success, Connect(drawing, handles).Item1);

            var separator = drawing.GetEntityRepository().GetEntities().Select(e => e.GetCadObject()).OfType<CadBlockReference>()
                                   .Single(b => b.ReferencedBlockName.Contains("THERMOTRENNER_PWC"));
            // The separator is placed at the basin's connection (3.2, 0) and on the pipe layer
            // DEND_TW rather than the object layer.
            Assert.Equal((new Point3d(3.2, 0, 0), "DEND_TW"), (separator.Position, separator.LayerID));
            // both outlets of the separator (0.05 to either side) get their branch, and the main is split at both
            var mainParts = drawing.GetEntityRepository().GetEntities<RohrsegmentEntity>(null, "DEND_TW")
                                   .Select(r => ((CadLine)r.GetCadObject()).LineSegment3d).Where(l => l.StartPoint.Y == 2).ToArray();
            // Only two main pieces remain, so no piece of the main starts between 3.15 and 3.25
            // any more.
            Assert.Equal(new[] { "(0,2,0)->(3.15,2,0)", "(3.25,2,0)->(10,2,0)" }, mainParts.Select(p => $"{p.StartPoint}->{p.EndPoint}").OrderBy(t => t));
        }

        [Fact]
        public void OnASchemaAConnectionOffHeightZeroIsReportedAndNothingIsConnected()
        {
            // The drawing is a schema, and the basin is raised to Z 1.
            var (drawing, handles) = DrawBasinAndMain("Schema.dwg", DrawingType.schema, 1);

            var (result, messages, _, _) = Connect(drawing, handles);

            // Execute still returns Success: the refusal shows only as the single message that
            // mentions Z-Koordinate.
            Assert.Equal(DrawingFunctionReturnValue.Success, result);
            Assert.Contains("Z-Koordinate", Assert.Single(messages).Text);
            var pipe = Assert.Single(drawing.GetEntityRepository().GetEntities<RohrsegmentEntity>(null, "DEND_TW"));
            // The main stays whole as one pipe of length 10, compared to 6 decimals.
            Assert.Equal(10, ((CadLine)pipe.GetCadObject()).LineSegment3d.Length, 6);
        }

        [Fact]
        public void APipeDrawnPastTheBasinIsConnectedToIt()
        {
            var (drawing, handles) = DrawBasinAndMain("SmartPipe.dwg");
            // With the main erased, every pipe found afterwards comes from the run drawn below.
            drawing.CadObjects.Erase(handles[0]);
            drawing.Layers.ActiveLayer = drawing.Layers.Single(l => l.LayerId == "DEND_TW");
            Application.SetSystemVariable("CLAYER", "DEND_TW"); // the host's current layer
            var userActions = new Mock<ICadUserActions>();
            // The run starts at (0,2). The first connected pick ends the segment at (10,2),
            // passing over the basin's connection at X 3.2. The second pick returns a null point,
            // after which no further segment is drawn.
            userActions.Setup(u => u.StartOnePointSelection(It.IsAny<string>())).Returns(new Point3d(0, 2, 0));
            userActions.SetupSequence(u => u.StartConnectedPointSelection(It.IsAny<string>(), It.IsAny<System.Drawing.Color>(), It.IsAny<Point3d>(), It.IsAny<CancelDelegate>()))
                       .Returns((new Point3d(10, 2, 0), false))
                       .Returns((null, false));
            var editor = new Mock<ICadEditor>();
            editor.SetupGet(e => e.Drawing).Returns(drawing);
            editor.SetupGet(e => e.UserActions).Returns(userActions.Object);
            var repository = new Mock<IUserDataRepository>();
            // As in Connect, the options are loaded with a null key and come back as a fresh
            // default.
            repository.Setup(r => r.LoadObject<SmartPipeOptions>(null)).Returns(new SmartPipeOptions());

            var function = new SmartPipeFunction(editor.Object, GewerkId.TW, LogicalLayers.Instance.TryGetLogicalLayerByCadLayerId("DEND_TW"),
                                                 repository.Object, new Levels(), new MessageCollection());
            Assert.NotNull(function.Options);
            Assert.Equal(DrawingFunctionReturnValue.Success, function.Execute());

            var pipes = drawing.GetEntityRepository().GetEntities<RohrsegmentEntity>(null, "DEND_TW")
                               .Select(r => ((CadLine)r.GetCadObject()).LineSegment3d).ToArray();
            // the run's first connection drops the stretch of the drawn pipe before it (entferneLeitungVorErsterFase)
            Assert.Equal(new[] { "(3.2,0,0)->(3.2,2,0)", "(3.2,2,0)->(10,2,0)" },
                         pipes.Select(p => $"{p.StartPoint}->{p.EndPoint}").OrderBy(t => t));
            // It.IsAny accepts any saved SmartPipeOptions instance, not only the one that was
            // loaded.
            repository.Verify(r => r.SaveObject(It.IsAny<SmartPipeOptions>(), null, null));
        }

        [Fact]
        public void AMagicLineOnAWastewaterLayerIsChamferedAtItsCorner()
        {
            // This test needs no basin, so its drawing is built here on DEND_SW rather than
            // through DrawBasinAndMain.
            var drawing = new BricsCadDrawing(Application.DocumentManager.Add("MagicLine.dwg"), new Grundriss());
            drawing.Layers.CreateLayer("DEND_SW");
            drawing.Layers.ActiveLayer = drawing.Layers.Single(l => l.LayerId == "DEND_SW");
            Application.SetSystemVariable("CLAYER", "DEND_SW"); // the host's current layer
            var userActions = new Mock<ICadUserActions>();
            userActions.Setup(u => u.StartOnePointSelection(It.IsAny<string>())).Returns(new Point3d(0, 0, 0));
            // The picks are (0,0), then (2,0) and (2,2), which makes a right-angled corner at
            // (2,0). The null point ends the line.
            userActions.SetupSequence(u => u.StartConnectedPointSelection(It.IsAny<string>(), It.IsAny<System.Drawing.Color>(), It.IsAny<Point3d>(), It.IsAny<CancelDelegate>()))
                       .Returns((new Point3d(2, 0, 0), false))
                       .Returns((new Point3d(2, 2, 0), false))
                       .Returns((null, false));
            var editor = new Mock<ICadEditor>();
            editor.SetupGet(e => e.Drawing).Returns(drawing);
            editor.SetupGet(e => e.UserActions).Returns(userActions.Object);
            var repository = new Mock<IUserDataRepository>();
            repository.Setup(r => r.LoadObject<MagicLineOptions>(null)).Returns(new MagicLineOptions());

            // The function runs for GewerkId.AW with the DEND_SW logical layer.
            var function = new MagicLineFunction(editor.Object, GewerkId.AW, LogicalLayers.Instance.TryGetLogicalLayerByCadLayerId("DEND_SW"),
                                                 repository.Object, new Levels(), new MessageCollection());
            Assert.NotNull(function.Options);
            Assert.Equal(DrawingFunctionReturnValue.Success, function.Execute());

            var lines = drawing.GetEntityRepository().GetEntities<RohrsegmentEntity>(null, "DEND_SW")
                               .Select(r => ((CadLine)r.GetCadObject()).LineSegment3d).ToArray();
            // The corner is cut back by 0.1 on each leg. The first leg stops at (1.9,0), a
            // diagonal joins it to (2,0.1), and the second leg runs on to (2,2).
            Assert.Equal(new[] { "(0,0,0)->(1.9,0,0)", "(1.9,0,0)->(2,0.1,0)", "(2,0.1,0)->(2,2,0)" },
                         lines.Select(p => $"{p.StartPoint}->{p.EndPoint}").OrderBy(t => t));
        }
    }
}
