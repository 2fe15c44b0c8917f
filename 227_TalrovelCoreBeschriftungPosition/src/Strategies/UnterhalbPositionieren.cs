using Talrovel.Core.CadApi.GraphicPrimitives;
using Teigha.Geometry;

namespace Talrovel.Core.Beschriftung.Positionierung.Strategies
{
    class UnterhalbPositionieren : PositionierungsStrategie
    {
        public UnterhalbPositionieren(PositionierungsOptionen positionierungsOptionen) :
            base(EntityModel.Beschriftung.BeschriftungsPosition.Unterhalb, "Positioniert unterhalb", positionierungsOptionen)
        {
        }

        public override BoundingBox GetSearchRegion()
        {
            // The region spans 1.5 units below the component and 1.5 units beyond it on each side.
            return new BoundingBox(BauteilBoundingBox.BottomLeft - new Vector3d(DefaultSearchDistance, 0, 0),
                                   BauteilBoundingBox.BottomRight + new Vector3d(DefaultSearchDistance, -DefaultSearchDistance, 0));
        }

        public override void GetPreferredPosition()
        {
            // The preferred position is the middle of the component's bottom edge.
            PreferredPosition = GetSearchRegion().TopCenter;
        }
    }
}
