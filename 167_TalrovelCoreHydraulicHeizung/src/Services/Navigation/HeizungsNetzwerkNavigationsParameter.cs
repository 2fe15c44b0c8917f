/*
 * Turns eight constructor arguments into four sub-network entries for the base class. Each entry
 * pairs a connection filter with the navigator of the same side: heating or cooling, supply or
 * return.
 */
using Talrovel.Core.Hydraulic.Services.NetzwerkNavigation;

namespace Talrovel.Core.Hydraulic.Heizung.Services.Navigation
{
    /// <summary>
    /// The sub-networks of a heating network, each walked with its own connection filter and
    /// navigator: heating supply and return, cooling supply and return.
    /// </summary>
    public class HeizungsNetzwerkNavigationsParameter : NetzwerkNavigationsParameter
    {
        /// <summary>
        /// Every filter and every navigator share a type, so swapping two arguments still compiles
        /// but walks a sub-network with the wrong filter or navigator. The array order here is the
        /// order in which the base class receives the sub-networks.
        /// </summary>
        public HeizungsNetzwerkNavigationsParameter(
            IAnschlussErmittlungsFilter heizungsVorlaufFilter, IAnschlussErmittlungsFilter heizungsRücklaufFilter,
            INetworkNavigator heizungsVorlaufNavigator, INetworkNavigator heizungsRücklaufNavigator,
            IAnschlussErmittlungsFilter kälteVorlaufFilter, IAnschlussErmittlungsFilter kälteRücklaufFilter,
            INetworkNavigator kälteVorlaufNavigator, INetworkNavigator kälteRücklaufNavigator)
            : base(new ISubNetzwerkNavigationsParameter[]
            {
                new SubNetzwerkNavigationsParameter(heizungsVorlaufFilter, heizungsVorlaufNavigator),
                new SubNetzwerkNavigationsParameter(heizungsRücklaufFilter, heizungsRücklaufNavigator),
                new SubNetzwerkNavigationsParameter(kälteVorlaufFilter, kälteVorlaufNavigator),
                new SubNetzwerkNavigationsParameter(kälteRücklaufFilter, kälteRücklaufNavigator),
            })
        {
        }
    }
}
