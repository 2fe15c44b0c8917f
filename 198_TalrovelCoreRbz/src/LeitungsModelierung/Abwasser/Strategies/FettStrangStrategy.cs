/*
 * Fett Strang strategy, valid only when the room has a Dend_Ft-accepting component. It ranks
 * Dend_Ft before Dend_Lt and names Dend_Sw as the extra layer to connect, the mirror image of
 * SwStrangStrategy.
 */
using System.Collections.Generic;
using Talrovel.Core.Rbz.Configuration;
using Talrovel.Core.Rbz.LeitungsModelierung.Abwasser.Base;
using Talrovel.Core.Rbz.LeitungsModelierung.Shared;
using Talrovel.Core.Rbz.RaumErfassung.RbzComponents;

namespace Talrovel.Core.Rbz.LeitungsModelierung.Abwasser.Strategies
{
    public class FettStrangStrategy : StrangStrategyBase
    {
        private readonly CntRoom _cntRoom;

        public FettStrangStrategy(CntRoom cntRoom, RbzConfig rbzConfig, List<RbzMessage> messages) : base(rbzConfig, messages)
        {
            _cntRoom = cntRoom;
        }

        /// <summary>
        /// Complement of SwStrangStrategy.IsValidStrategy for the same room, so exactly one of the
        /// two reports valid.
        /// </summary>
        public override bool IsValidStrategy => _cntRoom.HasAnyComponentThatAcceptsLayer(RbzLayers.Dend_Ft);

        public override string[] LayerPriorities => new string[] { RbzLayers.Dend_Ft, RbzLayers.Dend_Lt };

        public override string AdditionalLayerToConnect => RbzLayers.Dend_Sw;
    }
}
