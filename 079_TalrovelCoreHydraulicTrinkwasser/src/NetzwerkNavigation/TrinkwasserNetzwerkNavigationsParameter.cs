using Talrovel.Core.Hydraulic.Services.NetzwerkNavigation;

namespace Talrovel.Core.Hydraulic.Trinkwasser.Services.NetzwerkNavigation
{
    /// <summary>
    /// The sub-networks of a drinking-water network, each walked with its own connection filter and
    /// navigator: cold and hot water, hot-water circulation, cold-water circulation, the combined
    /// cold/hot circulation of flushing valves, non-potable water and fire-fighting water.
    /// </summary>
    public class TrinkwasserNetzwerkNavigationsParameter : NetzwerkNavigationsParameter
    {
        public TrinkwasserNetzwerkNavigationsParameter(
            IAnschlussErmittlungsFilter kaltWarmFilter, INetworkNavigator kaltWarmNavigator,
            IAnschlussErmittlungsFilter pwhcFilter, INetworkNavigator pwhcNavigator,
            IAnschlussErmittlungsFilter pwccFilter, INetworkNavigator pwccNavigator,
            IAnschlussErmittlungsFilter pwcabFilter, INetworkNavigator pwcabNavigator,
            IAnschlussErmittlungsFilter npwFilter, INetworkNavigator npwNavigator,
            IAnschlussErmittlungsFilter hydrFilter, INetworkNavigator hydrNavigator)
            : base(new ISubNetzwerkNavigationsParameter[]
            {
                new SubNetzwerkNavigationsParameter(kaltWarmFilter, kaltWarmNavigator),
                new SubNetzwerkNavigationsParameter(pwhcFilter, pwhcNavigator),
                new SubNetzwerkNavigationsParameter(pwccFilter, pwccNavigator),
                new SubNetzwerkNavigationsParameter(pwcabFilter, pwcabNavigator),
                new SubNetzwerkNavigationsParameter(npwFilter, npwNavigator),
                new SubNetzwerkNavigationsParameter(hydrFilter, hydrNavigator),
            })
        {
        }
    }
}
