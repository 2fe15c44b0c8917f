/*
 * Tests the CAD view's DrawComponentsService, which asks for a symbol through its DefineSymbol
 * event. It places each component as a block insert whose ECS matrix maps symbol coordinates onto
 * the component's connections. The tests transform known symbol points with that matrix to check
 * rotation in rooms, turning and scaling onto connections, fitting when a connection is missing
 * and redefinition for the schema view. The last test checks the medium grouping of hideable
 * handles.
 */
using System;
using System.Linq;
using Talrovel.Api.Upw;
using Talrovel.Api.Upw.Ui.CadView.Services;
using Talrovel.Api.Upw.Ui.Contracts;
using VectorDraw.Professional.Components;
using VectorDraw.Professional.vdFigures;
using VectorDraw.Professional.vdObjects;
using Xunit;

namespace UpwUi.Tests
{
    public class UpwCadViewTests
    {
        /// <summary>
        /// Builds a one-connection consumer of type WT at the given point; the test symbol has this
        /// connection at its origin.
        /// </summary>
        private static UpwComponent Consumer(string id, double x, double y, double z) =>
            new UpwComponent(id, "WT", UpwMedium.PWC, new[] { new UpwConnection("PWC", new UpwPosition(x, y, z), 0) }, null);

        /// <summary>A one-connection wash basin symbol: its connection at the origin, its bowl 0.5 along +Y.</summary>
        private static void DefineWashBasin(object sender, IUpwSymbolDefinition definition)
        {
            definition.SetComponentName("Waschtisch");
            definition.SetUpwSymbolType(UpwSymbolType.Standard);
            definition.AddConnection("PWC", new Point3D(0, 0, 0));
            definition.AddLine(new Point3D(0, 0, 0), new Point3D(0, 0.5, 0));
        }

        [Fact]
        public void ConsumerBlocksFaceAwayFromTheNearestWallOfTheirRoomAndKeepTheirOrientationOutsideRooms()
        {
            var document = new vdDocumentComponent().Document;
            var service = new DrawComponentsService(document);
            service.DefineSymbol += DefineWashBasin;
            // The room is a 4 × 4 square with one corner at the origin, and its east wall runs
            // along x = 4.
            var room = new UpwBuildingRoom("Bad", "r1", "EG", "s1", "Haus", "b1", UpwRoomType.BuildingRoom,
                new[] { new UpwPosition(0, 0, 0), new UpwPosition(4, 0, 0), new UpwPosition(4, 4, 0), new UpwPosition(0, 4, 0) }, 0, 3)
            { OKS = "0.01" };
            var rooms = new UpwRoom[] { room };

            // Rooms are drawn first, because their handles are mapped back to rooms and those
            // mappings let DrawComponents find each consumer's room.
            var drawRoomsResult = service.DrawRooms(rooms, false);
            var roomMappings = service.GetRoomMappingsFromUpwRoom(rooms, drawRoomsResult.BuildingRoomHandles);
            // One consumer stands 0.1 inside the east wall, and the other stands at (10, 10),
            // outside the room.
            service.DrawComponents(new[] { Consumer("atEastWall", 3.9, 2, 1), Consumer("outside", 10, 10, 1) }, true, roomMappings);

            // Inserts are keyed by the component id found from their handle.
            var inserts = document.Model.Entities.OfType<vdInsert>().ToDictionary(i => service.TryGetComponentIdFromFigureHandle(i.Handle.ToStringValue()));
            // In the room the bowl points west, away from the east wall; outside it keeps pointing along +Y.
            var bowlInRoom = inserts["atEastWall"].ECSMatrix.Transform(new VectorDraw.Geometry.gPoint(0, 0.5, 0));
            // The bowl at 0.5 along the symbol's +Y ends at x = 3.9 − 0.5 = 3.4, so +Y was turned
            // to −X, away from the wall.
            Assert.Equal(3.4, bowlInRoom.x, 6);
            Assert.Equal(2, bowlInRoom.y, 6);
            Assert.Equal(1, bowlInRoom.z, 6);
            // Outside any room no turn is applied, so the bowl lies at y = 10 + 0.5.
            var bowlOutside = inserts["outside"].ECSMatrix.Transform(new VectorDraw.Geometry.gPoint(0, 0.5, 0));
            Assert.Equal(10, bowlOutside.x, 6);
            Assert.Equal(10.5, bowlOutside.y, 6);
        }

        /// <summary>A valve symbol: its connections "in" at the origin, "out" 1 along +X and "drain" 2 along +X, a line through them.</summary>
        private static void DefineValve(object sender, IUpwSymbolDefinition definition)
        {
            definition.SetComponentName("Ventil");
            definition.SetUpwSymbolType(UpwSymbolType.Standard);
            definition.AddConnection("in", new Point3D(0, 0, 0));
            definition.AddConnection("out", new Point3D(1, 0, 0));
            definition.AddConnection("drain", new Point3D(2, 0, 0));
            definition.AddLine(new Point3D(0, 0, 0), new Point3D(2, 0, 0));
        }

        /// <summary>
        /// Draws one VT component with the given connections against the valve symbol and returns
        /// its insert; room mappings are null here.
        /// </summary>
        private static vdInsert DrawValve(params UpwConnection[] connections)
        {
            var document = new vdDocumentComponent().Document;
            var service = new DrawComponentsService(document);
            service.DefineSymbol += DefineValve;
            service.DrawComponents(new[] { new UpwComponent("valve", "VT", UpwMedium.PWC, connections, null) }, true, null);
            return document.Model.Entities.OfType<vdInsert>().Single(i => service.TryGetComponentIdFromFigureHandle(i.Handle.ToStringValue()) == "valve");
        }

        [Fact]
        public void AValveFittedAgainstTheDirectionOfItsSymbolIsTurnedAndScaledOntoItsConnections()
        {
            // In at x = 5 and out at x = 3 run opposite to the symbol, where out lies 1 along +X
            // of in; the connections here are 2 apart.
            var valve = DrawValve(new UpwConnection("in", new UpwPosition(5, 0, 0), 0), new UpwConnection("out", new UpwPosition(3, 0, 0), 0));

            var outlet = valve.ECSMatrix.Transform(new VectorDraw.Geometry.gPoint(1, 0, 0));
            // Symbol point (1, 0, 0), the out connection, lands on x = 3, so the block was turned
            // half round and scaled by 2.
            Assert.Equal(3, outlet.x, 6);
            Assert.Equal(0, outlet.y, 6);
            Assert.Equal(0, outlet.z, 6);
        }

        [Fact]
        public void AValveWithoutTheFirstConnectionOfItsSymbolLiesOnTheConnectionsItHas()
        {
            // Without in, the fit uses out and drain, which are 1 apart in the symbol and at x =
            // 10 and x = 11 here, so no scaling is needed.
            var valve = DrawValve(new UpwConnection("out", new UpwPosition(10, 0, 0), 0), new UpwConnection("drain", new UpwPosition(11, 0, 0), 0));

            var outlet = valve.ECSMatrix.Transform(new VectorDraw.Geometry.gPoint(1, 0, 0));
            var drain = valve.ECSMatrix.Transform(new VectorDraw.Geometry.gPoint(2, 0, 0));
            Assert.Equal(10, outlet.x, 6);
            Assert.Equal(11, drain.x, 6);
            Assert.Equal(0, drain.y, 6);
        }

        [Fact]
        public void AValveDrawnAgainInTheSchemaViewGetsItsSymbolDefinedForTheSchema()
        {
            var document = new vdDocumentComponent().Document;
            var service = new DrawComponentsService(document);
            var kinds = new System.Collections.Generic.List<SymbolKind>();
            // The handler records the symbol kind of each request before defining the valve.
            service.DefineSymbol += (sender, definition) => { kinds.Add(definition.SymbolKind); DefineValve(sender, definition); };
            var valve = new UpwComponent("valve", "VT", UpwMedium.PWC, new[] { new UpwConnection("in", new UpwPosition(0, 0, 0), 0), new UpwConnection("out", new UpwPosition(1, 0, 0), 0) }, null);

            service.DrawComponents(new[] { valve }, true, null);
            // The second call, with false, draws the same component for the schema view.
            service.DrawComponents(new[] { valve }, false, null);

            // Two requests show that the symbol defined for the first view is not reused for the
            // second, and the second request asks for the schema kind.
            Assert.Equal(2, kinds.Count);
            Assert.Equal(SymbolKind.Schema, kinds[1]);
        }

        [Fact]
        public void AComponentWithoutMediumIsListedUnderTheMediumOfThePipeItTouches()
        {
            var pipe = new UpwComponent("pipe", "PipeSegment", UpwMedium.PWH, new[]
            {
                new UpwConnection("a", new UpwPosition(0, 0, 0), 0),
                new UpwConnection("b", new UpwPosition(1, 0, 0), 0)
            }, null);
            // The valve has medium None and touches the pipe's end at (1, 0, 0).
            var valve = new UpwComponent("valve", "Ventil", UpwMedium.None, new[] { new UpwConnection("in", new UpwPosition(1, 0, 0), 0) }, null);
            var handles = new System.Collections.Generic.Dictionary<string, string[]>
            {
                { "pipe", new[] { "1A" } },
                { "valve", new[] { "2B" } }
            };

            var hideable = HideableHandlesCreationService.CreateHideableHandleFromUpw(handles, new[] { pipe, valve }, null);

            // Each entry holds group TW, the medium and the handle; the valve takes PWH from the
            // pipe it touches.
            Assert.Equal(new[] { "TW|PWH|1A", "TW|PWH|2B" }, hideable.Select(h => $"{h.Group}|{h.SubGroup}|{h.Handle}").ToArray());
        }
    }
}
