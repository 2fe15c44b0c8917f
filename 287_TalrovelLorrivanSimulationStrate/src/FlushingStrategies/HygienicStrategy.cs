using System.Linq;
using Talrovel.Api.Upw.HydraulicMap;
using Talrovel.Lorrivan.Simulation.Contract.Simulation.FlushingTable;
using Talrovel.Lorrivan.Simulation.Network;
using Talrovel.Lorrivan.Simulation.Strategies.Tools;

namespace Talrovel.Lorrivan.Simulation.Strategies.FlushingStrategies;

/// <summary>
///     Diese Strategie spuelt einen Endpunkt/Entnahmestelle <b>lang</b> aus, wenn sie gerade nahe zur Einspeisung sind. Endpunkte <b>zum Ende</b>
///     des Hauptteilungsstrang (weit weg von Einspeisung) werden <b>kurz</b> geflust.
/// </summary>
public class HygienicStrategy : FlushingStrategy
{
    public override string Description => Properties.Resources.HygienicStrategy_Description;
    public override string Id => "HygienicStrategy";

    public override string Name => Properties.Resources.HygienicStrategy_Name;
    public override string Hint => null;

    public override Messages.StrategyMessageGenerator StrategyMessageGenerator
        => new(Name, false);

    /// <summary>
    /// Erstelle die Spuelschritte fuer ALLE Endpunkte.
    /// </summary>
    public override FlushingTable GetFlushingTable(NetworkRoot network, Map map)
    {
        var distances = Dijkstra.Calculate(network);
        var endpoints = network.Endpoints
            .Where(ep => ep.EndpointType != Lorrivan.Simulation.Network.EndpointType.MeetingPointForCalculation) // Duerfen nie gespuelt werden!
            .Where(ep =>
                distances.ContainsKey(ep.Id)) // nicht alle Endpunkte haben einen Pfad zur Einspeisung (SimVerzweigungsarmaturen VMU)
            .OrderBy(ep => EndpointScorer.GetScore(ep))
            .ThenBy(ep => ep.EndPointMedium)
            .ThenByDescending(ep => distances[ep.Id]);

        var flushingSteps = endpoints.SelectMany(ep => SequenceFactory.GetSequences4EndPoint(ep, network, distances, true));
        var flushingTable = new FlushingTable(flushingSteps);
        return flushingTable;
    }
}
