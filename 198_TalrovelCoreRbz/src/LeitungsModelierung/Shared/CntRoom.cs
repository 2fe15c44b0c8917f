/*
 * Holds a room's bounding box, an optional processing box, its components, horizontal and vertical
 * shafts, and side connections per edge. It also answers whether any component that is not built
 * in accepts a given layer.
 */
using System.Collections.Generic;
using System.Linq;

using Teigha.Geometry;

namespace Talrovel.Core.Rbz.LeitungsModelierung.Shared
{
    public class CntRoom : CntBase
    {
        /// <summary>
        /// Creates the six shaft and side connection lists empty, but leaves CntComponents and
        /// ProcessingBoundingBox null until they are set.
        /// </summary>
        public CntRoom(CntBoundingBox roomBoundingBox)
        {
            this.RoomBoundingBox = roomBoundingBox;
            this.CntTopSideConnections = new List<CntSideConnection>();
            this.CntBottomSideConnections = new List<CntSideConnection>();
            this.CntRightSideConnections = new List<CntSideConnection>();
            this.CntLeftSideConnections = new List<CntSideConnection>();
            this.CntHorizontalShafts = new List<CntShaft>();
            this.CntVerticalShafts = new List<CntShaft>();
        }

        public void SetProcessingBoundingBox(CntBoundingBox processingBoundingBox)
        {
            this.ProcessingBoundingBox = processingBoundingBox;
        }

        public CntBoundingBox ProcessingBoundingBox { get; private set; }

        public CntBoundingBox RoomBoundingBox { get; }

        public List<CntComponent> CntComponents { get; set; }

        public List<CntShaft> CntHorizontalShafts { get; set; }

        public List<CntShaft> CntVerticalShafts { get; set; }

        public List<CntSideConnection> CntTopSideConnections { get; set; }

        public List<CntSideConnection> CntBottomSideConnections { get; set; }

        public List<CntSideConnection> CntRightSideConnections { get; set; }

        public List<CntSideConnection> CntLeftSideConnections { get; set; }
    }

    public static class CntRoomExtensions
    {
        /// <summary>
        /// Requires CntComponents to be set, along with each candidate's ComponentConnections and
        /// AcceptedLayers. Components with IstBuildInComponent true are skipped, and an empty or
        /// fully built-in list gives false.
        /// </summary>
        public static bool HasAnyComponentThatAcceptsLayer(this CntRoom cntRoom, string layer)
        {
            return cntRoom.CntComponents.Where(bt => bt.IstBuildInComponent == false).Any(c => c.ComponentConnections.Any(cc => cc.IsAcceptedLayer(layer)));
        }
    }
}
