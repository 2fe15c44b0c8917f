using Talrovel.Api.Upw.HydraulicMap;
using Talrovel.Lorrivan.Simulation.Contract.Simulation.FlushingTable;
using Talrovel.Lorrivan.Simulation.Network;
using System.Linq;
using Talrovel.Lorrivan.Simulation.Contract.Network;
using Talrovel.Lorrivan.Simulation.Strategies.Messages;
using Talrovel.Lorrivan.Simulation.Strategies.Tools;

namespace Talrovel.Lorrivan.Simulation.Strategies.FlushingStrategies;

/// <summary>
///     Diese Strategie spuelt einen Endpunkt/Entnahmestelle <b>kurz</b> bzw. sofort aus, wenn sie gerade nahe zur Einspeisung sind.
///     Endpunkte <b>zum Ende</b> der Hauptteilungsstrang (weit weg von Einspeisung) werden <b>lang</b> uas gespuelt.
/// </summary>
public class HygienicFastStrategy : FlushingStrategy
{
    public override string Description => Properties.Resources.HygienicFastStrategy_Description;

    
    public override string Id => "HygienicStrategyFast";
    public override string Name => Properties.Resources.HygienicFastStrategy_Name;
    public override string Hint => null;
    public override StrategyMessageGenerator StrategyMessageGenerator
        => new(Name, false);

    public override FlushingTable GetFlushingTable(NetworkRoot network, Map map)
    {
        var distances = Dijkstra.Calculate(network);
        var endpoints = network.Endpoints
            .Where(
                ep => ep.EndpointType != Lorrivan.Simulation.Network.EndpointType.MeetingPointForCalculation) // Duerfen nie gespuelt werden!
            .Where(ep =>
                distances.ContainsKey(ep.Id)) // nicht alle Endpunkte haben einen Pfad zur Einspeisung (SimVerzweigungsarmaturen VMU)
            .OrderBy(ep => EndpointScorer.GetScore(ep))
            .ThenBy(ep => ep.EndPointMedium)
            .ThenByDescending(ep => ep.EntnahmeVolumenstrom)
            .ThenByDescending(ep => distances[ep.Id]);

        var flushingSteps = endpoints.SelectMany(ep => SequenceFactory.GetSequences4EndPoint(ep, network, distances, true));
        var flushingTable = new FlushingTable(flushingSteps);
        return flushingTable;
    }    
}
