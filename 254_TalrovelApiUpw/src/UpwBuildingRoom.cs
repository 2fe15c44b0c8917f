using System;

namespace Talrovel.Api.Upw
{
    /// <summary>
    /// A room of the building, with the storey and the building it lies in.
    /// </summary>
    [Serializable]
    public class UpwBuildingRoom : UpwRoom
    {
        public UpwBuildingRoom(string name, string id, string storey, string storeyId, string building, string buildingId, UpwRoomType type, UpwPosition[] points, double minz, double maxz)
            : base(name, id, type, points, minz, maxz)
        {
            FloorName = storey;
            FloorId = storeyId;
            BuildingName = building;
            BuildingId = buildingId;
        }

        public string FloorName { get; }

        public string FloorId { get; }

        public string BuildingName { get; }

        public string BuildingId { get; }

        /// <summary>
        /// The room's key in the room book (OKS); the CAD view maps a drawn building room by it.
        /// </summary>
        public string OKS { get; set; }
    }
}
