using System;
using System.IO;
using Talrovel.Core.Schemagenerator.UniversalPipework;
using Talrovel.Core.Schemagenerator.UniversalPipework.PipeWork;
using Xunit;

namespace Interface.Tests
{
    /// <summary>
    /// The DPNI pipe data of the pipe-network model (262): objects and connections handed in as
    /// the interface's GraphicObject and Connection, written to a UPW file and read back.
    /// </summary>
    public class DpniPipeDataTests : IDisposable
    {
        private readonly string path = Path.Combine(Path.GetTempPath(), "dpni-" + Guid.NewGuid().ToString("N") + ".upw");

        public void Dispose() => File.Delete(path);

        [Fact]
        public void PipeDataIsWrittenToAFileAndReadBack()
        {
            DpniPipeData data = new DpniPipeData("HZ");
            data.AddGraphicObject(new GraphicObject
            {
                ID = "P1", Class = "Rohr", SymID = "R", LayerID = "VL",
                X = 1.23456, Y = 2, Z = 3, RZ = 90, SX = 1, SY = 1, SZ = 1,
                DataType = ObjectDataType.ElementData, Length = 4.0004, Angle90 = 2, TechnicalData = "DN 20"
            });
            data.AddConnection(new Connection { GOID = "P1", X = 1, Y = 2, Z = 3, Type = "R", LayerTypes = "SELF", GeoHeight = 0.5 });
            // A connection of an object the trade does not hold is skipped.
            data.AddConnection(new Connection { GOID = "P9", X = 1, Y = 2, Z = 3, Type = "R", LayerTypes = "SELF" });
            data.Data.Save(path);

            DpniPipeData read = new DpniPipeData("HZ", new UPWDocument(path));

            Assert.Equal(1, read.GetGraphicObjectCount());
            GraphicObject obj = read.GetGraphicObject(0);
            Assert.Equal(("P1", "Rohr", "VL", 1.235, 90d, ObjectDataType.ElementData, 4d, 2, "DN 20"),
                (obj.ID, obj.Class, obj.LayerID, obj.X, obj.RZ, obj.DataType, obj.Length, obj.Angle90, obj.TechnicalData));
            Assert.Equal("DN 20", read.Data.Trades["HZ"].GetObject("P1").TechnicalData);
            Assert.Equal(1, read.GetConectionCount(0));
            Connection con = read.GetConnection(0, 0);
            Assert.Equal(("P1", 1d, "SELF", 0.5), (con.GOID, con.X, con.LayerTypes, con.GeoHeight));
            // Another module's data of the same file holds nothing.
            Assert.Equal(0, new DpniPipeData("TW", read.Data).GetGraphicObjectCount());
        }
    }
}
