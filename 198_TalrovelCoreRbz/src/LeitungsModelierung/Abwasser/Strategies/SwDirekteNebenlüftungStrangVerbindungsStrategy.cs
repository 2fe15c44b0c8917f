/*
 * Sw variant of AbwasserDirekteNebenlüftungStrangVerbindungsStrategy. It is bound to Dend_Sw and
 * reports valid only when the room has no component that accepts Dend_Ft.
 */
using System.Collections.Generic;
using Talrovel.Core.Rbz.Configuration;
using Talrovel.Core.Rbz.LeitungsModelierung.Abwasser.Base;
using Talrovel.Core.Rbz.LeitungsModelierung.Shared;
using Talrovel.Core.Rbz.RaumErfassung.RbzComponents;

namespace Talrovel.Core.Rbz.LeitungsModelierung.Abwasser.Strategies
{
    public class SwDirekteNebenlüftungStrangVerbindungsStrategy : AbwasserDirekteNebenlüftungStrangVerbindungsStrategy
    {
        private readonly CntRoom _cntRoom;

        public SwDirekteNebenlüftungStrangVerbindungsStrategy(CntRoom cntRoom,RbzConfig rbzConfig, List<RbzMessage> messages) : base(rbzConfig, messages)
        {
            _cntRoom = cntRoom;
        }

        public override string StrategyLayer => RbzLayers.Dend_Sw;
        /// <summary>
        /// Negation of the Fett variant's check, so any Dend_Ft-accepting component in the room
        /// switches this off in favour of the Fett strategy.
        /// </summary>
        public override bool IsValidStrategy => !_cntRoom.HasAnyComponentThatAcceptsLayer(RbzLayers.Dend_Ft);
    }
}
