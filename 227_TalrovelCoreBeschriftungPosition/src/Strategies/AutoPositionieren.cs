/*
 * Keeps all base behaviour: a search region grown by the option distances on every side, a
 * centered preferred point and the base grid.
 */
using Talrovel.Core.CadApi.GraphicPrimitives;
using Teigha.Geometry;

namespace Talrovel.Core.Beschriftung.Positionierung.Strategies
{
    class AutoPositionieren : PositionierungsStrategie
    {
        public AutoPositionieren(PositionierungsOptionen positionierungsOptionen)
            : base(EntityModel.Beschriftung.BeschriftungsPosition.Auto, "Positioniert Automatisch", positionierungsOptionen)
        {

        }
    }
}
