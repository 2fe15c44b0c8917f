/*
 * A mutable carrier that pairs a combined bounding box with the list of room infos it covers.
 */
using System.Collections.Generic;
using Talrovel.Core.CadApi.GraphicPrimitives;

namespace Talrovel.Core.Rbz.RaumErfassung.RbzComponents
{
    public class RbzConnectedRoomsInfo
    {
        public BoundingBox ConnectedBoundingBox { get; set; }
        public List<RbzRoomInfo> ConnectedRooms { get; set; }
    }
}
