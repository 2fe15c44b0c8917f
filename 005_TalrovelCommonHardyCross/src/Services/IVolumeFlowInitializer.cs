/*
 * Contract for setting the starting volume flows of a network; it returns nothing, so results
 * reach the caller only through the network passed in.
 */
using Talrovel.Common.HardyCross.Model;

namespace Talrovel.Common.HardyCross.Services
{
    public interface IVolumeFlowInitializer
    {
        /// <summary>
        /// Initiiert die Volumenströme im Netzwerk.
        /// </summary>
        /// <param name="network"></param>
        void InitVolumeFlows(Network network);
    }
}
