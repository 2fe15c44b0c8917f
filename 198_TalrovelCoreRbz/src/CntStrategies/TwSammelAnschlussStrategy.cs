/*
 * Sets the base strategy's FaseLength to zero after the base constructor runs, limits layer
 * priorities to DEND_TW alone, and reports itself valid unconditionally.
 */
using System.Collections.Generic;
using Talrovel.Core.Rbz.Cnt;
using Talrovel.Core.Rbz.CntStrategies.Base;
using Talrovel.Core.Rbz.Services.Configuration;

namespace Talrovel.Core.Rbz.CntStrategies
{
    public class TwSammelAnschlussStrategy : SammelAnschlussStrategyBase
    {
        public TwSammelAnschlussStrategy(RbzConfig rbzConfigNew, List<RbzMessage> messages)
            : base(rbzConfigNew, messages)
        {
            FaseLength = 0;
        }

        protected override string[] LayerPriorities => new[] { "DEND_TW" };

        public override bool IsValidStrategy => true;
    }
}
