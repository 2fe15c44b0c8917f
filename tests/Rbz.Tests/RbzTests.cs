/*
 * Tests room capture in a BricsCAD drawing of the room-book type. Outlines drawn on the room layer
 * become room entities, which are grouped with touching neighbours and checked for overlaps, and a
 * room is built from a group. Rooms of a generated schematic are also drawn into the drawing as
 * room entities and outlines. OpenDrawing and DrawOutline are the shared setup, and each test
 * opens its own new document through OpenDrawing.
 */
using System;
using System.Linq;
using Bricscad.ApplicationServices;
using Talrovel.Core.CadApi;
using Talrovel.Core.CadApi.BricsCad;
using Talrovel.Core.CadApi.DrawingInfos;
using Talrovel.Core.CadApi.GraphicPrimitives;
using Talrovel.Core.EntityModel;
using Talrovel.Core.Rbz.Converter;
using Talrovel.Core.Rbz.LeitungsModelierung.Shared;
using Talrovel.Core.Rbz.RaumErfassung.RbzComponents;
using Talrovel.Core.Rbz.RaumErfassung.RbzEntity;
using Talrovel.Core.Rbz.RaumErfassung.Services;
using Talrovel.Core.Schemagenerator.UniversalPipework;
using Teigha.Geometry;
using Xunit;

namespace Rbz.Tests
{
    /// <summary>Rooms of the room book (Rbz), captured in and drawn into a drawing of the BricsCAD stand-in.</summary>
    public class RbzTests
    {
        /// <summary>
        /// Marks the drawing as the room-book type at scale 100 and as valid. Its events accept
        /// handlers but never raise them.
        /// </summary>
        private sealed class RbzZeichnung : IDrawingInfo
        {
            public bool IsValid { get; set; } = true;
            public DrawingType DrawingType { get; set; } = DrawingType.Rbz;
            public double DrawingScale { get; set; } = 100;
            public event EventHandler IsValidChanged { add { } remove { } }
            public event EventHandler DrawingTypeChanged { add { } remove { } }
        }

        // The entity assembly is loaded before the first drawing opens, as in the host, so that the repository's scan
        // of the loaded assemblies registers the room entity.
        private static readonly System.Reflection.Assembly RbzAssembly = typeof(RbzRoomEntity).Assembly;

        private static IDrawing OpenDrawing()
        {
            // The room layer is created up front because DrawOutline puts every outline on it.
            var drawing = new BricsCadDrawing(Application.DocumentManager.Add("Rbz.dwg"), new RbzZeichnung());
            drawing.Layers.CreateLayer(RbzBase.RbzRoomLayer);
            return drawing;
        }

        private static void DrawOutline(IDrawing drawing, double x1, double y1, double x2, double y2)
        {
            // An axis-parallel rectangle from two opposite corners, listed in order around the
            // outline as four points with no repeated closing point.
            var outline = new CadPolyLine(new Point3d(x1, y1, 0), new Point3d(x1, y2, 0), new Point3d(x2, y2, 0), new Point3d(x2, y1, 0))
                { LayerID = RbzBase.RbzRoomLayer };
            drawing.CadObjects.Add(outline, true);
        }

        [Fact]
        public void OutlinesOnTheRoomLayerBecomeRoomsAndNeighboursAreGroupedButOverlapsAreFound()
        {
            var drawing = OpenDrawing();
            // A 4 by 3 room and a 3 by 3 room share the wall at x = 4: they touch but do not
            // overlap.
            DrawOutline(drawing, 0, 0, 4, 3);
            DrawOutline(drawing, 4, 0, 7, 3);

            var factory = new RbzRoomEntityFactory(drawing);
            // Creating the room entities also stores them in the drawing's entity repository, as
            // the next count shows.
            var rooms = factory.CreateRbzRoomEntities(true).ToList();

            Assert.Equal(2, rooms.Count);
            Assert.Equal(2, drawing.GetEntityRepository().GetEntities<RbzRoomEntity>().Count());
            Assert.False(factory.HasOverlappingRooms(rooms));
            // Touching rooms fall into one connected group, and the per-room infos come back
            // through the out parameter.
            var gruppen = new RbzConnectedRoomsInfoFactory().CreateConnectedRoomsInfosFromRoomEntities(rooms, out var roomInfos);
            Assert.Equal(2, roomInfos.Count);
            var gruppe = Assert.Single(gruppen);
            Assert.Equal(2, gruppe.ConnectedRooms.Count);

            // A third room drawn across the wall of the first two is the fault the room update refuses to run on.
            DrawOutline(drawing, 3, 1, 5, 2);
            // The second run returns three rooms, not five, so the two rooms already captured are
            // not duplicated.
            var alle = factory.CreateRbzRoomEntities(true).ToList();
            Assert.Equal(3, alle.Count);
            Assert.True(factory.HasOverlappingRooms(alle));
        }

        [Fact]
        public void GroupingNeighbouringRoomsLeavesEachRoomItsOwnBoundingBox()
        {
            var drawing = OpenDrawing();
            DrawOutline(drawing, 0, 0, 4, 3);
            DrawOutline(drawing, 4, 0, 7, 3);
            var rooms = new RbzRoomEntityFactory(drawing).CreateRbzRoomEntities(true).ToList();

            var gruppe = Assert.Single(new RbzConnectedRoomsInfoFactory().CreateConnectedRoomsInfosFromRoomEntities(rooms, out var roomInfos));

            // The group's box spans both rooms, 7 wide, while each room keeps its own width of 4
            // or 3. Widths are rounded to six places before they are compared.
            Assert.Equal(7, gruppe.ConnectedBoundingBox.Width, 6);
            Assert.Equal(new[] { 3d, 4d }, roomInfos.Select(r => Math.Round(r.BoundingBox.Width, 6)).OrderBy(w => w));
        }

        [Fact]
        public void RoomsOfTheGeneratedSchematicAreDrawnAsRoomSymbolsAndOutlinesWithoutFourCornersAreSkipped()
        {
            // The generator lists a room's corners as left top, right top, left bottom, right bottom.
            var upw = new UPWDocument();
            // The third argument is the storey, and '1' is read as storey number 1.
            var bad = new UPWRoom("R1", "Bad", "1");
            foreach (var p in new[] { (0d, 3d), (4d, 3d), (0d, 0d), (4d, 0d) })
                bad.UpwPositions.Add(new UPWPosition { X = p.Item1, Y = p.Item2 });
            var flur = new UPWRoom("R2", "Flur", "1");
            // The corridor has only three corners, so the converter leaves it out and draws only
            // the bathroom.
            foreach (var p in new[] { (4d, 3d), (6d, 3d), (4d, 0d) })
                flur.UpwPositions.Add(new UPWPosition { X = p.Item1, Y = p.Item2 });
            upw.Rooms.Add(bad);
            upw.Rooms.Add(flur);
            var drawing = OpenDrawing();

            var raum = Assert.Single(new SgUpwDocumentConverter().InsertRbzRoomEntities(upw, drawing));

            Assert.Equal("R1", raum.RaumNummer);
            Assert.Equal("Bad", raum.RaumName);
            Assert.Equal(1, raum.GeschossNummer);
            // Only the bathroom's outline lands on the room layer. It keeps the schematic
            // coordinates: bottom-left at the origin, 4 by 3.
            var umriss = Assert.Single(drawing.CadObjects.GetCadObjects<CadPolyLine>(RbzBase.RbzRoomLayer));
            var box = umriss.GetBoundingBox();
            Assert.Equal(new Point3d(0, 0, 0), box.BottomLeft);
            Assert.Equal(4, box.Width, 6);
            Assert.Equal(3, box.Height, 6);
        }

        [Fact]
        public void ARoomOnAStoreyWhoseNameIsNoNumberIsStillDrawn()
        {
            var upw = new UPWDocument();
            // The storey name 'EG' is no number, yet the room is still created and its outline
            // drawn.
            var bad = new UPWRoom("R1", "Bad", "EG");
            foreach (var p in new[] { (0d, 3d), (4d, 3d), (0d, 0d), (4d, 0d) })
                bad.UpwPositions.Add(new UPWPosition { X = p.Item1, Y = p.Item2 });
            upw.Rooms.Add(bad);
            var drawing = OpenDrawing();

            var raum = Assert.Single(new SgUpwDocumentConverter().InsertRbzRoomEntities(upw, drawing));

            Assert.Equal("Bad", raum.RaumName);
            Assert.Single(drawing.CadObjects.GetCadObjects<CadPolyLine>(RbzBase.RbzRoomLayer));
        }

        [Fact]
        public void ALabelOnTheShaftLayerIsPassedOverWhenTheRoomIsCaptured()
        {
            var drawing = OpenDrawing();
            DrawOutline(drawing, 0, 0, 4, 3);
            // A line across the room and a text label are placed on the shaft layer, both inside
            // the outline.
            drawing.Layers.CreateLayer(CntBase.SchachtLayer);
            drawing.CadObjects.Add(new CadLine(new Point3d(1, 0, 0), new Point3d(1, 3, 0)) { LayerID = CntBase.SchachtLayer }, true);
            drawing.CadObjects.Add(new CadText("Schacht", new Point3d(2, 1, 0)) { LayerID = CntBase.SchachtLayer }, true);
            var rooms = new RbzRoomEntityFactory(drawing).CreateRbzRoomEntities(true).ToList();
            var gruppe = Assert.Single(new RbzConnectedRoomsInfoFactory().CreateConnectedRoomsInfosFromRoomEntities(rooms, out _));

            // The room built from the group holds a single line, so the shaft label is not taken
            // in as a line.
            var raum = new RbzRoomsFactory(drawing, new string[0], null).CreateRbzRoom(gruppe);

            Assert.Single(raum.RbzLines);
        }
    }
}
