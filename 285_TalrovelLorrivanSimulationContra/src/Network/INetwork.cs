/*
 * Groups sections, one start point and outlets into what ISimulation.Simulate receives; GetNodes
 * returns part ids.
 */
namespace Talrovel.Lorrivan.Simulation.Contract.Network
{
    public interface INetwork
    {
        INetworkSection[] Sections { get; }
        INetworkStartpoint Startpoint { get; }
        INetworkEndpoint[] Endpoints { get; }
        PartId[] GetNodes();
    }
}
