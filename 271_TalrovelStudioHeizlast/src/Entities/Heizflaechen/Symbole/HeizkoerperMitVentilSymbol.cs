/*
 * Abstract radiator symbol with a valve, base for the compact and T6 symbols, which both override
 * its block factory.
 */
using Talrovel.Studio.CadApi.GraphicPrimitives;
using Teigha.Colors;
using Teigha.Geometry;
using CAD = Talrovel.Studio.CadApi;
using Talrovel.Util;

namespace Talrovel.Studio.Heizlast.Entities.Heizflaechen.Symbole
{
    public abstract class HeizkoerperMitVentilSymbol : HeizkoerperSymbol
    {
        #region Methoden

        /// <summary>
        /// Private static helper with an empty body; it does not change the block passed in.
        /// </summary>
        private static void AddVentil(CadBlock cadBlock, double x, double direction)
        {
           
        }

        /// <summary>
        /// Returns null, so any subclass that relies on this base drawing gets no block.
        /// </summary>
        protected override CadBlock CreateCadBlockForPlan(string blockname)
        {
            return null;
        }

        #endregion
    }
}
