/*
 * Fett variant of AbwasserDirekteNebenlüftungStrangVerbindungsStrategy. It is bound to Dend_Ft and
 * reports valid only while the room has a component that accepts Dend_Ft.
 */
using System.Collections.Generic;
using Talrovel.Core.Rbz.Configuration;
using Talrovel.Core.Rbz.LeitungsModelierung.Abwasser.Base;
using Talrovel.Core.Rbz.LeitungsModelierung.Shared;
using Talrovel.Core.Rbz.RaumErfassung.RbzComponents;

namespace Talrovel.Core.Rbz.LeitungsModelierung.Abwasser.Strategies
{
    public class FettDirekteNebenlüftungStrangVerbindungsStrategy : AbwasserDirekteNebenlüftungStrangVerbindungsStrategy
    {
        private readonly CntRoom _cntRoom;

        public FettDirekteNebenlüftungStrangVerbindungsStrategy(CntRoom cntRoom, RbzConfig rbzConfig, List<RbzMessage> messages) : base(rbzConfig, messages)
        {
            _cntRoom = cntRoom;
        }

        public override string StrategyLayer => RbzLayers.Dend_Ft;
        /// <summary>
        /// Exact negation of the Sw variant's check, so for the same room only one of the two
        /// reports valid.
        /// </summary>
        public override bool IsValidStrategy => _cntRoom.HasAnyComponentThatAcceptsLayer(RbzLayers.Dend_Ft);
    }
}
