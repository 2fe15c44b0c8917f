/*
 * Describes one room for analysis. It is built either from an RbzRoomEntity with a bounding box or
 * from a RoomPlanEntity with vertices, and only the fields of the chosen source are filled. It
 * also keeps one configuration name per GewerkId, numbering and naming fields, and a list of
 * neighbor rooms that starts empty.
 */
using System.Collections.Generic;
using Talrovel.Core.CadApi.GraphicPrimitives;
using Talrovel.Core.EntityModel.Pipework.Entities;
using Talrovel.Core.EntityModel.Pipework.GewerkModel;
using Talrovel.Core.Rbz.RaumErfassung.RbzEntity;
using Teigha.Geometry;

namespace Talrovel.Core.Rbz.RaumErfassung.RbzComponents
{
    public class RbzRoomInfo:RoomInfo
    {
        public RbzRoomInfo(RbzRoomEntity rbzRoomEntity, BoundingBox boundingBox)
        {
            RbzRoomEntity = rbzRoomEntity;
            Handle = rbzRoomEntity.Handle.ToString();
            BoundingBox = boundingBox;
            // Built as a new box from the center, width and height instead of sharing the instance
            // that was passed in.
            OriginalBoundingBox = new BoundingBox(boundingBox.CenterPoint, boundingBox.Width, boundingBox.Height);
            CreateSides(BoundingBox);
            NeighborRooms = new List<RbzRoomInfo>();
        }

        /// <summary>
        /// Plan-based rooms get no bounding box, sides or RbzRoomEntity, so those stay null. The
        /// entity-based constructor, in turn, leaves Vertices null.
        /// </summary>
        public RbzRoomInfo(RoomPlanEntity roomPlanEntity, Point3d[] vertices)
        {
            RoomPlanEntity = roomPlanEntity;
            Handle = roomPlanEntity.Handle.ToString();
            Vertices = vertices;
            NeighborRooms = new List<RbzRoomInfo>();
        }

        private IDictionary<GewerkId, string> GewerkConfigNames { get; } = new Dictionary<GewerkId, string>();

        /// <summary>
        /// A GewerkId that was never set gives null instead of throwing.
        /// </summary>
        public string GetConfigName(GewerkId gewerkId) => GewerkConfigNames.TryGetValue(gewerkId, out var result) ? result : null;

        /// <summary>
        /// Overwrites any earlier name for the same GewerkId, and null is stored as given.
        /// </summary>
        public void SetConfigName(GewerkId gewerkId, string configName) => GewerkConfigNames[gewerkId] = configName;

        public int RaumverbundNummer { get; set; }
        public string GebäudeName { get; set; }
        public string GeschossName { get; set; }
        public string RaumName { get; set; }

        public bool AutomaticUpdate { get; set; }

        public RbzRoomEntity RbzRoomEntity { get; }
        public RoomPlanEntity RoomPlanEntity { get; }


        public Point3d[] Vertices { get; }
        /// <summary>
        /// Sides are built once from the constructor's box, so assigning a new BoundingBox later
        /// does not update them.
        /// </summary>
        public BoundingBox BoundingBox { get; set; }
        public BoundingBox OriginalBoundingBox { get; set; }
        /// <summary>
        /// Sides in Order: West, North, East, South.
        /// </summary>
        public RbzSide[] Sides { get; private set; }
        public string Handle { get; }
        public List<RbzRoomInfo> NeighborRooms { get;  }

        private void CreateSides(BoundingBox boundingBox)
        {
            var lineSegments = boundingBox.GetLineSegments();
            Sides = new[]
            {
                new RbzSide(lineSegments[0], SideDirection.West),
                new RbzSide(lineSegments[1], SideDirection.North),
                new RbzSide(lineSegments[2], SideDirection.East),
                new RbzSide(lineSegments[3], SideDirection.South)
            };
        }
    }
}
