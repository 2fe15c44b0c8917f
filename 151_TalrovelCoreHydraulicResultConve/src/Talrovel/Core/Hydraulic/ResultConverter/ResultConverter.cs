/*
 * Turns a set of messages into a calculation result that holds only messages, with every section,
 * flowpath, component and area array left empty. The messages are first sorted by a
 * grouping-and-sorting service. Each one is then mapped to an API message carrying its group's
 * display name, text, level, CAD handles, solutions and message id. One lazily created service
 * instance serves both the sorting and the group lookup.
 */
using Talrovel.Api.Hydraulic.Cad;
using Talrovel.Api.Hydraulic.Common;
using Talrovel.Api.Hydraulic.Common.Components.Allgemein;
using Talrovel.Common.Exceptions;
using Talrovel.Common.UiServices.Messages;
using Talrovel.Messages.Contracts;
using Talrovel.Messages.Services;
using System;
using System.Collections.Generic;
using System.Linq;
using Message = Talrovel.Api.Hydraulic.Common.Message;

namespace Talrovel.Core.Hydraulic.ResultConverter
{
    public static partial class ResultConverter
    {
        /// <summary>
        /// Lazy defers building the service until the first Value access, and in its default mode
        /// it builds it only once even under concurrent first calls.
        /// </summary>
        public static Lazy<MessagesGroupingAndSortingService> MessagesGroupingAndSortingService = new Lazy<MessagesGroupingAndSortingService>(() => new MessagesGroupingAndSortingService());
        public static CalculationResult Convert(IEnumerable<IMessage> messages)
        {
            return CreateOnlyMessagesCalculationResult(messages);
        }

        private static Message Convert(IMessage message)
        {
            // The group comes from the same shared service that sorted the messages, so grouping
            // and ordering agree.
            return new Message(new MessageGroup(MessagesGroupingAndSortingService.Value.GetMessageGroup(message).DisplayName), new MessageText(message.Text), ConvertMessageLevel(message.Level), ConvertHandles(message), ConvertSolutions(message.GetSolutions()), new MessageTypeId(message.MessageId));
        }

        private static CadHandle[] ConvertHandles(IMessage message)
        {
            // Handles carried by the message itself take precedence, and an attached exception is
            // consulted only when the message has none.
            if (message is IHasCadHandles hasCadHandlesMessage)
            {
                return hasCadHandlesMessage.GetHandles().Select(h => new CadHandle(h)).ToArray();
            }

            // If the exception returned is null or does not implement IHasCadHandles, the pattern
            // match is false and the code falls through.
            if (message.TryGetExceptionOfType<Exception>() is IHasCadHandles hasCadHandlesException)
            {
                return hasCadHandlesException.GetHandles().Select(h => new CadHandle(h)).ToArray();
            }

            // With no source of handles, the result is an empty array rather than null.
            return Array.Empty<CadHandle>();
        }

        /// <summary>
        /// Maps each message level onto the API level. A level not listed here throws,
        /// so a new level added to the messages contract must be mapped here too.
        /// </summary>
        private static Talrovel.Api.Hydraulic.Common.MessageLevel ConvertMessageLevel(Talrovel.Messages.Contracts.MessageLevel messageLevel)
        {
            switch (messageLevel)
            {
                case Talrovel.Messages.Contracts.MessageLevel.Success:
                    return Talrovel.Api.Hydraulic.Common.MessageLevel.Success;
                case Talrovel.Messages.Contracts.MessageLevel.Information:
                    return Talrovel.Api.Hydraulic.Common.MessageLevel.Information;
                case Talrovel.Messages.Contracts.MessageLevel.Warning:
                    return Talrovel.Api.Hydraulic.Common.MessageLevel.Warning;
                case Talrovel.Messages.Contracts.MessageLevel.Error:
                // The final check's errors and those solved by deleting a component are errors to the API.
                case Talrovel.Messages.Contracts.MessageLevel.FinalCheckError:
                case Talrovel.Messages.Contracts.MessageLevel.DeleteQuickFix:
                    return Talrovel.Api.Hydraulic.Common.MessageLevel.Error;
                case Talrovel.Messages.Contracts.MessageLevel.FatalError:
                    return Talrovel.Api.Hydraulic.Common.MessageLevel.FatalError;
                default:
                    throw new ArgumentOutOfRangeException(nameof(messageLevel), messageLevel, null);
            }
        }

        private static Solution[] ConvertSolutions(ISolution[] solutions)
        {
            // A null solutions array becomes an empty array, so the API message always receives an
            // array.
            if (solutions == null)
            {
                return Array.Empty<Solution>();
            }

            List<Solution> result = new List<Solution>();

            foreach (ISolution solution in solutions)
            {
                // Each parameter is copied as an id and value pair, keeping the original order.
                Solution newSol = new Solution(new SolutionId(solution.Id), solution.Parameters.Select(p => new SolutionParam(p.Id, p.Value)).ToArray());

                result.Add(newSol);
            }

            return result.ToArray();
        }

        private static CalculationResult CreateOnlyMessagesCalculationResult(IEnumerable<IMessage> messages)
        {
            // Sorting happens before conversion, so the result lists messages in the service's
            // order. Select is lazy and runs once, when ToArray enumerates it.
            IEnumerable<IMessage> sortiert = MessagesGroupingAndSortingService.Value.Sort(messages);

            return new CalculationResult(Array.Empty<Section>(), Array.Empty<Flowpath>(), Array.Empty<Component>(),
                Array.Empty<Area>(),
                sortiert.Select(Convert).ToArray(), "");
        }
    }
}
