/*
 * Round-trips the heatingSurfaces exchange classes through XmlSerializer. RoundTrip writes the
 * data to a string and reads it back, returning both the copy and the raw XML. The tests check the
 * namespace in the text, that each heating surface comes back as its own derived kind with its
 * values, and that the Specified flags decide whether the zone areas are written at all.
 */
using System.IO;
using System.Xml.Serialization;
using Talrovel.Api.HeatingSurfaces;
using Xunit;

namespace CalculationApi.Tests
{
    public class HeatingSurfacesTests
    {
        /// <summary>
        /// One serializer handles both directions; the XML is also handed out so tests can inspect
        /// the written text.
        /// </summary>
        private static heatingSurfaces RoundTrip(heatingSurfaces data, out string xml)
        {
            var serializer = new XmlSerializer(typeof(heatingSurfaces));
            using (var writer = new StringWriter())
            {
                serializer.Serialize(writer, data);
                xml = writer.ToString();
            }
            using (var reader = new StringReader(xml))
            {
                return (heatingSurfaces)serializer.Deserialize(reader);
            }
        }

        [Fact]
        public void HeatingSurfacesOfARoomSurviveTheExchangeFileWithTheirKind()
        {
            var data = new heatingSurfaces
            {
                heatingSurface = new heatingSurface[]
                {
                    new valveRadiator { id = "R1", room = "Bad", power = 850, length = 0.6, height = 0.9, valveManufacturer = "V", fixFlowTemperature = 55 },
                    new panelHeating { id = "F1", room = "Wohnen", power = 1200, heatingCircuitLength = 85.5, innerDiameter = 0.012 }
                }
            };

            var back = RoundTrip(data, out var xml);

            // The exchange namespace appears in the written XML.
            Assert.Contains("http://talrovel.net/HeatingSurfaces.xsd", xml);
            // IsType checks the exact kind, so the derived class must survive the trip through the
            // base-typed array.
            var radiator = Assert.IsType<valveRadiator>(back.heatingSurface[0]);
            Assert.Equal("Bad", radiator.room);
            Assert.Equal(850, radiator.power);
            Assert.Equal(0.9, radiator.height);
            Assert.Equal("V", radiator.valveManufacturer);
            Assert.Equal(55, radiator.fixFlowTemperature);
            var panel = Assert.IsType<panelHeating>(back.heatingSurface[1]);
            Assert.Equal(85.5, panel.heatingCircuitLength);
        }

        [Fact]
        public void ZoneAreasOfAPanelHeatingAreOnlyWrittenWhenSpecified()
        {
            // With their Specified flags left false, areaStayZone and areaBorderZone are not
            // written, although values are set.
            var unspecified = new panelHeating { id = "F1", areaStayZone = 12.5, areaBorderZone = 3 };
            var specified = new panelHeating { id = "F2", areaStayZone = 12.5, areaStayZoneSpecified = true };

            var back = RoundTrip(new heatingSurfaces { heatingSurface = new heatingSurface[] { unspecified, specified } }, out var xml);

            var first = (panelHeating)back.heatingSurface[0];
            Assert.False(first.areaStayZoneSpecified);
            // The value was dropped on writing, so it reads back as the default 0 rather than
            // 12.5.
            Assert.Equal(0, first.areaStayZone);
            var second = (panelHeating)back.heatingSurface[1];
            Assert.True(second.areaStayZoneSpecified);
            Assert.Equal(12.5, second.areaStayZone);
            // Only areaStayZoneSpecified was set on the second surface, so its border zone stays
            // unwritten.
            Assert.False(second.areaBorderZoneSpecified);
        }
    }
}
