/*
 * Places the label left of the part. The search region runs from 1.5 left of and below the part's
 * bottom-left corner to 1.5 above its top-left corner. The preferred point is the region's right
 * center, which is the middle of the part's left edge.
 */
using Talrovel.Core.CadApi.GraphicPrimitives;
using Teigha.Geometry;

namespace Talrovel.Core.Beschriftung.Positionierung.Strategies
{
    class LinksPositionieren : PositionierungsStrategie
    {
        public LinksPositionieren(PositionierungsOptionen positionierungsOptionen) :
            base(EntityModel.Beschriftung.BeschriftungsPosition.Links, "Positioniert Links", positionierungsOptionen)
        {
        }

        public override BoundingBox GetSearchRegion()
        {
            return new BoundingBox(BauteilBoundingBox.BottomLeft - new Vector3d(DefaultSearchDistance, DefaultSearchDistance, 0),
                                   BauteilBoundingBox.TopLeft + new Vector3d(0, DefaultSearchDistance, 0));
        }

        public override void GetPreferredPosition()
        {
            PreferredPosition = GetSearchRegion().RightCenter;
        }
    }
}
