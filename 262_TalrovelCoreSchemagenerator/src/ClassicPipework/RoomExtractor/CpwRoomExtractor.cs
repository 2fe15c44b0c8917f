/*
 * Turns a CPWDocument into a Building of levels, rooms and partial rooms. CreateBuilding reads
 * only the document's first trade and fills a new Cell grid with a SymbolInfo for every text and
 * symbol that each layer places at that position. It then runs Building.CreateLevels,
 * Level.CreateRooms and Room.CreatePartialRooms in that order, because each step cuts its sub-grid
 * out of the previous step's result.
 */
namespace Talrovel.Core.Schemagenerator.ClassicPipework.RoomExtractor
{
    using System.Linq;

    public class CpwRoomExtractor
    {
        public CpwRoomExtractor()
        {
        }

        public Building CreateBuilding(CPWDocument cpwDocument)
        {
            int xSize = cpwDocument.XSize;
            int ySize = cpwDocument.YSize;
            Cell[,] cell = new Cell[xSize, ySize];
            // First throws if the document has no trades; any further trades are ignored.
            CPWTrade trade = cpwDocument.Trades.First();

            for (int x = 0; x < xSize; x++)
            {
                for (int y = 0; y < ySize; y++)
                {
                    Cell curCell = new Cell(x, y);
                    cell[x, y] = curCell;

                    foreach (CPWLayer layer in trade.Layers)
                    {
                        // Every cell scans each layer's whole text list, so the work grows with
                        // grid size times text count.
                        foreach (CPWText text in layer.TextList)
                        {
                            if (text.XPos == x && text.YPos == y)
                            {
                                curCell.AddSymbolInfo(new SymbolInfo(text.Text, layer, trade, "Text"));
                            }
                        }

                        CPWSymbol symbol = layer.GetSymbol(x, y);
                        if (symbol != null)
                        {
                            string s = string.Empty;

                            // Layer IDs 0 to 3 prefix the resource ID; for example, layer 2 with
                            // symbol Rohr gives TWW_Rohr. Any other layer keeps the bare symbol
                            // ID.
                            if (layer.ID == 0)
                            {
                                s = "G_";
                            }
                            else if (layer.ID == 1)
                            {
                                s = "TW_";
                            }
                            else if (layer.ID == 2)
                            {
                                s = "TWW_";
                            }
                            else if (layer.ID == 3)
                            {
                                s = "TWZ_";
                            }

                            string z = s + symbol.ID;
                            var symbolInfo = new SymbolInfo(symbol, layer, trade, z);
                            curCell.AddSymbolInfo(symbolInfo);
                        }
                    }
                }
            }

            Building building = new Building("building", cell);
            building.CreateLevels();
            foreach (Level level in building.Levels)
            {
                level.CreateRooms();

                foreach (Room room in level.Rooms)
                {
                    // The trade ID selects which bottom-row strand rule splits the room.
                    room.CreatePartialRooms(trade.ID);
                }
            }

            return building;
        }
    }
}
