/*
 * Draws an RbzRoomEntity as a four-corner polyline matching the bounding box given at
 * construction, placed on the shared room layer.
 */
using Talrovel.Core.EntityModel.Enities;
using Talrovel.Core.CadApi.GraphicPrimitives;
using Talrovel.Core.Rbz.RaumErfassung.RbzComponents;
using Talrovel.Core.Rbz.RaumErfassung.RbzEntity;
using Teigha.Geometry;

namespace Talrovel.Core.Rbz.RaumErfassung.RbzEntity
{
    public class RbzRoomSymbol : CadSymbol<RbzRoomEntity>
    {
        private readonly BoundingBox _boundingBox;

        public RbzRoomSymbol(BoundingBox boundingBox)
        {
            _boundingBox = boundingBox;
        }

        protected override CadGraphicObject CreateCadObject()
        {
            // Builds the corners as half-size offsets from the center, in the order bottom-left,
            // top-left, top-right, bottom-right; a 10 by 4 box centered at (5,2) gives (0,0),
            // (0,4), (10,4), (10,0).
            Point3d center = _boundingBox.CenterPoint;
            double width = _boundingBox.Width / 2.0;
            double height = _boundingBox.Height / 2.0;
            Vector3d bl = new Vector3d(-width, -height, 0);
            Vector3d tl = new Vector3d(-width, height, 0);
            Vector3d tr = new Vector3d(width, height, 0);
            Vector3d bt = new Vector3d(width, -height, 0);

            var cadObject = new CadPolyLine(new[] { center + bl, center + tl, center + tr, center + bt });
            cadObject.LayerID = RbzBase.RbzRoomLayer;
            return cadObject;
        }
    }
}
