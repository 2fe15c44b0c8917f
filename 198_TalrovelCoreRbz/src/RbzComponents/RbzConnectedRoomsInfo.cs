/*
 * Holds a list of rooms together with one bounding box around them, which can be drawn in red for
 * debugging.
 */
using System.Collections.Generic;
using Talrovel.Core.CadApi;
using Talrovel.Core.CadApi.CadFormat;
using Talrovel.Core.CadApi.GraphicPrimitives;
using Teigha.Geometry;

namespace Talrovel.Core.Rbz.RbzComponents
{
    public class RbzConnectedRoomsInfo
    {
        public BoundingBox ConnectedBoundingBox { get; set; }
        public List<RbzRoomInfo> ConnectedRooms { get; set; }

        /// <summary>
        /// ConnectedBoundingBox must be set. The red polyline is built from the box and its TopLeft
        /// corner and placed on the temporary layer without a redraw request.
        /// </summary>
        public void DebugVisualize(IDrawing cadDocument)
        {
            CadPolyLine polyLine = new CadPolyLine(ConnectedBoundingBox.TopLeft, ConnectedBoundingBox)
            {
                Format = new CadFormat(CadColors.Red, null, null),
                LayerID = "TalrovelTemporaryLayerId"
            };

            cadDocument.CadObjects.Add(polyLine, true);
        }
    }
}
