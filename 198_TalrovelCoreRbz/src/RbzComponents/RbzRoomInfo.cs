/*
 * Working data for one room entity: its handle, current and original bounding boxes, four sides
 * built from the box, neighbor rooms, descriptive fields and a configuration name per GewerkId.
 */
using System.Collections.Generic;
using Talrovel.Core.CadApi.GraphicPrimitives;
using Talrovel.Core.Rbz.RbzEntity;
using Talrovel.Core.EntityModel.Pipework.GewerkModel;
using Talrovel.Core.Rbz.Utilities;

namespace Talrovel.Core.Rbz.RbzComponents
{
    public class RbzRoomInfo
    {
        /// <summary>
        /// Holds only the ids that were set; GetConfigName returns null for the rest.
        /// </summary>
        private IDictionary<GewerkId, string> GewerkConfigNames { get; } = new Dictionary<GewerkId, string>();

        public RbzRoomInfo(RbzRoomEntity rbzRoomEntity, BoundingBox boundingBox)
        {
            this.RbzRoomEntity = rbzRoomEntity;
            this.Handle = rbzRoomEntity.Handle.ToString();
            this.BoundingBox = boundingBox;
            // A new instance with the same center, width and height, so the starting extent stays
            // available when BoundingBox is reassigned.
            this.OriginalBoundingBox = new BoundingBox(boundingBox.CenterPoint, boundingBox.Width, boundingBox.Height);
            // Sides come from the box given here and are not rebuilt when BoundingBox is later
            // replaced.
            this.CreateSides(this.BoundingBox);
            this.NeighborRooms = new List<RbzRoomInfo>();
        }

        public int RaumverbundNummer { get; set; }
        public string EbenenName { get; set; }
        public string RaumNummer { get; set; }
        public string RaumName { get; set; }
        public bool AutomaticUpdate { get; set; }

        public RbzRoomEntity RbzRoomEntity { get; }
        public BoundingBox BoundingBox { get; set; }
        public BoundingBox OriginalBoundingBox { get; set; }
        public RbzSide[] Sides { get; private set; }

        public string Handle { get; }
        public List<RbzRoomInfo> NeighborRooms { get; }

        public string GetConfigName(GewerkId gewerkId)
        {
            if (!this.GewerkConfigNames.TryGetValue(gewerkId, out var configName))
            {
                return null;
            }
            return configName;
        }

        public void SetConfigName(GewerkId gewerkId, string configName)
        {
            this.GewerkConfigNames[gewerkId] = configName;
        }

        private void CreateSides(BoundingBox boundingBox)
        {
            // The segment index decides the direction (0 West, 1 North, 2 East, 3 South), so this
            // relies on GetLineSegments returning the edges in that order.
            var boxLineSegments = boundingBox.GetLineSegments();
            this.Sides = new[]
            {
                new RbzSide(boxLineSegments[0], SideDirection.West),
                new RbzSide(boxLineSegments[1], SideDirection.North),
                new RbzSide(boxLineSegments[2], SideDirection.East),
                new RbzSide(boxLineSegments[3], SideDirection.South),
            }; 
        }
    }
}
