/*
 * Places the label above the part. The search region is a strip 1.5 high on the part's top edge,
 * widened by 1.5 on each side. The preferred point is its bottom center, which is the middle of
 * that top edge.
 */
using Talrovel.Core.CadApi.GraphicPrimitives;
using Teigha.Geometry;

namespace Talrovel.Core.Beschriftung.Positionierung.Strategies
{
    class OberhalbPositionieren : PositionierungsStrategie
    {
        public OberhalbPositionieren(PositionierungsOptionen positionierungsOptionen) :
            base(EntityModel.Beschriftung.BeschriftungsPosition.Oberhalb, "Positioniert oberhalb", positionierungsOptionen)
        {
        }

        public override BoundingBox GetSearchRegion()
        {
            return new BoundingBox(BauteilBoundingBox.TopLeft - new Vector3d(DefaultSearchDistance, 0, 0),
                                   BauteilBoundingBox.TopRight + new Vector3d(DefaultSearchDistance, DefaultSearchDistance, 0));
        }

        public override void GetPreferredPosition()
        {
            PreferredPosition = GetSearchRegion().BottomCenter;
        }
    }
}
