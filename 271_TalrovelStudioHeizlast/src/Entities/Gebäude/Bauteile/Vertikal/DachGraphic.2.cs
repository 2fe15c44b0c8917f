/*
 * Roof graphic on the horizontal component graphic base. Both Init overloads, the one reading a
 * DHCI roof component and the one taking type, points, slope and hatch settings, have empty bodies
 * and do not call the base.
 */
using Teigha.Geometry;
using Talrovel.Studio.Engine;
using Talrovel.Studio.CadApi;
using Talrovel.Studio.EntityModel;
using Talrovel.Util;
using Talrovel.Studio.CadApi.GraphicPrimitives;
using Talrovel.Interface.DHCI;

namespace Talrovel.Studio.Heizlast.Entities.Gebäude.Bauteile.Vertikal
{
    public class DachGraphic : HorizontalesBauteilGraphic
    {
        public override void Init(IDHCIObjDFBtl dhciDachBauteil, double hatchScale, HatchPatternIndex hatchPattern)
        {
        }

        public override void Init(BauteilTyp uValueType, string uValueKurzBezeichnung, Point3d[] grippedPoints, Point3d? neigungsBestimmungsPunkt, double neigung, bool abzugsflaeche, double hatchScale, HatchPatternIndex hatchPattern, bool isPrimary)
        {
        }
    }
}
