/*
 * Sw collective connection step that ranks Dend_Sw before Dend_Lt and uses no Fase length. It
 * reports valid for every room, unlike the Sw Verzug and Strang strategies.
 */
using System.Collections.Generic;
using Talrovel.Core.Rbz.Configuration;
using Talrovel.Core.Rbz.LeitungsModelierung.Abwasser.Base;
using Talrovel.Core.Rbz.RaumErfassung.RbzComponents;

namespace Talrovel.Core.Rbz.LeitungsModelierung.Abwasser.Strategies
{
    public class SwSammelAnschlussStrategy : SammelAnschlussStrategyBase
    {
        public SwSammelAnschlussStrategy(RbzConfig rbzConfig, List<RbzMessage> messages) : base(rbzConfig, messages)
        {
            // Zero here, whereas the Verzug collective strategies take FaseLength from
            // configuration.
            FaseLength = 0;
        }

        protected override string[] LayerPriorities => new[]
        {
            RbzLayers.Dend_Sw,
            RbzLayers.Dend_Lt
        };

        public override bool IsValidStrategy => true;
    }
}
