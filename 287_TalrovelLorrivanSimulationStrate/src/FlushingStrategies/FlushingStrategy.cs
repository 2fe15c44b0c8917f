/*
 * Common base for flushing strategies. Each strategy supplies its identity texts, a message
 * generator and a flushing table built from the network and map. The shared CanSimulate check
 * decides whether any endpoint could be flushed at all.
 */
using System.Linq;
using Talrovel.Api.Upw.HydraulicMap;
using Talrovel.Lorrivan.Simulation.Contract.Simulation.FlushingTable;
using Talrovel.Lorrivan.Simulation.Network;
using Talrovel.Lorrivan.Simulation.Strategies.Messages;

namespace Talrovel.Lorrivan.Simulation.Strategies.FlushingStrategies;

/// <summary>
///     Definiert die Spuelstrategie, d.h. wann welches Entnahmestelle gespuelt wird.
/// </summary>
public abstract class FlushingStrategy : IFlushingStrategy
{
    public abstract string Description { get; }
    public abstract string Id { get; }

    public abstract string Name { get; }

    public abstract string Hint { get; }

    public abstract StrategyMessageGenerator StrategyMessageGenerator { get; }

    /// <summary>
    /// Implementations decide which endpoints are flushed and in which order.
    /// </summary>
    public abstract FlushingTable GetFlushingTable(NetworkRoot network, Map map);

    /// <summary>
    ///     Prueft, ob nach dieser Strategie eine Spuelung durchgefuehrt werden kann.
    /// </summary>
    public virtual bool CanSimulate(NetworkRoot network, Map map)
    {
        // True as soon as one endpoint has one of these four types. An empty network, or one
        // holding only other types such as calculation meeting points, gives false. Derived
        // classes may override this check.
        var result = network.Endpoints.Any(ep => ep.EndpointType == EndpointType.OutletFitting ||
                                                 ep.EndpointType == EndpointType.OutletFittingFlushRelevant ||
                                                 ep.EndpointType == EndpointType.FlushValveC ||
                                                 ep.EndpointType == EndpointType.HygieneFlush);
        return result;
    }
}
