/*
 * Carries a list that event handlers fill with messages to be stored.
 */
using System.Collections.Generic;
using Talrovel.Messages.Contracts;

namespace Talrovel.Core.Dpni.Implementation.Shared.Persistence
{
    public class MessagesToStoreEventArgs
    {
        public List<IMessage> Messages { get; } = new List<IMessage>();
    }
}
