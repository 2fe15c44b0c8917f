/*
 * T6 radiator symbol with id "T6HK", derived from the valve symbol base; it overrides the plan
 * block factory to return null.
 */
using Talrovel.Studio.CadApi.GraphicPrimitives;
using Teigha.DatabaseServices;
using Teigha.Geometry;
using Teigha.Runtime;
using Talrovel.Studio.Heizlast.Entities.Heizflaechen;
using CAD = Talrovel.Studio.CadApi;
using Talrovel.Util;

namespace Talrovel.Studio.Heizlast.Entities.Heizflaechen.Symbole
{
    public class T6HeizkoerperSymbol:HeizkoerperMitVentilSymbol
    {    
        internal override string SymbolId
        {
            get { return "T6HK"; }
        }

        protected override CadBlock CreateCadBlockForPlan(string blockname)
        {
           
            return null;
        }      

    }
}
