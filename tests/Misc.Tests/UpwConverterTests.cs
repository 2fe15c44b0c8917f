/*
 * Builds a small in-memory piping model (two pipes, one family instance and a room) and converts
 * its heating system with UpwConverter. The family mappings are handed to FamilyMappingsController
 * directly. A family whose connections are not all mapped is passed to an IFamilyMappingsSelector.
 * The test selector returns null, and the conversion then yields a null document. The static
 * ComponentInfosFile path is set before the controller is created.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Architecture;
using Autodesk.Revit.DB.Plumbing;
using CalHydraConnect.Services.Contracts.Components.Revit;
using CalHydraConnect.Services.Contracts.Components.Talrovel;
using CalHydraConnect.Services.FamilyMappings.Contract;
using CallHydraConnect.UpwConverter;
using CallHydraConnect.UpwConverter.FamilyMappings.Implementation;
using Talrovel.Api.CalHydra;
using Talrovel.Api.Upw;
using Xunit;

namespace Misc.Tests
{
    public class UpwConverterTests
    {
        private static Pipe AddPipe(Document document, PipingSystem system, XYZ start, XYZ end)
        {
            // The connectors with ids 0 and 1 sit at the two ends; the second pipe starts at the
            // first one's end point.
            var pipe = document.Add(new Pipe());
            pipe.ConnectorManager.Connectors.Add(new Connector(0, start));
            pipe.ConnectorManager.Connectors.Add(new Connector(1, end));
            system.PipingNetwork.Add(pipe);
            return pipe;
        }

        private static Document CreateModel(out PipingSystem system, out FamilyInstance heizkörper)
        {
            var document = new Document("Haus", false);
            using (var t = new Transaction(document, "Modell"))
            {
                t.Start();
                system = document.Add(new PipingSystem());
                // Two pipes of 10 ft; the first one's start stays open.
                AddPipe(document, system, new XYZ(0, 0, 0), new XYZ(10, 0, 0));
                AddPipe(document, system, new XYZ(10, 0, 0), new XYZ(10, 10, 0));

                var family = document.Add(new Family { Name = "Heizkörper Typ 22" });
                heizkörper = document.Add(new FamilyInstance { Symbol = family.AddSymbol("600x1000"), MEPModel = new MEPModel(), Category = new Category(new ElementId(-2001140), "HLS-Bauteile") { BuiltInCategory = BuiltInCategory.OST_MechanicalEquipment } });
                // Connector 1 lies at the end of the second pipe, (10, 10, 0).
                heizkörper.MEPModel.ConnectorManager.Connectors.Add(new Connector(1, new XYZ(10, 10, 0)));
                heizkörper.MEPModel.ConnectorManager.Connectors.Add(new Connector(2, new XYZ(10, 11, 0)));
                system.PipingNetwork.Add(heizkörper);

                var level = document.Add(new Level { Name = "EG", Elevation = 0 });
                // A room of 20 by 20 ft on level "EG" at elevation 0, 10 ft high.
                var room = document.Add(new Room { Name = "Wohnen", Number = "1", Level = level, UnboundedHeight = 10, Category = new Category(new ElementId(-2000160), "Räume") { BuiltInCategory = BuiltInCategory.OST_Rooms } });
                var corners = new[] { new XYZ(0, 0, 0), new XYZ(20, 0, 0), new XYZ(20, 20, 0), new XYZ(0, 20, 0) };
                // (i + 1) % 4 joins each corner to the next one and the last back to the first,
                // which closes the boundary.
                room.Boundary.Add(corners.Select((p, i) => new BoundarySegment(Line.CreateBound(p, corners[(i + 1) % 4]))).ToList());
                t.Commit();
            }

            return document;
        }

        private static FamilyMappingsController Mappings(params ConnectionMapping[] connectionMappings)
        {
            // This is a static setting, so once set it holds for every test in the process.
            TalrovelComponentsRetriever.ComponentInfosFile = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Data", "ComponentInfos.xml");
            // No mappings file yet: the mapping is handed in as the mapping selection would.
            var mappings = new FamilyMappingsController(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Data", "keine.xml"));
            // Maps the family name to the symbol "HEIZKOERPER". Each ConnectionMapping pairs a
            // connector id with a medium, and null leaves that connector unmapped.
            mappings.UpdateMappings(new[] { new FamilyMapping("Heizkörper Typ 22", "HEIZKOERPER", connectionMappings, new ParameterMapping[0]) });
            return mappings;
        }

        /// <summary>
        /// Records the ids of the families it is shown and returns null, which the converter takes
        /// as a cancelled selection.
        /// </summary>
        private class CancellingSelector : IFamilyMappingsSelector
        {
            public string[] Families { get; private set; }

            public IEnumerable<FamilyMapping> SelectFamilyMappings(IEnumerable<RevitFamily> families, IEnumerable<FamilyMapping> mappings)
            {
                Families = families.Select(f => f.Id).ToArray();
                return null;
            }
        }

        [Fact]
        public void ConvertsAHeatingSystemOfAModelWithItsMappedFamilyAndRoom()
        {
            var document = CreateModel(out var system, out var heizkörper);
            // No selector is needed, as both connectors are mapped.
            var converter = new UpwConverter(Mappings(new ConnectionMapping("1", "VL"), new ConnectionMapping("2", "RL")), null);

            // The room input is empty, yet the model's room appears in the result.
            UpwDocument upw = converter.GetUpwDocument(document, new[] { new PipingSystemConverterItem(system, UpwMedium.VL) }, new UpwRoom[0], CalHydraTrade.Heating);

            Assert.Equal(2, upw.Components.Count(c => c.SymbolId == "PipeSegment"));
            var radiator = Assert.Single(upw.Components, c => c.SymbolId == "HEIZKOERPER");
            Assert.Equal(heizkörper.Id.ToString(), radiator.Id);
            // The connection ids follow the mapping: connector 1 becomes VL and connector 2
            // becomes RL.
            Assert.Equal(new[] { "VL", "RL" }, radiator.Connections.Select(c => c.Id));
            // Model lengths are in feet and come out in metres: the connector's Y of 10 ft becomes
            // 10 × 0.3048 = 3.048.
            Assert.Equal(3.048, radiator.Connections[0].Position.Y);
            // Only the open end of the first pipe gets a layer connector.
            var connector = Assert.Single(upw.Components, c => c.SymbolId == "CONNECTOR");
            Assert.Equal(UpwMedium.VL, connector.Medium);
            // The open start of the first pipe, at x = 0, takes the medium of the converted
            // system.
            Assert.Equal(0, connector.Connections.Single().Position.X);

            var raum = Assert.IsType<UpwBuildingRoom>(Assert.Single(upw.Rooms));
            Assert.Equal("EG", raum.FloorName);
            // A level elevation of 0 plus a height of 10 ft gives 3.048 m, checked to three
            // decimals.
            Assert.Equal(3.048, raum.ZMax, 3);
        }

        [Fact]
        public void AFamilyWithAnUnmappedHeatingConnectionGoesToTheSelectionAndACancelStopsTheConversion()
        {
            var document = CreateModel(out var system, out _);
            var selector = new CancellingSelector();
            // Connector 2 maps to no medium, so the family counts as not fully mapped.
            var converter = new UpwConverter(Mappings(new ConnectionMapping("1", "VL"), new ConnectionMapping("2", null)), selector);

            Assert.Null(converter.GetUpwDocument(document, new[] { new PipingSystemConverterItem(system, UpwMedium.VL) }, new UpwRoom[0], CalHydraTrade.Heating));
            Assert.Equal(new[] { "Heizkörper Typ 22" }, selector.Families);
        }

        [Fact]
        public void OnlyTheFamiliesThatAreNotFullyMappedGoToTheSelection()
        {
            var document = CreateModel(out var system, out _);
            using (var t = new Transaction(document, "Zweiter Heizkörper"))
            {
                t.Start();
                var family = document.Add(new Family { Name = "Heizkörper Typ 11" });
                var heizkörper = document.Add(new FamilyInstance { Symbol = family.AddSymbol("600x800"), MEPModel = new MEPModel(), Category = new Category(new ElementId(-2001140), "HLS-Bauteile") { BuiltInCategory = BuiltInCategory.OST_MechanicalEquipment } });
                heizkörper.MEPModel.ConnectorManager.Connectors.Add(new Connector(1, new XYZ(0, 0, 0)));
                heizkörper.MEPModel.ConnectorManager.Connectors.Add(new Connector(2, new XYZ(0, 1, 0)));
                system.PipingNetwork.Add(heizkörper);
                t.Commit();
            }

            var mappings = Mappings(new ConnectionMapping("1", "VL"), new ConnectionMapping("2", "RL"));
            // A second UpdateMappings adds the mapping of Typ 11 while Typ 22 keeps its full
            // mapping, so only Typ 11 is passed to the selector.
            mappings.UpdateMappings(new[] { new FamilyMapping("Heizkörper Typ 11", "HEIZKOERPER", new[] { new ConnectionMapping("1", "VL"), new ConnectionMapping("2", null) }, new ParameterMapping[0]) });
            var selector = new CancellingSelector();
            var converter = new UpwConverter(mappings, selector);

            Assert.Null(converter.GetUpwDocument(document, new[] { new PipingSystemConverterItem(system, UpwMedium.VL) }, new UpwRoom[0], CalHydraTrade.Heating));
            Assert.Equal(new[] { "Heizkörper Typ 11" }, selector.Families);
        }
    }
}
