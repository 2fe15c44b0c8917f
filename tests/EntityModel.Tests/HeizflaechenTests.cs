/*
 * Tests radiators in the drawing. A HeizkoerperEntity is saved onto a block reference on the
 * radiator layer, and ExtractHeatingSurfaces reads it back as a valveRadiator. Its Zugeordnet flag
 * decides whether it has a marker entity. The component library turns a radiator component into a
 * HeizkoerperEntity with the connections of its graphic. A heating surface number without an index
 * is refused.
 */
using System;
using System.Linq;
using Talrovel.Api.HeatingSurfaces;
using Talrovel.Core.BauteilLibrary.Model;
using Talrovel.Core.BauteilLibrary.Model.Elements;
using componentKind = Talrovel.Core.BauteilLibrary.Persistence.componentKind;
using Talrovel.Core.CadApi.DrawingInfos;
using Talrovel.Core.EntityModel;
using Talrovel.Core.EntityModel.Pipework;
using Talrovel.Core.EntityModel.Pipework.Entities;
using Talrovel.Common.Exceptions;
using Talrovel.Core.CadApi.GraphicPrimitives;
using Talrovel.Core.EntityModel.Heating.Heizflaechen;
using Talrovel.Core.EntityModel.Heating.Logic;
using Talrovel.Core.Upw.CadApi;
using Teigha.Geometry;
using Xunit;

namespace EntityModel.Tests
{
    public class HeizflaechenTests
    {
        [Fact]
        public void AnAssignedRadiatorOfTheDrawingIsExportedAsValveRadiator()
        {
            var drawing = PipeworkTests.OpenDrawing("DEND_OBJ_HZ");
            var block = new CadBlock { Name = "HK_22" };
            block.Add(new CadLine(new Point3d(0, 0, 0), new Point3d(1, 0, 0)));
            drawing.Blocks.Add(block);
            var blockReference = new CadBlockReference(block, new Point3d(3, 4, 0), 1) { LayerID = "DEND_OBJ_HZ" };
            // Only the number, length, the two temperatures and the flag are checked after the
            // export; Hoehe is not.
            var heizkoerper = new HeizkoerperEntity
            {
                HeizflaechenNummer = new HeizflaechenNummer("01.1.007/2"),
                Laenge = 1200,
                Hoehe = 600,
                Vorlauftemperatur = 55,
                Spreizung = 10,
                Zugeordnet = true
            };
            // Save writes the entity onto the block reference, which is only then added to the
            // drawing.
            heizkoerper.Save(blockReference);
            drawing.CadObjects.Add(blockReference, true);

            // There is one block reference on the layer, so exactly one heating surface is
            // expected.
            var surface = Assert.IsType<valveRadiator>(Assert.Single(drawing.ExtractHeatingSurfaces().heatingSurface));

            Assert.Equal("01.1.007/2", surface.number);
            Assert.Equal("1", surface.floor);
            // The room number is the part before the slash of "01.1.007/2", and the index is the
            // part after it.
            Assert.Equal("007", surface.roomNumber);
            Assert.Equal(2, surface.index);
            Assert.Equal(1200, surface.length);
            // 45 is the flow temperature 55 minus the spread 10.
            Assert.Equal(45, surface.fixReturnTemperature);
            // The surface id is the handle of the block reference the entity was saved on.
            Assert.Equal(blockReference.Handle, surface.id);
        }

        [Fact]
        public void AnUnlinkedRadiatorLosesItsGreenMarkerAndARelinkedOneShowsOne()
        {
            var drawing = PipeworkTests.OpenDrawing("DEND_OBJ_HZ");
            var block = new CadBlock { Name = "HK_22" };
            block.Add(new CadLine(new Point3d(0, 0, 0), new Point3d(1, 0, 0)));
            drawing.Blocks.Add(block);
            var blockReference = new CadBlockReference(block, new Point3d(3, 4, 0), 1) { LayerID = "DEND_OBJ_HZ" };
            // The saved entity sets only the number; the flag is changed below on the instance
            // read back from the repository.
            new HeizkoerperEntity { HeizflaechenNummer = new HeizflaechenNummer("01.1.007/2") }.Save(blockReference);
            drawing.CadObjects.Add(blockReference, true);
            // The entity is read back from the drawing, so the marker changes below act on the
            // drawing's own object.
            var heizkoerper = Assert.Single(drawing.GetEntityRepository().GetEntities<HeizkoerperEntity>(null, "DEND_OBJ_HZ"));

            heizkoerper.Zugeordnet = true;
            // Each change of the flag adds or removes a marker, and the third step shows that a
            // removed marker is created again.
            Assert.Single(heizkoerper.GetMarkerEntities("DEND_OBJ_HZ"));
            heizkoerper.Zugeordnet = false;
            Assert.Empty(heizkoerper.GetMarkerEntities("DEND_OBJ_HZ"));
            heizkoerper.Zugeordnet = true;
            Assert.Single(heizkoerper.GetMarkerEntities("DEND_OBJ_HZ"));
        }

        [Fact]
        public void ARadiatorComponentBecomesARadiatorEntityWithTheConnectionsOfItsPlanGraphic()
        {
            var drawing = PipeworkTests.OpenDrawing();
            var symbol = new Symbol();
            // The graphic with Id "plan" carries the two connections that the created entity is
            // expected to have.
            var plan = new Graphic { Id = "plan" };
            // Type In is expected to become Direction.Input and Out to become Output, and the
            // decimal X 0.1m to become the double 0.1 of RelativerVerbindungsPunkt.X.
            var vorlauf = new Connection { Id = "VL", Type = ConnectionType.In, X = 0.1m, Y = 0 };
            vorlauf.Layers.Add("vl");
            var ruecklauf = new Connection { Id = "RL", Type = ConnectionType.Out, X = 0.9m, Y = 0 };
            ruecklauf.Layers.Add("rl");
            plan.Elements.Add(vorlauf);
            plan.Elements.Add(ruecklauf);
            symbol.Graphics.Add(plan);
            var component = new Component { Id = new ComponentId("HK_22"), Name = "Heizkörper Typ 22", Symbol = symbol, ComponentKind = componentKind.HeizKörper };

            var entity = BauteilLibrary.Instance.CreateEntity(component, drawing, DrawingType.plan);

            var heizkoerper = Assert.IsType<HeizkoerperEntity>(entity);
            // The class is the name of componentKind.HeizKörper, while the type name comes from
            // the component's Name.
            Assert.Equal("HeizKörper", heizkoerper.Bauteilklasse);
            Assert.Equal("Heizkörper Typ 22", heizkoerper.LocalizedEntityTypeName);
            Assert.Equal(new[] { ("VL", Direction.Input, 0.1), ("RL", Direction.Output, 0.9) },
                heizkoerper.Connections.Select(c => (c.ConnectionName, c.Direction, c.RelativerVerbindungsPunkt.X)));
        }

        [Fact]
        public void AHeatingSurfaceNumberNeedsAnIndexAfterTheRoomNumber()
        {
            // "01.1.007" has no "/index" part after the room number.
            Assert.Throws<InvalidUserOperationException>(() => new HeizflaechenNummer("01.1.007"));
        }
    }
}
