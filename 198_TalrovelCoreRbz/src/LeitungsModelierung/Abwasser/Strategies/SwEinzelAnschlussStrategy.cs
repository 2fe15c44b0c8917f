/*
 * Sw Einzelanschluss strategy that forwards its settings to AbwasserEinzelAnschlussStrategy and
 * fixes both Layers and StrategyLayer to Dend_Sw. SwUpperStrategy and SwOnFloorStrategy derive
 * from it.
 */
using System.Collections.Generic;
using Talrovel.Core.Rbz.Configuration;
using Talrovel.Core.Rbz.LeitungsModelierung.Abwasser.Base;
using Talrovel.Core.Rbz.RaumErfassung.RbzComponents;

namespace Talrovel.Core.Rbz.LeitungsModelierung.Abwasser.Strategies
{
    public class SwEinzelAnschlussStrategy : AbwasserEinzelAnschlussStrategy
    {
        public SwEinzelAnschlussStrategy(RbzConfig rbzConfig, string gewerklayerId, List<RbzMessage> messages) : base(rbzConfig, gewerklayerId, messages)
        {
        }

        /// <summary>
        /// A new array is built on every read, so a caller changing the returned array does not
        /// affect later reads.
        /// </summary>
        public override string[] Layers => new[] { RbzLayers.Dend_Sw };

        public override string StrategyLayer => RbzLayers.Dend_Sw;
    }
}
