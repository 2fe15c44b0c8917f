/*
 * Holds the messages a validation run collects, starting as an empty list.
 */
using System.Collections.Generic;
using Talrovel.Messages.Contracts;

namespace Talrovel.Core.Hydraulic.Services
{
    public class ValidationResult
    {
        public ValidationResult()
        {
            Messages = new List<IMessage>();
        }

        public List<IMessage> Messages { get; set; }

    }
}
