/*
 * Turns the outcome of one simulation container into entries in a message collection, working on
 * the UI thread. Each result message becomes an entry whose exception carries the ids of the
 * components to highlight. Those ids are either resolved from section ids through the section
 * dictionary or taken directly from the message. A simulation exception adds one further error
 * entry, outside the logging block.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using Talrovel.Common.Threading;
using Talrovel.Common.UiServices.Messages;
using Talrovel.Lorrivan.Simulation.Contract.Simulation.Result;
using Talrovel.Lorrivan.Simulation.Contract.Simulation.Result.Messages;
using Talrovel.Core.PipeNetwork.Model.Bauteile.Exceptions;
using Talrovel.Api.Upw.HydraulicMap;
using Talrovel.Messages.Contracts;
using Talrovel.Messages.Services;

namespace Talrovel.Core.Dpni.Implementation.PotableWater.EntnahmeSimulation
{
    public static class LorrivanSimulationMessages
    {
        /// <summary>
        /// Each level keeps its name; an unknown level throws.
        /// </summary>
        private static Talrovel.Messages.Contracts.MessageLevel Convert(Talrovel.Lorrivan.Simulation.Contract.Simulation.Result.Messages.MessageLevel messageLevel)
        {
            switch (messageLevel)
            {
                case Talrovel.Lorrivan.Simulation.Contract.Simulation.Result.Messages.MessageLevel.Info:
                    return Talrovel.Messages.Contracts.MessageLevel.Information;
                case Talrovel.Lorrivan.Simulation.Contract.Simulation.Result.Messages.MessageLevel.Success:
                    return Talrovel.Messages.Contracts.MessageLevel.Success;
                case Talrovel.Lorrivan.Simulation.Contract.Simulation.Result.Messages.MessageLevel.Warning:
                    return Talrovel.Messages.Contracts.MessageLevel.Warning;
                case Talrovel.Lorrivan.Simulation.Contract.Simulation.Result.Messages.MessageLevel.Error:
                    return Talrovel.Messages.Contracts.MessageLevel.Error;
                default:
                    throw new ArgumentOutOfRangeException(nameof(messageLevel), messageLevel, null);
            }
        }

        public static void AddMessages(string simulationObjectName, IMessageCollection collection, ISimulationResult simulationResult, Exception simulationException, Dictionary<string, Section> sectionDict)
        {
            // The whole body is marshalled to the UI thread, so the collection is only touched
            // there.
            ThreadingHelper.InvokeInUiThread(() =>
                {
                    // The block is named after the object; for example, "Net A" gives
                    // "LorrivanSimulation_Net A".
                    using (collection.CreateLoggingBlock("LorrivanSimulation_" + simulationObjectName, true))
                    {
                        // A null result or null message list gives an empty loop, and only the
                        // exception part can add entries.
                        var messages = simulationResult?.Messages?.ToArray() ?? Array.Empty<Talrovel.Lorrivan.Simulation.Contract.Simulation.Result.Messages.Message>();
                        foreach (var message in messages)
                        {
                            // A fresh set is made per message. HashSet drops duplicates when
                            // several sections share a component.
                            var highlightedObjectIds = new HashSet<string>();

                            switch (message.QuickfixType)
                            {
                                case MessageQuickfixType.ShowSectionIds:
                                    if (message.SectionIds != null)
                                    {
                                        foreach (var x in message.SectionIds)
                                        {
                                            // Section ids missing from the dictionary are skipped
                                            // silently.
                                            if (sectionDict.TryGetValue(x, out var section))
                                            {
                                                foreach (var id in section.ComponentIds)
                                                {
                                                    highlightedObjectIds.Add(id);
                                                }
                                            }
                                        }
                                    }
                                    break;

                                case MessageQuickfixType.ShowComponentIds:
                                    // Component ids are used as given, without checking them
                                    // against the map.
                                    if (message.ComponentIds != null)
                                    {
                                        foreach (var x in message.ComponentIds)
                                        {
                                            highlightedObjectIds.Add(x);
                                        }
                                    }
                                    break;

                            }

                            // Other quickfix types leave the set empty, but the message is still
                            // added along with its sequence ids.
                            collection.Add(MessageFactory.CreateMessage(
                                        exception: new InvalidLorrivanBauteilHandleException(highlightedObjectIds, message.SequenceIds, DitaTextFactory.LorrivanSimulationNoPrefix(message.Text), null),
                                        messageLevel: Convert(message.Level)),
                                true);
                        }
                    }

                    // Added after the logging block is disposed, so this entry sits outside the
                    // block.
                    if (simulationException != null)
                    {
                        // A TalrovelException keeps its own text; any other exception is wrapped
                        // with the object name and its message.
                        TalrovelException exception = simulationException as TalrovelException
                            ?? new TalrovelException(DitaTextFactory.LorrivanSimulation(simulationObjectName ?? "", simulationException.Message));
                        collection.Add(MessageFactory.CreateMessage(exception, Talrovel.Messages.Contracts.MessageLevel.Error), true);
                    }

                    return;

                }
            );
        }

    }
}
