/*
 * Hands the configuration and message list to the base constructor, orders layer priorities as
 * DEND_TW then DEND_TWW, and reports itself valid unconditionally.
 */
using System.Collections.Generic;
using Talrovel.Core.Rbz.Cnt;
using Talrovel.Core.Rbz.CntStrategies.Base;
using Talrovel.Core.Rbz.Services.Configuration;

namespace Talrovel.Core.Rbz.CntStrategies
{
    public class TwStrangStrategy : StrangStrategyBase
    {
        public TwStrangStrategy(CntRoom cntRoom, RbzConfig rbzConfigNew, List<RbzMessage> messages)
            : base(rbzConfigNew, messages)
        {
        }

        public override bool IsValidStrategy => true;

        public override string[] LayerPriorities => new[] { "DEND_TW", "DEND_TWW" };
    }
}
