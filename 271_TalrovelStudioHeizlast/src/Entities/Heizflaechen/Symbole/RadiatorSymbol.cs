/*
 * Radiator symbol identified by "RH"; its plan block factory returns null, so callers receive no
 * block.
 */
using Talrovel.Studio.CadApi.GraphicPrimitives;
using Teigha.Colors;
using Teigha.DatabaseServices;
using Teigha.Geometry;
using CAD = Talrovel.Studio.CadApi;
using Talrovel.Util;

namespace Talrovel.Studio.Heizlast.Entities.Heizflaechen.Symbole
{
    public class RadiatorSymbol : HeizkoerperSymbol
    {
        internal override string SymbolId
        {
            get { return "RH"; }
        }
       
        protected override CadBlock CreateCadBlockForPlan(string blockname)
        {
            return null;
          
        }
    }
}
