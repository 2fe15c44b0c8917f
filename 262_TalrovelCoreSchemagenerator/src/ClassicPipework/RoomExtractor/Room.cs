/*
 * A room within one level that holds up to two PartialRooms. CreatePartialRooms picks names from
 * LeftText and RightText and finds a split column on the room's bottom row using a rule chosen by
 * trade ID. It then either cuts the room in two at that column or makes the whole room one partial
 * room. Level calls HasConsumer before keeping a room.
 */
namespace Talrovel.Core.Schemagenerator.ClassicPipework.RoomExtractor
{
    using System;
    using System.Collections.Generic;

    public class Room : Extends
    {
        public Room(Cell[,] fullGrid)
        {
            FullGrid = fullGrid;
            PartialRoom1 = null;
            PartialRoom2 = null;
        }

        public PartialRoom PartialRoom1 { get; set; }
        public PartialRoom PartialRoom2 { get; set; }
        public int LevelNumber { get; set; }
        public int RoomNumber { get; set; }
        public string LeftText { get; set; }
        public string RightText { get; set; }
        public bool HasLeftConsumer { get; set; }
        public bool HasRightConsumer { get; set; }

        /// <summary>
        /// Builds a new list on each read, in order PartialRoom1 then PartialRoom2, skipping null
        /// ones.
        /// </summary>
        public List<PartialRoom> Children
        {
            get
            {
                var ret = new List<PartialRoom>();
                if (PartialRoom1 != null)
                {
                    ret.Add(PartialRoom1);
                }

                if (PartialRoom2 != null)
                {
                    ret.Add(PartialRoom2);
                }

                return ret;
            }
        }

        public void CreatePartialRooms(int tradeId)
        {
            // Both labels give separate left and right names; a single label names both parts;
            // with neither, both stay null and any partial room made is unnamed.
            string s1 = null;
            string s2 = null;
            if (!string.IsNullOrEmpty(LeftText) && !string.IsNullOrEmpty(RightText))
            {
                s1 = LeftText;
                s2 = RightText;
            }
            else if (string.IsNullOrEmpty(LeftText) && !string.IsNullOrEmpty(RightText))
            {
                s1 = RightText;
                s2 = RightText;
            }
            else if (string.IsNullOrEmpty(RightText) && !string.IsNullOrEmpty(LeftText))
            {
                s1 = LeftText;
                s2 = LeftText;
            }

            Tuple<int?, int?> splitRoomXs = SearchBottomStrang(tradeId);
            int? splitRoomX = splitRoomXs.Item1;
            int? nextSplitRoomX = splitRoomXs.Item2;
            // Without both split values no partial room is made and Children stays empty; Item2
            // only gates this, and the cut uses Item1.
            if (splitRoomX.HasValue && nextSplitRoomX.HasValue)
            {
                // Splits in two only with consumers on both sides, two names and a split column
                // inside the room; otherwise the whole room becomes one partial room.
                if (HasLeftConsumer && HasRightConsumer && !string.IsNullOrEmpty(s1) && !string.IsNullOrEmpty(s2) && splitRoomX.Value > Left)
                {
                    // Example: Left 0, Right 12 and split 5 give parts [0, 5) and [5, 12).
                    PartialRoom1 = CreatePartialRoom(s1, Left, splitRoomX.Value);
                    PartialRoom2 = CreatePartialRoom(s2, splitRoomX.Value, Right);
                }
                else
                {
                    PartialRoom1 = CreatePartialRoom(s1, Left, Right);
                }
            }
        }

        /// <summary>
        /// Bounds are in this room's rebased coordinates and the part spans the room's full height,
        /// so the room's CreatePartialGrid must have run.
        /// </summary>
        private PartialRoom CreatePartialRoom(string roomName, int left, int right)
        {
            var partialRoom = new PartialRoom(PartialGrid, roomName, RoomNumber, LevelNumber);
            partialRoom.Left = left;
            partialRoom.Right = right;
            partialRoom.Top = Top;
            partialRoom.Bottom = Bottom;
            partialRoom.CreatePartialGrid();
            return partialRoom;
        }

        /// <summary>
        /// Scans every column without stopping early and needs rebased bounds, since SearchAllVert
        /// reads PartialGrid; a room with no columns returns false.
        /// </summary>
        public bool HasConsumer()
        {
            var ret = false;
            for (int x = Left; x < Right; x++)
            {
                VertSearchResult vertSearchResult = SearchAllVert(x);
                if (vertSearchResult.Consumer != null)
                {
                    ret = true;
                }
            }

            return ret;
        }

        /// <summary>
        /// Reads only the bottom row. An unknown trade ID leaves both values null.
        /// </summary>
        private Tuple<int?, int?> SearchBottomStrang(int tradeId)
        {
            int? achsIndex = null;
            int? strangNext = null;
            for (int x = Left; x < Right; x++)
            {
                Cell bcell = PartialGrid[x, Bottom - 1];
                foreach (SymbolInfo symbolInfo in bcell.SymbolInfos)
                {
                    if (symbolInfo.CpwSymbol == null)
                    {
                        continue;
                    }

                    switch (tradeId)
                    {
                        // Trade 1 matches Rohr strand quads with Direction 1. The first match sets
                        // Item1 and each later one overwrites Item2, so matches at 4, 7 and 9 give
                        // (4, 9), and a lone match leaves Item2 null.
                        case 1:
                            if (symbolInfo.QuaderType != "S" || symbolInfo.CpwSymbol.ID != "Rohr"
                                                            || symbolInfo.CpwSymbol.Direction != 1)
                            {
                                break;
                            }

                            if (!achsIndex.HasValue)
                            {
                                achsIndex = x;
                            }
                            else
                            {
                                strangNext = x;
                            }

                            break;
                        // Trade 2: the first strand quad that is not a Rohr sets both values to
                        // its column; later ones are ignored.
                        case 2:
                            if (symbolInfo.QuaderType != "S" || symbolInfo.CpwSymbol.ID == "Rohr" || achsIndex.HasValue)
                            {
                                break;
                            }

                            achsIndex = x;
                            strangNext = x;

                            break;
                        // Trade 3: the first Kreuzstueck, Abzweig or Direction 1
                        // Rohr_Verbraucherkreis strand quad puts the split one column to its left,
                        // so a match at 6 gives (5, 6). A match at column 0 gives -1, which fails
                        // the split check and yields one whole-room part.
                        case 3:
                            if (symbolInfo.QuaderType != "S")
                            {
                                break;
                            }

                            if (symbolInfo.CpwSymbol.ID == "Kreuzstueck"
                                || symbolInfo.CpwSymbol.ID == "Abzweig"
                                || (symbolInfo.CpwSymbol.ID == "Rohr_Verbraucherkreis"
                                    && symbolInfo.CpwSymbol.Direction == 1))
                            {
                                if (!achsIndex.HasValue)
                                {
                                    achsIndex = x - 1;
                                    strangNext = x;
                                }
                            }

                            break;
                    }
                }
            }

            return new Tuple<int?, int?>(achsIndex, strangNext);
        }
    }
}
