/*
 * Validates the calculation results of several DPNIs together and records the findings in a
 * message collection. The public Validate pairs each item's calculation result with its network,
 * passes all pairs to AllTradesResultValidator in one call, and adds the returned messages inside
 * a named logging block.
 */
using System.Collections.Generic;
using System.Linq;
using Talrovel.Common.UiServices.Messages;
using Talrovel.Core.Dpni.Contracts;
using Talrovel.Core.Hydraulic.Validation;
using Talrovel.Messages.Contracts;

namespace Talrovel.Core.Dpni.Implementation.Shared
{
    public static class TradesValidator
    {
        public static void Validate(IEnumerable<IDpni> dpnis, MessageCollection messageCollection)
        {
            using (messageCollection.CreateLoggingBlock("ValidateAllTrades", false))
            {
                // ToArray gathers the messages before they are added, while the logging block is
                // still open.
                var messages = Validate(dpnis).ToArray();
                messageCollection.AddRange(messages, true);
            }
        }

        private static IEnumerable<IMessage> Validate(IEnumerable<IDpni> dpnis)
        {
            var validator = new AllTradesResultValidator();
            var validationInterfaces = new List<AllTradesResultValidator.ValidationInput>();
            foreach (var dpni in dpnis)
            {
                validationInterfaces.Add(new AllTradesResultValidator.ValidationInput(
                    dpni.GetCalculationResult(), dpni.Network));
            }
            return validator.Validate(validationInterfaces);
        }
    }
}
