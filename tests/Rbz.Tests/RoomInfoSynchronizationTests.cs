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
using Talrovel.Core.Rbz.RaumErfassung.Services;
using Teigha.Geometry;
using Xunit;

namespace Rbz.Tests
{
    /// <summary>The rooms of a room-zone drawing, gathered with the storey frames they lie in.</summary>
    public class RoomInfoSynchronizationTests
    {
        private sealed class Raumzonen : IDrawingInfo
        {
            public bool IsValid { get; set; } = true;
            public DrawingType DrawingType { get; set; } = DrawingType.RoomZones;
            public double DrawingScale { get; set; } = 100;
            public event EventHandler IsValidChanged { add { } remove { } }
            public event EventHandler DrawingTypeChanged { add { } remove { } }
        }

        // The entity assembly is loaded before the first drawing opens, as in the host.
        private static readonly System.Reflection.Assembly PipeworkAssembly = typeof(RoomPlanEntity).Assembly;

        private static IDrawing DrawStoreyWithOutlines()
        {
            var drawing = new BricsCadDrawing(Application.DocumentManager.Add("Raumzonen.dwg"), new Raumzonen());
            drawing.Layers.CreateLayer(EtagenEntity.DefaultLayer);
            drawing.Layers.CreateLayer("DEND_RAUM");
            new EtagenSymbol(new EtagenEntity { FloorNr = 1, Bezeichnung = "1. OG" }, new Point3d(0, 0, 0), 10, 10).AddToDrawing(drawing);
            // A closed outline in the storey, one that is not closed, and one with two points only.
            drawing.CadObjects.Add(new CadPolyLine(new Point3d(1, 1, 0), new Point3d(1, 4, 0), new Point3d(5, 4, 0), new Point3d(5, 1, 0),
                new Point3d(1, 1, 0)) { LayerID = "DEND_RAUM" }, true);
            drawing.CadObjects.Add(new CadPolyLine(new Point3d(6, 1, 0), new Point3d(6, 4, 0), new Point3d(9, 4, 0)) { LayerID = "DEND_RAUM" }, true);
            drawing.CadObjects.Add(new CadPolyLine(new Point3d(6, 6, 0), new Point3d(9, 6, 0)) { LayerID = "DEND_RAUM" }, true);
            return drawing;
        }

        [Fact]
        public void ClosedOutlinesOnTheRoomLayerBecomeRoomsOfTheStoreyTheyLieIn()
        {
            var drawing = DrawStoreyWithOutlines();

            var raum = Assert.Single(new RbzRoomInfoSynchronizationService().GetAvailableRoomInfos(drawing));

            Assert.Equal("1. OG", raum.GeschossName);
            Assert.Equal(1, raum.GeschossNummer);
            // The outline was turned into a room object of the drawing; a second run finds it and makes no other.
            var raumObjekt = Assert.Single(drawing.GetEntityRepository().GetEntities<RoomPlanEntity>());
            Assert.Equal(raumObjekt.Handle, raum.Handle);
            Assert.Single(new RbzRoomInfoSynchronizationService().GetAvailableRoomInfos(drawing));
            Assert.Equal(3, drawing.CadObjects.GetCadObjects<CadPolyLine>("DEND_RAUM").Count());
        }

        [Fact]
        public void AFloorPlanHasNoRoomsToGather()
        {
            var drawing = DrawStoreyWithOutlines();
            drawing.DrawingInfo.DrawingType = DrawingType.plan;

            Assert.Empty(new RbzRoomInfoSynchronizationService().GetAvailableRoomInfos(drawing));
            Assert.Empty(drawing.GetEntityRepository().GetEntities<RoomPlanEntity>());
        }
    }
}
