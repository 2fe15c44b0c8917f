/*
 * Builds a flushing table from an XML file, deserialized with XmlSerializer into the flushingTable
 * type. Its items are converted one by one, in file order. A stagnationTime item becomes a step
 * with no endpoints and a fixed duration. A flushingSequence item becomes a step with a fixed
 * duration for the endpoints whose ids match the network. A file name must be set through the
 * constructor or SetFlushingTableFilename before GetFlushingTable is called.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Serialization;
using Talrovel.Api.Upw.HydraulicMap;
using Talrovel.Lorrivan.Simulation.Contract.Network;
using Talrovel.Lorrivan.Simulation.Contract.Simulation.FlushingTable;
using Talrovel.Lorrivan.Simulation.Network;
using Talrovel.Lorrivan.Simulation.Strategies.Messages;
using Talrovel.Lorrivan.Simulation.Strategies.TerminationConditions;

namespace Talrovel.Lorrivan.Simulation.Strategies.FlushingStrategies;

/// <summary>
///     Abhaenfige Strategie, der Spuelschritte mit zugeordneten Entnahmestellen (Nodes) oder der fixen Spuelzeit
///     WartezeitSeit_Gebaeudeboiler vorschreibt. Die Tabelle mit den Spuelschritten (flushingTable) wird aus einer
///     XML-Datei gelesen.
/// </summary>
public class EntnahmetabelleStrategy : FlushingStrategy
{
    /// <summary>
    /// Created once and returned by every read of StrategyMessageGenerator, so invalid ids recorded
    /// in GetFlushingTable stay visible to callers after the call.
    /// </summary>
    private readonly EntnahmetabelleMessageGenerator _entnahmetabelleMessageGenerator;
    private          string                          _flushingTableFilename;

    public EntnahmetabelleStrategy(string flushingTableFilename = null)
    {
        // Name is a sealed override, so calling it from the constructor cannot reach an override
        // in a derived class.
        _entnahmetabelleMessageGenerator = new EntnahmetabelleMessageGenerator(Name, false);
        _flushingTableFilename = flushingTableFilename;
    }

    public override string Description => Properties.Resources.EntnahmetabelleName;
    public override string Id => "EntnahmetabelleStrategy";

    public sealed override string Name => Properties.Resources.EntnahmetabelleName;
    public override string Hint => null;

    public override StrategyMessageGenerator StrategyMessageGenerator => _entnahmetabelleMessageGenerator;

    public void SetFlushingTableFilename(string flushingTableFilename)
    {
        _flushingTableFilename = flushingTableFilename;
    }

    public override FlushingTable GetFlushingTable(NetworkRoot network, Map map)
    {
        // A null name and a missing file fail the same way. With null, the interpolated message
        // ends with an empty name.
        if (_flushingTableFilename == null || !File.Exists(_flushingTableFilename))
        {
            throw new InvalidOperationException(
                $"{Properties.Resources.EntnahmetabelleStrategy_Entnahmetabellendatei_Erforderlich}: {_flushingTableFilename}");
        }

        var flushingSteps = new List<FlushingStep>();
        // Endpoints are keyed by Id.Value, and the XML ids are looked up against that key.
        // Duplicate ids in the network make ToDictionary throw.
        var endpointsById = network.Endpoints.ToDictionary(ep => ep.Id.Value);


        var serializer = new XmlSerializer(typeof(flushingTable));
        using (var fileStream = new StreamReader(_flushingTableFilename))
        {
            // Malformed XML makes Deserialize throw, and the using block still closes the reader.
            var xmlFlasuTabelle = (flushingTable)serializer.Deserialize(fileStream);
            foreach (var item in xmlFlasuTabelle.Items)
            {
                // Items that are neither stagnationTime nor flushingSequence are skipped without a
                // step or a message.
                if (item is stagnationTime wartezeitSeit)
                {
                    // Only the time-of-day part of the value is kept, so any date part is dropped
                    // and the duration is always under 24 hours.
                    var zeit = wartezeitSeit.TimeSpan.TimeOfDay;
                    var step = new FlushingStep(
                        new List<INetworkEndpoint>(),
                        new FlushingTableTimeCalculator(zeit));

                    flushingSteps.Add(step);
                }
                else if (item is flushingSequence spueSchritt)
                {
                    var endpointIdsFromXml = spueSchritt.EndPointId;
                    var zeit = spueSchritt.TimeSpan.TimeOfDay;
                    var endpointsToFlush = new List<NetworkEndpoint>();

                    foreach (var endpointIdFromXml in endpointIdsFromXml)
                    {
                        // An unknown id does not stop the import. It is reported to the message
                        // generator, and the remaining ids of the same step are still resolved.
                        if (endpointsById.TryGetValue(endpointIdFromXml, out var endpoint))
                        {
                            endpointsToFlush.Add(endpoint);
                        }
                        else
                        {
                            _entnahmetabelleMessageGenerator.AddInvalidHandle(endpointIdFromXml);
                        }
                    }

                    // If none of the ids matched, the step is still added with an empty endpoint
                    // list but keeps its duration.
                    var step = new FlushingStep(
                        endpointsToFlush,
                        new FlushingTableTimeCalculator(zeit));

                    flushingSteps.Add(step);
                }
            }
        }

        var flushingTable = new FlushingTable(flushingSteps);
        return flushingTable;
    }
}
