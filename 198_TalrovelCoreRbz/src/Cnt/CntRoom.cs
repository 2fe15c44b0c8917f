/*
 * A room in the Cnt model. It holds a bounding box plus lists of components, horizontal and
 * vertical shafts, and side connections for each of the four sides, and it draws the components
 * and side connections for debugging.
 */
using System.Collections.Generic;
using Teigha.Geometry;
using Talrovel.Core.CadApi;
using Talrovel.Core.CadApi.GraphicPrimitives;

namespace Talrovel.Core.Rbz.Cnt
{
    public class CntRoom : CntBase
    {

        public CntRoom
        (
            CntBoundingBox boundingBox
        )
        {
            this.BoundingBox = boundingBox;
            // Every list starts empty rather than null, so callers and DebugVisualize can iterate
            // a new room at once.
            this.CntTopSideConnections = new();
            this.CntBottomSideConnections = new();
            this.CntRightSideConnections = new();
            this.CntLeftSideConnections = new();
            this.CntHorizontalShafts = new();
            this.CntVerticalShafts = new();
            this.CntComponents = new();
        }

        public CntBoundingBox BoundingBox { get; }


        public List<CntComponent> CntComponents { get; set; }

        public List<CntShaft> CntHorizontalShafts { get; set; }
        public List<CntShaft> CntVerticalShafts { get; set; }

        public List<CntSideConnection> CntTopSideConnections { get; set; }
        public List<CntSideConnection> CntBottomSideConnections { get; set; }
        public List<CntSideConnection> CntRightSideConnections { get; set; }
        public List<CntSideConnection> CntLeftSideConnections { get; set; }

        /// <summary>
        /// Draws components first, then the top, bottom, right and left side connections; the shaft
        /// lists are not drawn. Each component needs its ComponentConnections set before this runs.
        /// </summary>
        public override void DebugVisualize()
        {
            foreach (var component in this.CntComponents)
            {
                component.DebugVisualize(); 
            }
                foreach (var topConnection in this.CntTopSideConnections)
                {
                    topConnection.DebugVisualize();
                }
                foreach (var connection in this.CntBottomSideConnections)
                {
                    connection.DebugVisualize();
                }
                foreach (var connection in this.CntRightSideConnections)
                {
                    connection.DebugVisualize();
                }
                foreach (var connection in this.CntLeftSideConnections)
                {
                    connection.DebugVisualize();
                }
        }
    }
}
