/*
 * Cuts one level band into rooms, column by column. CreateRooms classifies each column with
 * SearchAllVert and groups consecutive strand and object columns that share a strand index into
 * one Room, collecting up to two labels and the outer consumers along the way. AddRoom then sizes
 * the room, cuts its grid from the level's grid, and keeps it only if a consumer lies inside. It
 * must run after the level's CreatePartialGrid, because rooms use its rebased bounds and
 * PartialGrid.
 */
namespace Talrovel.Core.Schemagenerator.ClassicPipework.RoomExtractor
{
    using System.Collections.Generic;

    public class Level : Extends
    {
        public Level(int number, Cell[,] fullGrid)
        {
            Number = number;
            Rooms = new List<Room>();
            FullGrid = fullGrid;
        }

        public int Number { get; set; }

        public List<Room> Rooms { get; }

        public void CreateRooms()
        {
            int currentStrandIndex = -1;
            int? firstStrandIndex = null;
            int lastStrandIndex = -1;

            Room curRoom = null;
            bool hasStrand = false;
            SymbolInfo firstConsumerBeforeStrand = null;
            SymbolInfo lastConsumerAfterStrand = null;
            string leftText = null;
            string rightText = null;

            for (int x = 0; x < Right; x++)
            {
                VertSearchResult vertSearchResult = SearchAllVert(x);
                var status = vertSearchResult.Status;
                currentStrandIndex = vertSearchResult.StrandIndex;

                // The first text before any strand column becomes the left label. Any later text,
                // including a second one before the strand, can only fill the right label, and
                // further texts are dropped.
                if (!string.IsNullOrEmpty(vertSearchResult.Text))
                {
                    if (!hasStrand && leftText == null)
                    {
                        leftText = vertSearchResult.Text;
                    }
                    else if (rightText == null)
                    {
                        rightText = vertSearchResult.Text;
                    }
                }

                // Empty columns report StrandIndex 0, so the status check, not this one, skips
                // them; only an explicit -1 is excluded here.
                if (currentStrandIndex != -1)
                {
                    if (status == VertSearchStatus.HasObject || status == VertSearchStatus.HasStrang)
                    {
                        if (firstConsumerBeforeStrand == null && vertSearchResult.Consumer != null && !hasStrand)
                        {
                            firstConsumerBeforeStrand = vertSearchResult.Consumer;
                        }

                        // Keeps the last consumer after the strand whose index matches the room's.
                        // hasStrand here comes from an earlier column, so firstStrandIndex already
                        // has a value.
                        if (hasStrand && vertSearchResult.Consumer != null && vertSearchResult.Consumer.StrandIndex == firstStrandIndex.Value)
                        {
                            lastConsumerAfterStrand = vertSearchResult.Consumer;
                        }

                        if (status == VertSearchStatus.HasStrang)
                        {
                            hasStrand = true;
                        }

                        // A room opens at the first qualifying column after a reset and spans the
                        // level's rebased Top to Bottom.
                        if (!firstStrandIndex.HasValue)
                        {
                            curRoom = new Room(PartialGrid);
                            curRoom.LevelNumber = Number;
                            curRoom.Top = Top;
                            curRoom.Bottom = Bottom;
                            curRoom.Left = x;
                        }
                        else if (firstStrandIndex.Value != currentStrandIndex)
                        {
                            if (firstConsumerBeforeStrand != null || lastConsumerAfterStrand != null)
                            {
                                AddRoom(
                                    firstConsumerBeforeStrand,
                                    lastConsumerAfterStrand,
                                    curRoom,
                                    lastStrandIndex,
                                    leftText,
                                    rightText);
                            }

                            // Rewinds so the loop resumes right after the room's last column. The
                            // columns in between did not qualify, so only their text is read
                            // again, now for the next room, and the current column is revisited to
                            // open that room.
                            x = lastStrandIndex;
                            firstStrandIndex = null;
                            curRoom = null;
                            hasStrand = false;
                            firstConsumerBeforeStrand = null;
                            lastConsumerAfterStrand = null;
                            leftText = null;
                            rightText = null;
                            continue;
                        }

                        // firstStrandIndex stays fixed for the whole room; lastStrandIndex is the
                        // room's last qualifying column so far.
                        firstStrandIndex = currentStrandIndex;
                        lastStrandIndex = x;
                    }
                }
            }

            // No later strand column closes the final room, so it is closed here.
            if (curRoom != null)
            {
                AddRoom(
                    firstConsumerBeforeStrand,
                    lastConsumerAfterStrand,
                    curRoom,
                    lastStrandIndex,
                    leftText,
                    rightText);
            }
        }

        /// <summary>
        /// Right becomes lastX + 1 because the bound is exclusive. Example: lastX 9 with RightSpace
        /// 4 in a level 12 wide gives Min(12, 14) = 12. The room is cut from the level's grid and
        /// kept only if HasConsumer finds a consumer in its rebased columns.
        /// </summary>
        private void AddRoom(
            SymbolInfo firstConsumerBeforeStrand,
            SymbolInfo lastConsumerAfterStrand,
            Room curRoom,
            int lastX,
            string leftText,
            string rightText)
        {
            if (firstConsumerBeforeStrand == null && lastConsumerAfterStrand == null)
            {
                return;
            }

            curRoom.Right = lastX + 1;
            if (firstConsumerBeforeStrand != null)
            {
                curRoom.HasLeftConsumer = true;
                // Widens the room by the space the consumer declares in its DynInfo, at most to the
                // level's edge.
                curRoom.Left = System.Math.Max(0, curRoom.Left - firstConsumerBeforeStrand.LeftSpace);
            }

            if (lastConsumerAfterStrand != null)
            {
                curRoom.HasRightConsumer = true;
                curRoom.Right = System.Math.Min(Right, curRoom.Right + lastConsumerAfterStrand.RightSpace);
            }

            curRoom.CreatePartialGrid();

            if (lastConsumerAfterStrand != null)
            {
                curRoom.HasRightConsumer = true;
            }

            curRoom.LeftText = leftText;
            curRoom.RightText = rightText;
            if (curRoom.HasConsumer())
            {
                Rooms.Add(curRoom);
            }
        }
    }
}
