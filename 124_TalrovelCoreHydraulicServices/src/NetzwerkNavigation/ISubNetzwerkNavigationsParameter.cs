/*
 * Pairs a connection filter with a navigator for a single subnetwork.
 */
namespace Talrovel.Core.Hydraulic.Services.NetzwerkNavigation
{
    public interface ISubNetzwerkNavigationsParameter
    {
        IAnschlussErmittlungsFilter AnschlussErmittlungsFilter { get; }

        INetworkNavigator NetworkNavigator { get; }
    }
}
