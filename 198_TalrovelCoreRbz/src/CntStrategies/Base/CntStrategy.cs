/*
 * Common base for the connection strategies, holding the configuration and a message list supplied
 * by the caller. Derived strategies append warnings to that list.
 */
using System.Collections.Generic;
using Talrovel.Core.Rbz.Cnt;
using Talrovel.Core.Rbz.Services.Configuration;

namespace Talrovel.Core.Rbz.CntStrategies.Base
{
    public abstract class CntStrategy
    {
        protected readonly List<RbzMessage> Messages;
        protected RbzConfig RbzConfig { get; }

        protected CntStrategy(RbzConfig rbzConfigNew, List<RbzMessage> messages)
        {
            Messages = messages;
            RbzConfig = rbzConfigNew;
        }
    }
}
