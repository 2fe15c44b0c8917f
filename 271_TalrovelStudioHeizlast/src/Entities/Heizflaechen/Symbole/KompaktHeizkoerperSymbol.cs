/*
 * Compact-radiator symbol with id "KHK", built on the valve symbol base; its plan block factory
 * returns null.
 */
using Talrovel.Studio.CadApi.GraphicPrimitives;
using Teigha.DatabaseServices;
using Teigha.Geometry;
using CAD = Talrovel.Studio.CadApi;
using Talrovel.Util;

namespace Talrovel.Studio.Heizlast.Entities.Heizflaechen.Symbole
{
    public class KompaktHeizkoerperSymbol : HeizkoerperMitVentilSymbol
    {
        internal override string SymbolId
        {
            get
            {
                return "KHK";
            }
        }

        protected override CadBlock CreateCadBlockForPlan(string blockname)
        {
            return null;
        }
       
    }
}
