/*
 * Builds a flushing table that takes endpoints in order of their EndpointScorer score, then by
 * medium, then by ascending value in the distance map from Dijkstra.Calculate. It then appends the
 * sequences that SequenceFactory produces for each endpoint, in that order. Calculation meeting
 * points are never included.
 */
using System.Linq;
using Talrovel.Api.Upw.HydraulicMap;
using Talrovel.Lorrivan.Simulation.Contract.Network;
using Talrovel.Lorrivan.Simulation.Contract.Simulation.FlushingTable;
using Talrovel.Lorrivan.Simulation.Network;
using Talrovel.Lorrivan.Simulation.Strategies.Messages;
using Talrovel.Lorrivan.Simulation.Strategies.Tools;

namespace Talrovel.Lorrivan.Simulation.Strategies.FlushingStrategies;

/// <summary>
///     Definiert eine einheitliche Spuele-Strategie, die in allen Entnahmestellen die Spuelung
///     simultan startet und zunaechst alle Entnamhestellen vom gleichen Typ "kpl. ausspuelt".
/// </summary>
public class ConsistentStrategy : FlushingStrategy
{
    public override string Description => Properties.Resources.ConsistentStrategy_Description;
    public override string Id => "ConsistentStrategy";
    public override string Name => Properties.Resources.ConsistentStrategy_EvenRinsingTechnique;
    public override string Hint => null;

    /// <summary>
    /// Each access creates a new generator, so anything recorded on one instance is not seen
    /// through a later read of this property.
    /// </summary>
    public override StrategyMessageGenerator StrategyMessageGenerator 
        => new(Name, false);

    public override FlushingTable GetFlushingTable(NetworkRoot network, Map map)
    {
        var distances = Dijkstra.Calculate(network);
        // Endpoints missing from the distance map are dropped before sorting. This is required
        // because the last ThenBy indexes distances[ep.Id], which would throw for a missing key.
        var endpoints = network.Endpoints
            .Where(ep => ep.EndpointType != Lorrivan.Simulation.Network.EndpointType.MeetingPointForCalculation)
            .Where(ep =>
                distances.ContainsKey(
                    ep
                        .Id)) // nicht alle Endpunkte haben einen Pfad zur Einspeisung (SimVerzweigungsarmaturen VMU)
            .OrderBy(ep => EndpointScorer.GetScore(ep))
            .ThenBy(ep => ep.EndPointMedium)
            .ThenBy(ep => distances[ep.Id]);
            
        // Both queries are deferred. Sorting and expansion into steps only run when the resulting
        // sequence is enumerated.
        var flushingSteps = endpoints.SelectMany(ep => SequenceFactory.GetSequences4EndPoint(ep, network, distances, false));
        var flushingTable = new FlushingTable(flushingSteps);
        return flushingTable;
    }

   
}
