/*
 * Panel-radiator symbol with id "PHK", whose plan block factory returns null instead of a
 * CadBlock.
 */
using Talrovel.Studio.CadApi.GraphicPrimitives;
using Teigha.Colors;
using Teigha.DatabaseServices;
using Teigha.Geometry;
using CAD = Talrovel.Studio.CadApi;
using Talrovel.Util;

namespace Talrovel.Studio.Heizlast.Entities.Heizflaechen.Symbole
{
    public class PlattenHeizkoerperSymbol : HeizkoerperSymbol
    {
        internal override string SymbolId
        {
            get { return "PHK"; }
        }

        protected override CadBlock CreateCadBlockForPlan(string blockname)
        {
            return null;
        }
      
    }
}
