/*
 * Places the label right of the part. The search region spans from 1.5 below the bottom-right
 * corner to 1.5 right of and above the top-right corner. The preferred point is its left center,
 * which is the middle of the part's right edge.
 */
using Talrovel.Core.CadApi.GraphicPrimitives;
using Teigha.Geometry;

namespace Talrovel.Core.Beschriftung.Positionierung.Strategies
{
    class RechtsPositionieren : PositionierungsStrategie
    {
        public RechtsPositionieren(PositionierungsOptionen positionierungsOptionen) : base(EntityModel.Beschriftung.BeschriftungsPosition.Rechts, "Positioniert Rechts", positionierungsOptionen)
        {
        }

        public override BoundingBox GetSearchRegion()
        {
            return new BoundingBox(BauteilBoundingBox.BottomRight + new Vector3d(0, -DefaultSearchDistance, 0),
                                   BauteilBoundingBox.TopRight + new Vector3d(DefaultSearchDistance, DefaultSearchDistance, 0));
        }

        public override void GetPreferredPosition()
        {
            PreferredPosition = GetSearchRegion().LeftCenter;
        }
    }
}
