/*
 * Tests for the schema generator. One test builds a gas schematic from a strand_modul document,
 * levels and a cable, lays it out as quaders, expands them into a raster and checks where
 * root-connected objects land. Another test turns a waste-water sink into its drinking-water
 * subtype. Three tests convert small classic pipework documents into universal ones and check the
 * resulting objects. The layout steps must run in order: XMLInit, then buildQuaderArray, then the
 * expanded raster.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using Talrovel.Core.Schemagenerator;
using Talrovel.Core.Schemagenerator.ClassicPipework;
using Xunit;

namespace Interface.Tests
{
    /// <summary>
    /// The schema generator (262) builds a schematic from the floors, strands and fixtures of a
    /// project, as the wizard's main form does before it transfers it: the strands are read from
    /// the project's strand_modul, the layout engine places the quaders and the expanded raster
    /// holds what was drawn.
    /// </summary>
    public class SchemageneratorTests
    {
        [Fact]
        public void GasNetworkIsLaidOutFromFloorsStrandsAndFixtures()
        {
            // The instance is discarded; only its construction is needed before the wizard types
            // are used.
            new MyGlobals();
            // One property data object per module, TW, AW, HZ and NG, handed to every strand
            // collection.
            var props = new DlgWizard_Prop_Data_Base[] { new DlgWizard_PropTW_Data(), new DlgWizard_PropAW_Data(), new DlgWizard_PropHZ_Data(), new DlgWizard_PropNG_Data() };
            var doc = new XmlDocument();
            // Strand 0 has two flats. Floor 0 has a Bad side with two gas fixtures and a Küche
            // side with one. Floor 1 has one fixture on the right and an empty left side.
            doc.LoadXml("<strand_modul>"
                + "<flat><position strand_index='0' floor_index='0'/><order><side direction='right' room_label='Bad'><symbol nr='0' id='GASTHERME'/><symbol nr='1' id='GASHERDH'/></side>"
                + "<side direction='left' room_label='Küche'><symbol nr='0' id='GASKUEHLSCHRANK'/></side></order></flat>"
                + "<flat><position strand_index='0' floor_index='1'/><order><side direction='right' room_label='Bad'><symbol nr='0' id='GASTHERME'/></side>"
                + "<side direction='left' room_label='Küche'/></order></flat></strand_modul>");
            var levels = new Levels(2.8);
            levels.AddLevel(new Level(new LevelData { m_dFloorHeight = 3.0, m_strLevelLabel = "1. OG" }));
            levels.AddLevel(new Level(new LevelData { m_dFloorHeight = 2.8, m_strLevelLabel = "EG" }));
            // The single cable is the one strand the layout expects.
            var cabels = new Cabels();
            cabels.AddCable(new Cable(new CableData { m_strCableLabel = "Strang 1" }));

            var strands = new HandlerStrandCollection(null, null, props);
            // The strands must be read for NG before buildQuaderArray builds the quaders for the
            // same module.
            strands.XMLInit(doc, doc.DocumentElement, levels, cabels, Modul.NG);
            strands.buildQuaderArray(out Quader_Array quaders, Modul.NG);
            var raster = new Q_ExpandedQuaderArray(quaders);

            var placed = new List<(int X, int Y, Q_RasterObj_Base Ro)>();
            // Every raster cell is scanned, empty cells are skipped, and only root-connected
            // objects are kept together with their cell coordinates.
            for (int x = 0; x < raster.m_nMaxIndexX; x++)
                for (int y = 0; y < raster.m_nMaxIndexY; y++)
                {
                    Q_Raster cell = raster.getQRaster(x, y);
                    if (cell == null)
                        continue;
                    cell.getRasterObjList(out ArrayList list);
                    placed.AddRange(list.Cast<Q_RasterObj_Base>().Where(ro => ro.RootConnected).Select(ro => (x, y, ro)));
                }

            // The central building, one strand and a column of fixtures either side of it: the
            // house entry at the left edge below the floors, a pipe run leaving it to the right,
            // and the fixtures of the floor as gas consumers left and right of the strand.
            Assert.Equal((3, 4), (quaders.Xmax, quaders.Ymax));
            // Exactly one house entry exists, and it lies in column 0.
            var entry = placed.Single(p => p.Ro.getCPWSymbolName() == "Hauseinfuehrung");
            Assert.Equal(0, entry.X);
            Assert.Contains(placed, p => p.X == 1 && p.Y == entry.Y && p.Ro is Q_RasterObj_Pipe && p.Ro.Medium == Medium.NGG);
            var consumers = placed.Where(p => p.Ro is Q_RasterObj_Consumer).ToList();
            var left = consumers.Single(p => p.Ro.getCPWSymbolName() == "GasKuehlSchrank");
            // GasTherme appears on both floors, so First is used, while GasKuehlSchrank exists
            // only once.
            var right = consumers.First(p => p.Ro.getCPWSymbolName() == "GasTherme");
            // The left-side fridge and the therme share a row, and that row lies above the entry's
            // row.
            Assert.True(left.X < right.X && left.Y == right.Y && right.Y < entry.Y);
            Assert.All(consumers, p => Assert.Equal(Medium.NGG, p.Ro.Medium));
        }

        [Fact]
        public void ASinkWithWallTapIsTransferredToItsDrinkingWaterSymbol()
        {
            new MyGlobals();
            var props = new DlgWizard_Prop_Data_Base[] { new DlgWizard_PropTW_Data(), new DlgWizard_PropAW_Data(), new DlgWizard_PropHZ_Data(), new DlgWizard_PropNG_Data() };
            // The sink starts with the AW image type and is bound to a strand collection.
            var sink = new GraphicObject_Object(ImageType.AW14_Spuele_mit_Wandarmatur, new HandlerStrandCollection(null, null, props));

            // Transferring the symbol data switches the subtype to the TW image of the same sink.
            sink.TransferSymbolData(false);

            Assert.Equal(ImageType.TW14_Spuele_mit_Wandarmatur, sink.SubType);
        }

        [Fact]
        public void AFloorTextOfASingleDollarSignDoesNotAbortTheClassicConversion()
        {
            // A 2×2 document whose trade 3 has a layer 0 holding a text that is only "$".
            var cpw = new CPWDocument { XSize = 2, YSize = 2 };
            var trade = new CPWTrade(3);
            var floors = new CPWLayer(0, 2, 2);
            floors.TextList.Add(new CPWText(0, 0, "$"));
            trade.Layers.Add(floors);
            cpw.Trades.Add(trade);

            var upw = new Converter().Convert(cpw, false);

            // Trade 3 becomes HZ and layer 0 becomes GESCHOSS, and the text survives as one object
            // whose SymID is the text.
            Assert.Equal("$", Assert.Single(upw.Trades["HZ"].Layers["GESCHOSS"].Objects).SymID);
        }

        [Fact]
        public void APipeRunReachingTheEndOfTheLastRowIsConvertedWithItsLength()
        {
            // Three pipe cells fill the only row, and the run ends at the last cell of the
            // document.
            var cpw = new CPWDocument { XSize = 3, YSize = 1 };
            var trade = new CPWTrade(3);
            var flow = new CPWLayer(1, 3, 1);
            for (int x = 0; x < 3; x++)
                flow.SetSymbol(x, 0, new CPWSymbol("Rohr", 0, 1.5, -1, -1, null));
            trade.Layers.Add(flow);
            cpw.Trades.Add(trade);

            var upw = new Converter().Convert(cpw, false);

            // The three cells become one object whose length is 3 × 1.5 = 4.5.
            Assert.Equal(4.5, Assert.Single(upw.Trades["HZ"].Layers["VL"].Objects).Length, 6);
        }

        [Fact]
        public void APipeRunReachingTheBottomOfTheLastColumnIsConverted()
        {
            var cpw = new CPWDocument { XSize = 1, YSize = 3 };
            var trade = new CPWTrade(3);
            var flow = new CPWLayer(1, 1, 3);
            // A vertical run in the only column, where only the top cell has a length of 4.5 and
            // the others have −1.
            for (int y = 0; y < 3; y++)
                flow.SetSymbol(0, y, new CPWSymbol("Rohr", 1, y == 0 ? 4.5 : -1, -1, -1, null));
            trade.Layers.Add(flow);
            cpw.Trades.Add(trade);

            var upw = new Converter().Convert(cpw, false);

            // The −1 cells add nothing, so the single object keeps the 4.5 within six decimal
            // places.
            Assert.Equal(4.5, Assert.Single(upw.Trades["HZ"].Layers["VL"].Objects).Length, 6);
        }
    }
}
