/*
 * A named column slice of a Room. Room.CreatePartialRoom sets its bounds and cuts its grid from
 * the room's grid, copying the room's room and level numbers.
 */
namespace Talrovel.Core.Schemagenerator.ClassicPipework.RoomExtractor
{
    public class PartialRoom : Extends
    {
        public PartialRoom(
            Cell[,] fullGrid,
            string roomName,
            int roomNumber,
            int levelNumber)
        {
            FullGrid = fullGrid;
            RoomName = roomName;
            RoomNumber = roomNumber;
            LevelNumber = levelNumber;
        }

        public int RoomNumber { get; set; }
        public string RoomName { get; set; }
        public int LevelNumber { get; set; }
        public string Text { get; set; }
    }
}
