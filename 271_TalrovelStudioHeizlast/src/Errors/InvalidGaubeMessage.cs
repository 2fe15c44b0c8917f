/*
 * A Heizlast message for invalid dormers, built from an id and an IMsg, with no extra state.
 */
using System;
using Talrovel.Interface.Global;

namespace Talrovel.Studio.Heizlast.Errors
{
    [Serializable]
    public class InvalidGaubeMessage : HeizlastMessage
    {
        public InvalidGaubeMessage(string messageId, IMsg ditaText)
            : base(messageId, ditaText)
        {
        }
    }
}
