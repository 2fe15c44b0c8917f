/*
 * Fett Verzug collective step, valid only for rooms with a Dend_Ft-accepting component. It ranks
 * Dend_Ft before Dend_Lt and, unlike FettSammelAnschlussStrategy, takes its Fase length from
 * configuration.
 */
using System.Collections.Generic;
using Talrovel.Core.Rbz.Configuration;
using Talrovel.Core.Rbz.LeitungsModelierung.Abwasser.Base;
using Talrovel.Core.Rbz.LeitungsModelierung.Shared;
using Talrovel.Core.Rbz.RaumErfassung.RbzComponents;

namespace Talrovel.Core.Rbz.LeitungsModelierung.Abwasser.Strategies
{
    public class FettVerzugsSammelStrategy : VerzugsSammelStrategyBase
    {
        private readonly CntRoom _cntRoom;

        public FettVerzugsSammelStrategy(CntRoom cntRoom, RbzConfig rbzConfig, List<RbzMessage> messages) : base(rbzConfig, messages)
        {
            _cntRoom = cntRoom;
            // General Abwasser FaseLength divided by 100; SwVerzugsSammelStrategy reads the same
            // setting the same way.
            FaseLength = rbzConfig.Abwasser.Allgemein.FaseLength / 100;
        }

        protected override string[] LayerPriorities => new[]
        {
            RbzLayers.Dend_Ft,
            RbzLayers.Dend_Lt
        };

        public override bool IsValidStrategy => _cntRoom.HasAnyComponentThatAcceptsLayer(RbzLayers.Dend_Ft);
    }
}
