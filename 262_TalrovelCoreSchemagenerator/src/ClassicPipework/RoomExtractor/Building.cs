/*
 * Splits the cell grid into horizontal level bands. Building holds the whole grid as both FullGrid
 * and PartialGrid. CreateLevels reads column 0 from top to bottom and treats each cell carrying a
 * Rohdecke_Linie or Rohdecke symbol as a boundary. It cuts one Level with its own copied sub-grid
 * for each pair of consecutive boundaries. It then renumbers the levels so the topmost gets the
 * highest number.
 */
namespace Talrovel.Core.Schemagenerator.ClassicPipework.RoomExtractor
{
    using System.Collections.Generic;

    public class Building : Extends
    {
        public Building(string name, Cell[,] fullGrid)
        {
            FullGrid = fullGrid;
            PartialGrid = fullGrid;
            Left = 0;
            Right = FullGrid.GetLength(0);
            Top = 0;
            Bottom = FullGrid.GetLength(1);
            Name = name;
        }

        public string Name { get; }
        public List<Level> Levels { get; set; }

        public void CreateLevels()
        {
            bool isFirstLevel = true;
            Level curLevel = null;
            int levelNumber = 0;
            Levels = new List<Level>();
            int lastY = Right;
            for (int y = 0; y < Bottom; y++)
            {
                Cell cell = FullGrid[0, y];
                if (cell.ContainsSymbolId("Rohdecke_Linie") || cell.ContainsSymbolId("Rohdecke"))
                {
                    if (isFirstLevel)
                    {
                        curLevel = new Level(levelNumber, PartialGrid);
                        curLevel.Top = y + 1;
                        curLevel.Left = 0;
                        isFirstLevel = false;
                    }
                    else
                    {
                        // Bottom is exclusive, so y + 1 keeps this boundary row as the level's
                        // last row; rows below the final boundary form no level, and fewer than
                        // two boundaries leave Levels empty.
                        curLevel.Bottom = y + 1;
                        curLevel.Right = lastY;
                        curLevel.CreatePartialGrid();
                        Levels.Add(curLevel);
                        levelNumber++;
                        curLevel = new Level(levelNumber, PartialGrid);
                        curLevel.Top = y + 1;
                        curLevel.Left = 0;
                    }
                }
            }

            for (int i = 0; i < Levels.Count; i++)
            {
                // Counts down from Count - 2: with three levels the numbers are 1, 0 and -1.
                Levels[i].Number = (Levels.Count - 2) - i;
            }
        }
    }
}
