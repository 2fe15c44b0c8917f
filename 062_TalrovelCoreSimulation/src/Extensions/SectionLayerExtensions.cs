/*
 * Reports whether a section layer is Tww or Twz; every other layer value gives false.
 */
using Talrovel.Core.Simulation.Network;

namespace Talrovel.Core.Simulation.Extensions
{
    public static class SectionLayerExtensions
    {
        #region "Defintionen"

        public static bool IsWarmLayer(this SectionLayer layer)
        {
            return layer == SectionLayer.Tww || layer == SectionLayer.Twz;
        }

        #endregion
    }
}
