using System;
using Talrovel.Messages.Contracts;
using Talrovel.Messages.Services;

namespace Talrovel.Core.Calculation.Document.RaumbuchValidation
{
    /// <summary>
    /// A finding of the room-book validation in the message list of a calculation.
    /// Persisted with the results (the result map of 193 lists it).
    /// </summary>
    [Serializable]
    public class RaumbuchValidationMessage : Message
    {
        public RaumbuchValidationMessage(string text, string messageId, MessageLevel level) : base(text, messageId, level)
        {
        }
    }
}
