/*
 * Base for Building, Level, Room and PartialRoom: a rectangle in half-open bounds (Right and
 * Bottom exclusive) over a FullGrid of cells, plus the PartialGrid cut from it. CreatePartialGrid
 * copies the rectangle into a new grid and rebases the bounds to start at zero. After that,
 * SearchAllVert classifies one column of the cut, and GetBoundingPartialGridUpwPositions turns its
 * corner cells into drawing coordinates.
 */
namespace Talrovel.Core.Schemagenerator.ClassicPipework.RoomExtractor
{
    using Talrovel.Core.Schemagenerator.UniversalPipework;
    using System.Collections.Generic;

    public class Extends
    {
        public int Left { get; set; }
        public int Right { get; set; }
        public int Bottom { get; set; }
        public int Top { get; set; }
        public Cell[,] FullGrid { get; set; }
        public Cell[,] PartialGrid { get; set; }

        /// <summary>
        /// FullGrid and all four bounds must be set first. The new grid shares the Cell objects,
        /// which keep their original document X and Y. A zero-size rectangle gives an empty grid,
        /// and a negative one makes the array allocation throw.
        /// </summary>
        public void CreatePartialGrid()
        {
            int width = Right - Left;
            int height = Bottom - Top;
            PartialGrid = new Cell[width, height];
            for (int x = Left; x < Right; x++)
            {
                for (int y = Top; y < Bottom; y++)
                {
                    PartialGrid[x - Left, y - Top] = FullGrid[x, y];
                }
            }

            // From here on the bounds index PartialGrid, not FullGrid.
            Left = 0;
            Right = width;
            Top = 0;
            Bottom = height;
        }

        /// <summary>
        /// Reads rows 0 to Bottom of column x, so the bounds must already be rebased. A strand quad
        /// outranks an object quad, which outranks any other symbol; a column with only Rohdecke,
        /// Marker or text symbols counts as empty. StrandIndex keeps the last quad or consumer
        /// value seen and stays 0 when there is none.
        /// </summary>
        protected VertSearchResult SearchAllVert(int x)
        {
            bool hasSymbols = false;
            bool hasObjectQuad = false;
            bool hasStrandQuad = false;
            var ret = new VertSearchResult();

            for (int y = 0; y < Bottom; y++)
            {
                Cell pc = PartialGrid[x, y];
                foreach (SymbolInfo symbolInfo in pc.SymbolInfos)
                {
                    if (symbolInfo.CpwSymbol == null)
                    {
                        continue;
                    }

                    switch (symbolInfo.CpwSymbol.ID)
                    {
                        case "Rohdecke_Linie":
                        case "Rohdecke":
                        case "Marker":
                            break;
                        case "text":
                            ret.Text = symbolInfo.Text;
                            break;
                        default:
                            // Only the first consumer counts. Marking it O also lets the check
                            // below treat it as an object quad, so a column holding just a
                            // consumer reports HasObject; the change persists on the shared
                            // SymbolInfo.
                            if (ret.Consumer == null && symbolInfo.RasterType == "Consumer")
                            {
                                symbolInfo.QuaderType = "O";
                                ret.Consumer = symbolInfo;
                                ret.StrandIndex = symbolInfo.StrandIndex;
                            }

                            hasSymbols = true;
                            if (symbolInfo.QuaderType == "S")
                            {
                                ret.StrandIndex = symbolInfo.StrandIndex;
                                hasStrandQuad = true;
                            }
                            else if (symbolInfo.QuaderType == "O")
                            {
                                ret.StrandIndex = symbolInfo.StrandIndex;
                                hasObjectQuad = true;
                            }

                            break;
                    }
                }
            }

            if (hasStrandQuad)
            {
                ret.Status = VertSearchStatus.HasStrang;
                return ret;
            }

            if (hasObjectQuad)
            {
                ret.Status = VertSearchStatus.HasObject;
                return ret;
            }

            if (hasSymbols)
            {
                ret.Status = VertSearchStatus.IsNotEmpty;
                return ret;
            }

            ret.Status = VertSearchStatus.IsEmpty;
            return ret;
        }

        /// <summary>
        /// Needs at least one cell. Each corner cell's document X and Y are scaled by 0.2 from
        /// origin (0.2, -0.1), with Y falling downward. The sides are pushed out by 0.1, the top by
        /// +0.2 and the bottom by +0.05. A top-left cell at (3, 5) gives (0.7, -0.9).
        /// </summary>
        public List<UPWPosition> GetBoundingPartialGridUpwPositions()
        {
            Cell leftTop = PartialGrid[Left, Top];
            Cell rightTop = PartialGrid[Right - 1, Top];
            Cell leftBottom = PartialGrid[Left, Bottom - 1];
            Cell rightBottom = PartialGrid[Right - 1, Bottom - 1];

            var zeroCoordinate = new UPWPosition { X = 0.2, Y = -0.1, Z = 0.0 };
            var leftTopPosition = new UPWPosition
            {
                X = zeroCoordinate.X + (leftTop.X * 0.2) - 0.1, Y = zeroCoordinate.Y - (leftTop.Y * 0.2) + 0.2, Z = 0.0
            };
            var rightTopPosition = new UPWPosition
            {
                X = zeroCoordinate.X + (rightTop.X * 0.2) + 0.1, Y = zeroCoordinate.Y - (rightTop.Y * 0.2) + 0.2, Z = 0.0
            };
            var leftBottomPosition = new UPWPosition
            {
                X = zeroCoordinate.X + (leftBottom.X * 0.2) - 0.1,
                Y = zeroCoordinate.Y - (leftBottom.Y * 0.2) + 0.05,
                Z = 0.0
            };
            var rightBottomPosition = new UPWPosition
            {
                X = zeroCoordinate.X + (rightBottom.X * 0.2) + 0.1,
                Y = zeroCoordinate.Y - (rightBottom.Y * 0.2) + 0.05,
                Z = 0.0
            };

            // Order is top-left, top-right, bottom-left, bottom-right.
            return new List<UPWPosition> { leftTopPosition, rightTopPosition, leftBottomPosition, rightBottomPosition };
        }
    }
}
