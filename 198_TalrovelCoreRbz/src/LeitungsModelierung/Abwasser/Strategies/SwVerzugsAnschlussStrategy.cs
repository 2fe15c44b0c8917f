/*
 * Sw Verzug connection that uses layer Dend_Sw and applies only when the room has no
 * Dend_Ft-accepting component. It supplies AbwasserVerzugsAnschlussStrategy with a table of which
 * layers each layer accepts.
 */
using System.Collections.Generic;
using Talrovel.Core.Rbz.Configuration;
using Talrovel.Core.Rbz.LeitungsModelierung.Abwasser.Base;
using Talrovel.Core.Rbz.LeitungsModelierung.Shared;
using Talrovel.Core.Rbz.RaumErfassung.RbzComponents;

namespace Talrovel.Core.Rbz.LeitungsModelierung.Abwasser.Strategies
{
    public class SwVerzugsAnschlussStrategy : AbwasserVerzugsAnschlussStrategy
    {
        private readonly CntRoom _cntRoom;

        public SwVerzugsAnschlussStrategy(CntRoom cntRoom, RbzConfig rbzConfig, List<RbzMessage> messages) : base(rbzConfig, messages)
        {
            _cntRoom = cntRoom;
        }

        public override string[] Layers => new[] { RbzLayers.Dend_Sw };
        
        public override bool IsValidStrategy => !_cntRoom.HasAnyComponentThatAcceptsLayer(RbzLayers.Dend_Ft);

        /// <summary>
        /// Dend_Sw accepts Dend_Sw and Dend_Lt, while Dend_Lt accepts only Dend_Lt. A new
        /// dictionary is built on every read, so changes to a returned instance do not persist.
        /// </summary>
        protected override Dictionary<string, string[]> AcceptedLayerMatrix => new Dictionary<string, string[]>
        {
            { RbzLayers.Dend_Sw, new[] { RbzLayers.Dend_Sw, RbzLayers.Dend_Lt } },
            { RbzLayers.Dend_Lt, new[] { RbzLayers.Dend_Lt } }
        };
    }
}
