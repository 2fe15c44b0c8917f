using System;

namespace Talrovel.Api.Upw
{
    /// <summary>
    /// An area of the exchange network (roof area, building room or open area), given by its outline
    /// and its height range.
    /// </summary>
    [Serializable]
    public class UpwRoom
    {
        /// <param name="maxz">Upper height; an area given without one is flat at <paramref name="minz"/>.</param>
        public UpwRoom(string name, string id, UpwRoomType type, UpwPosition[] points, double minz, double? maxz = null)
        {
            Name = name;
            Id = id;
            RoomType = type;
            AreaPoints = points;
            ZMin = minz;
            ZMax = maxz ?? minz;
        }

        public string Name { get; }

        public string Id { get; }

        public UpwRoomType RoomType { get; }

        public UpwPosition[] AreaPoints { get; }

        public double ZMin { get; }

        public double ZMax { get; }
    }
}
