/*
 * Exercises the UPW network model and the helpers around it. These cover mapping a drawn network
 * onto the calculation's symbols through an XML map, saving and loading networks as files and as
 * XML text, and telling from its extents how a network was drawn. They also check the medium
 * display texts and collect component ids along hydraulic-map flowpaths. LoadMap parses the
 * embedded map anew for each call, and CadNetwork builds the same pipe-and-basin network every
 * time, so each mapping test varies only the version and the rooms.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using Talrovel.Api.Upw;
using Talrovel.Api.Upw.Extensions;
using Talrovel.Api.Upw.HydraulicMap;
using Talrovel.Api.Upw.Mapping;
using Talrovel.Api.Upw.Persistence;
using Talrovel.Common.Utilities.Attributes;
using Xunit;

namespace CalculationApi.Tests
{
    public class UpwTests
    {
        /// <summary>
        /// The map accepts documents with version CAD-1 and gives the result version CALC-2. ROHR
        /// becomes PipeSegment with A and B renamed, while WASCHTISCH has no targetId, and the
        /// assertions below show it keeps its own symbol id.
        /// </summary>
        private const string MapXml =
            "<?xml version=\"1.0\"?>" +
            "<upwmap xmlns=\"http://schemas.example/UpwMap.xsd\" sourceId=\"CAD-1\" targetId=\"CALC-2\">" +
            "  <componentmapping sourceId=\"ROHR\" targetId=\"PipeSegment\">" +
            "    <connectionmapping sourceId=\"A\" targetId=\"Anschluss1\" />" +
            "    <connectionmapping sourceId=\"B\" targetId=\"Anschluss2\" />" +
            "  </componentmapping>" +
            "  <componentmapping sourceId=\"WASCHTISCH\">" +
            "    <connectionmapping sourceId=\"KW\" targetId=\"PWC\" />" +
            "  </componentmapping>" +
            "</upwmap>";

        private static upwmap LoadMap()
        {
            // The map is used after the stream is disposed, so LoadUpwMap has to have read it
            // completely before returning.
            using (var stream = new MemoryStream(Encoding.UTF8.GetBytes(MapXml)))
            {
                return UpwMapXmlSerializer.LoadUpwMap(stream);
            }
        }

        /// <summary>
        /// A ROHR pipe in medium PWC with connections A and B at geoheight 0 and no component data,
        /// matching the ROHR entry of MapXml.
        /// </summary>
        private static UpwComponent Pipe(string id, UpwPosition a, UpwPosition b) =>
            new UpwComponent(id, "ROHR", UpwMedium.PWC, new[] { new UpwConnection("A", a, 0), new UpwConnection("B", b, 0) }, null);

        /// <summary>
        /// Two components: pipe 1 from the origin to x = 1.6, and basin 2 with connection KW at
        /// (1.6, 0, 0.6), geoheight 12.5 and data {1, 2}. With no rooms passed, params hands the
        /// constructor an empty array.
        /// </summary>
        private static UpwDocument CadNetwork(string version, params UpwRoom[] rooms) => new UpwDocument(
            new[]
            {
                Pipe("1", new UpwPosition(0, 0, 0), new UpwPosition(1.6, 0, 0)),
                new UpwComponent("2", "WASCHTISCH", UpwMedium.PWC, new[] { new UpwConnection("KW", new UpwPosition(1.6, 0, 0.6), 12.5) }, new byte[] { 1, 2 })
            }, null, version, rooms);

        [Fact]
        public void ANetworkOfTheDrawingIsMappedOntoTheSymbolsOfTheCalculation()
        {
            var room = new UpwBuildingRoom("Bad", "R1", "EG", "0", "Haus", "H1", UpwRoomType.BuildingRoom,
                new[] { new UpwPosition(0, 0, 0), new UpwPosition(4, 0, 0), new UpwPosition(4, 3, 0) }, 0, 2.5);

            // Map returns a new document whose version is the map's targetId. Ids, positions,
            // geoheights and data come from the source.
            var target = new UpwMapProcessor(LoadMap()).Map(CadNetwork("CAD-1", room));

            Assert.Equal("CALC-2", target.Version);
            var pipe = target.Components[0];
            Assert.Equal("1", pipe.Id);
            Assert.Equal("PipeSegment", pipe.SymbolId);
            // Connection ids are renamed per the map while their order is kept, so index 1 is
            // still the former B end at x = 1.6.
            Assert.Equal(new[] { "Anschluss1", "Anschluss2" }, pipe.Connections.Select(c => c.Id));
            Assert.Equal(1.6, pipe.Connections[1].Position.X);
            var basin = target.Components[1];
            Assert.Equal("WASCHTISCH", basin.SymbolId);
            Assert.Equal("PWC", basin.Connections.Single().Id);
            Assert.Equal(12.5, basin.Connections.Single().Geoheight);
            Assert.Equal(new byte[] { 1, 2 }, basin.Data);
            // The mapped room keeps its concrete type UpwBuildingRoom and its building fields.
            var mappedRoom = Assert.IsType<UpwBuildingRoom>(target.Rooms.Single());
            Assert.Equal("EG", mappedRoom.FloorName);
            Assert.Equal("H1", mappedRoom.BuildingId);
            Assert.Equal(2.5, mappedRoom.ZMax);
        }

        [Fact]
        public void MappingChecksTheVersionOfTheSourceAndNeedsAMappingForEverySymbol()
        {
            var processor = new UpwMapProcessor(LoadMap());

            // Assert.Throws matches the exact type, so a version other than the map's sourceId
            // must raise a plain Exception, not a subclass.
            Assert.Throws<Exception>(() => processor.Map(CadNetwork("OTHER")));
            // A network that names no version is taken as it is.
            Assert.Equal(2, processor.Map(CadNetwork(null)).Components.Length);
            // Built without rooms, CadNetwork passes an empty array, and Map keeps it as an empty
            // Rooms list.
            Assert.Empty(processor.Map(CadNetwork(null)).Rooms);

            // PUMPE has no componentmapping, so the component cannot be mapped and Map throws
            // InvalidOperationException.
            var unknownSymbol = new UpwDocument(new[] { new UpwComponent("9", "PUMPE", UpwMedium.VL, new UpwConnection[0], null) }, null, "CAD-1");
            Assert.Throws<InvalidOperationException>(() => processor.Map(unknownSymbol));

            // WASCHTISCH itself is mapped but its connection WW is not, which fails the same way:
            // every connection needs an entry too.
            var unknownConnection = new UpwDocument(new[] { new UpwComponent("9", "WASCHTISCH", UpwMedium.PWH, new[] { new UpwConnection("WW", new UpwPosition(0, 0, 0), 0) }, null) }, null, "CAD-1");
            Assert.Throws<InvalidOperationException>(() => processor.Map(unknownConnection));
        }

        [Fact]
        public void ANetworkFileKeepsComponentsAndRooms()
        {
            var roof = new UpwRoom("Dach", "D1", UpwRoomType.RoofArea, new[] { new UpwPosition(0, 0, 9), new UpwPosition(10, 0, 9), new UpwPosition(10, 8, 9) }, 9);
            var bath = new UpwBuildingRoom("Bad", "R1", "EG", "0", "Haus", "H1", UpwRoomType.BuildingRoom, new[] { new UpwPosition(0, 0, 0) }, 0, 2.5);
            var document = new UpwDocument(new[]
            {
                Pipe("1", new UpwPosition(0, 0, 0), new UpwPosition(1.6, 0, 0)),
                new UpwComponent("2", "NONE", UpwMedium.None, new UpwConnection[0], new byte[] { 7, 8, 9 })
            }, "Netz", "CAD-1", new UpwRoom[] { roof, bath });
            // A Guid-based name keeps runs from sharing a file, and the finally block removes it
            // even when an assertion fails.
            var file = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".upw");

            try
            {
                UpwXmlSerializer.SaveUpw(file, document);
                var back = UpwXmlSerializer.LoadUpw(file);

                Assert.Equal("Netz", back.Name);
                Assert.Equal("CAD-1", back.Version);
                Assert.Equal(new[] { "1", "2" }, back.Components.Select(c => c.Id));
                Assert.Equal(UpwMedium.PWC, back.Components[0].Medium);
                // A component with medium None, no connections and only raw data survives the file
                // just as a pipe does.
                Assert.Equal(UpwMedium.None, back.Components[1].Medium);
                Assert.Equal(new byte[] { 7, 8, 9 }, back.Components[1].Data);
                Assert.Equal(1.6, back.Components[0].Connections[1].Position.X);
                Assert.Equal("B", back.Components[0].Connections[1].Id);
                var backRoof = back.Rooms[0];
                // The roof was written as a plain UpwRoom and must not come back as a building
                // room, so the file records which room type each room is.
                Assert.IsNotType<UpwBuildingRoom>(backRoof);
                Assert.Equal(UpwRoomType.RoofArea, backRoof.RoomType);
                // A roof area given without an upper height is flat.
                Assert.Equal(9, backRoof.ZMax);
                Assert.Equal(3, backRoof.AreaPoints.Length);
                var backBath = Assert.IsType<UpwBuildingRoom>(back.Rooms[1]);
                Assert.Equal("Haus", backBath.BuildingName);
                Assert.Equal(2.5, backBath.ZMax);
            }
            finally
            {
                File.Delete(file);
            }
        }

        [Fact]
        public void ANetworkWithoutRoomsGoesThroughXmlText()
        {
            // Saved without a name, a version or rooms.
            var xml = UpwXmlSerializer.SaveUpwToXml(new UpwDocument(new[] { Pipe("1", new UpwPosition(0, 0, 0), new UpwPosition(0, 0, 3)) }, null, null));

            var back = UpwXmlSerializer.LoadUpwFromXml(xml);

            Assert.Contains("http://schemas.example/Upw.xsd", xml);
            // Unlike Map's result, a document saved without rooms loads with Rooms null rather
            // than empty.
            Assert.Null(back.Rooms);
            Assert.Equal(3, back.Components.Single().Connections[1].Position.Z);
        }

        [Theory]
        [InlineData(0.0, 0.6, true)]   // drawn along X and Z: a schematic
        [InlineData(0.6, 0.0, false)]  // drawn along X and Y: a floor plan
        public void ANetworkDrawnAsSideViewIsASchematic(double dy, double dz, bool schematic)
        {
            // Pipe 1 spans X. Pipe 2 adds either a Z or a Y extent, and that extent alone decides
            // the answer.
            var document = new UpwDocument(new[]
            {
                Pipe("1", new UpwPosition(0, 0, 0), new UpwPosition(1.6, 0, 0)),
                Pipe("2", new UpwPosition(1.6, 0, 0), new UpwPosition(1.6, dy, dz))
            }, null, null);

            Assert.Equal(schematic, document.IsNetworkSourceSchematicDrawing());
        }

        [Fact]
        public void DrawingTypeFollowsTheAxesTheNetworkSpreadsAlong()
        {
            var service = new DrawingTypRecognitionService();
            // One pipe from the origin to (x, y, z), so the network spreads only along the axes
            // whose coordinate is non-zero.
            UpwDocument Along(double x, double y, double z) => new UpwDocument(new[] { Pipe("1", new UpwPosition(0, 0, 0), new UpwPosition(x, y, z)) }, null, null);

            // With no components there is nothing to measure, which gives NoneDrawigType.
            Assert.Equal(DrawingType.NoneDrawigType, service.GetdrawingType(new UpwDocument(new UpwComponent[0], null, null)));
            Assert.Equal(DrawingType.YDrawingType, service.GetdrawingType(Along(0, 2, 0)));
            Assert.Equal(DrawingType.ZDrawingType, service.GetdrawingType(Along(0, 0, 2)));
            // Extent along all three axes gives XyzDrawingType.
            Assert.Equal(DrawingType.XyzDrawingType, service.GetdrawingType(Along(1, 2, 3)));
        }

        [Fact]
        public void EveryMediumHasADisplayText()
        {
            var german = new System.Globalization.CultureInfo("de");
            foreach (UpwMedium medium in Enum.GetValues(typeof(UpwMedium)))
            {
                // GetField works with medium.ToString() because a defined enum value prints as its
                // field name. A value lacking either attribute gives null here and fails the loop.
                var attribute = typeof(UpwMedium).GetField(medium.ToString()).GetCustomAttribute<EnumDescriptionAttribute>();
                var description = typeof(UpwMedium).GetField(medium.ToString()).GetCustomAttribute<System.ComponentModel.DescriptionAttribute>();
                // The German name from EnumDescriptionAttribute must equal the plain
                // DescriptionAttribute text of the same field.
                Assert.Equal(description.Description, attribute.GetName(german));
            }
        }

        [Fact]
        public void AFlowpathOfTheHydraulicMapNamesEachOfItsComponentsOnce()
        {
            // s1 and s2 share c2, and s3 belongs to no flowpath. The remaining collections are
            // left empty.
            var map = new Map(
                new[] { new Section("s1", new[] { "c1", "c2" }), new Section("s2", new[] { "c2", "c3" }), new Section("s3", new[] { "c9" }) },
                new[] { new Flowpath("f1", new[] { "s1", "s2" }) },
                new Flowpath[0], new Component[0], new CirculationSystem[0]);

            // The flowpath lists its sections' component ids in section order with c2 only once:
            // c1, c2 from s1, then c3 from s2.
            Assert.Equal(new[] { "c1", "c2", "c3" }, map.GetIds4Flowpath("f1"));
            Assert.Equal(new[] { "c9" }, map.GetIds4Section("s3"));
            Assert.Empty(map.RingSections);
            // An unknown flowpath id throws InvalidOperationException rather than giving an empty
            // list.
            Assert.Throws<InvalidOperationException>(() => map.GetIds4Flowpath("f2"));
        }
    }
}
