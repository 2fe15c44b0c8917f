/*
 * Base for strategies that share a configuration and a message list; the list is the caller's
 * instance, so messages added here are visible to the caller.
 */
using Talrovel.Core.Rbz.Configuration;
using System.Collections.Generic;
using Talrovel.Core.Rbz.RaumErfassung.RbzComponents;

namespace Talrovel.Core.Rbz.LeitungsModelierung.Shared
{
    public abstract class CntStrategy
    {
        protected readonly List<RbzMessage> Messages;
        public bool Ignore { get; protected set; }
        protected RbzConfig RbzConfig { get; }

        protected CntStrategy(RbzConfig rbzConfig, List<RbzMessage> messages)
        {
            this.Messages = messages;
            this.RbzConfig = rbzConfig;
        }
    }
}
