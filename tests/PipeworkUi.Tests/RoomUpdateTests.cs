/*
 * Runs UpdateRoomFunction over a drawing that holds one room outline and one basin, with the
 * editor, the configuration repository and the message renderer mocked by Moq. A component library
 * file is written to the temp folder and made the static default repository. The room entity type
 * is registered, and the room and basin are drawn before the function is built. The function runs
 * twice on the same drawing. With a selected demo configuration it succeeds but renders one
 * message. With no configuration it returns Error and renders nothing more.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using Bricscad.ApplicationServices;
using Moq;
using Talrovel.Core.BauteilLibrary.Model;
using Talrovel.Core.BauteilLibrary.Repositories;
using Talrovel.Core.CadApi;
using Talrovel.Core.CadApi.BricsCad;
using Talrovel.Core.CadApi.DrawingInfos;
using Talrovel.Core.CadApi.GraphicPrimitives;
using Talrovel.Core.EntityModel;
using Talrovel.Core.EntityModel.Pipework;
using Talrovel.Core.EntityModel.Pipework.Entities;
using Talrovel.Core.EntityModel.Pipework.GewerkModel;
using Talrovel.Core.EntityModel.Pipework.RohrnetzOptimierung.KreuzungsPunkte;
using Talrovel.Core.EntityModel.Pipework.SweepLine;
using Talrovel.Core.Pipework.Drawing.Ui.DrawingsFunction;
using Talrovel.Core.Rbz.RaumErfassung.RbzComponents;
using Talrovel.Core.Rbz.Configuration;
using Talrovel.Core.Rbz.Configuration.Services;
using Talrovel.Core.Rbz.RaumErfassung.RbzEntity;
using Talrovel.Core.Rbz.Renderer;
using Teigha.Geometry;
using Xunit;

namespace PipeworkUi.Tests
{
    /// <summary>Part 201's room update, which lays the room's pipes by 198's rule-based pipe modelling, on a drawing of the BricsCAD stand-in.</summary>
    public class RoomUpdateTests
    {
        /// <summary>
        /// Drawing info for a plan at scale 1. Its events keep no handlers, so no one is notified
        /// when IsValid or DrawingType change.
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
        public void ARoomWhoseConfigurationIsMissingIsReportedAndTheUpdateRefusedWithoutAnySelectedConfiguration()
        {
            // The folder lives in the shared temp path and survives between runs. WriteAllText
            // overwrites the file each time, so it holds the one WT component with its connection
            // 0.2 along X.
            var library = Path.Combine(Path.GetTempPath(), "PipeworkUi.Tests.Rbz");
            Directory.CreateDirectory(library);
            File.WriteAllText(Path.Combine(library, "Waschtisch.component"),
                "<?xml version=\"1.0\" encoding=\"utf-8\"?><Component Id=\"WT\" Name=\"Waschtisch\"><Symbol Visible=\"true\">" +
                "<Graphic Id=\"plan\"><Connection Id=\"1\" Name=\"PWC\" Type=\"In\" X=\"0.2\" Y=\"0\"><Layers><Layer>kw</Layer></Layers></Connection></Graphic></Symbol></Component>");
            // DefaultInstance is static, so this replaces the library for every later use in the
            // process, including the BauteilLibrary call below.
            ComponentRepository.DefaultInstance = ComponentRepository.GetForPathAndId(library, "", CultureInfo.InvariantCulture);
            var drawing = new BricsCadDrawing(Application.DocumentManager.Add("Room.dwg"), new Grundriss());
            // the room entity's assembly is registered as a plug-in loaded after the first drawing is
            drawing.GetEntityRepository();
            // The assembly is registered only when no registration for RbzRoomEntity exists yet,
            // so a repeated run in one process does not add it a second time.
            if (!CadEntityRepository.EntityRegistrations.Any(r => r.EntityType == typeof(RbzRoomEntity)))
                CadEntityRepository.RegisterEntitiesFromAssembly(typeof(RbzRoomEntity).Assembly);
            drawing.Layers.CreateLayer(RbzBase.RbzRoomLayer);
            drawing.Layers.CreateLayer("DEND_OBJ_TW");
            // The room's outline, a 4 by 3 rectangle, is drawn on RbzBase.RbzRoomLayer.
            drawing.CadObjects.Add(new CadPolyLine(new Point3d(0, 0, 0), new Point3d(0, 3, 0), new Point3d(4, 3, 0), new Point3d(4, 0, 0))
                                       { LayerID = RbzBase.RbzRoomLayer }, true);
            var entity = BauteilLibrary.Instance.CreateEntity(ComponentRepository.DefaultInstance.GetComponent(new ComponentId("WT")), drawing, DrawingType.plan);
            var block = new CadBlock { Name = "WT" };
            block.Add(new CadLine(new Point3d(0, 0, 0), new Point3d(0.4, 0, 0)));
            drawing.Blocks.Add(block);
            // The basin is inserted at (1, 0.1), which lies within the 4 by 3 outline.
            var basin = new CadBlockReference(block, new Point3d(1, 0.1, 0), 1) { LayerID = "DEND_OBJ_TW" };
            // The WT entity's data is saved onto the block reference before the reference is added
            // to the drawing.
            entity.Save(basin);
            drawing.CadObjects.Add(basin, true);

            var editor = new Mock<ICadEditor>();
            editor.SetupGet(e => e.Drawing).Returns(drawing);
            var configuration = new RbzConfigurationData(RbzConfig.CreateDemoRbzConfig(), "Demo", GewerkId.TW);
            var configurations = new Mock<IRbzConfigurationRepository>();
            // The demo configuration is wrapped for GewerkId.TW, and the repository returns it as
            // the selected one.
            configurations.Setup(c => c.TryGetSelectedConfiguration(GewerkId.TW)).Returns(configuration);
            var rendered = new List<RbzMessage>();
            var messages = new Mock<ICntMessagesRenderer>();
            // The callback appends each rendered list to rendered, so the list gathers the
            // messages of both runs.
            messages.Setup(m => m.RenderCntMessages(It.IsAny<List<RbzMessage>>())).Callback<List<RbzMessage>>(rendered.AddRange);

            // Each call builds a fresh function, so the second run queries the configuration
            // repository again after its setup changes.
            UpdateRoomFunction Function() => new UpdateRoomFunction(editor.Object, GewerkId.TW, new LeitungsVerbindungsAlgorithmus(), configurations.Object, null,
                                                                   new KreuzungsRohreErmittlungsRegel(), messages.Object);

            Assert.Equal(DrawingFunctionReturnValue.Success, Function().Execute());
            // The first run returns Success yet renders exactly one message, which carries an
            // InvalidRoomsException, and leaves one RohrnetzEntity in the drawing.
            var message = Assert.Single(rendered);
            Assert.IsType<Talrovel.Core.Rbz.RaumErfassung.Exceptions.InvalidRoomsException>(message.Exception);
            Assert.Single(drawing.GetEntityRepository().GetEntities<RohrnetzEntity>());

            // In Moq the later setup overrides the earlier one, so TryGetSelectedConfiguration now
            // returns null.
            configurations.Setup(c => c.TryGetSelectedConfiguration(GewerkId.TW)).Returns((RbzConfigurationData)null);
            Assert.Equal(DrawingFunctionReturnValue.Error, Function().Execute());
            // There is still a single message, because the failed run rendered nothing further.
            Assert.Single(rendered);
        }
    }
}
