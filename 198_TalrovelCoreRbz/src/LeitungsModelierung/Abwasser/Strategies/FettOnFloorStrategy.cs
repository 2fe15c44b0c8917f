/*
 * On-floor case of the Fett Einzel connection. Its collective height and disabled flag come from
 * the Boden Ft settings, and connection matching is delegated to OnFloorStrategy.
 */
using System.Collections.Generic;
using Talrovel.Core.Rbz.Configuration;
using Talrovel.Core.Rbz.LeitungsModelierung.Abwasser.Base;
using Talrovel.Core.Rbz.LeitungsModelierung.Shared;
using Talrovel.Core.Rbz.RaumErfassung.RbzComponents;

namespace Talrovel.Core.Rbz.LeitungsModelierung.Abwasser.Strategies
{
    public class FettOnFloorStrategy : FettEinzelAnschlussStrategy
    {
        public FettOnFloorStrategy(RbzConfig rbzConfig, string gewerklayerId, List<RbzMessage> messages) : base(rbzConfig, gewerklayerId, messages)
        {
            // The configured Boden Ft height is divided by 100 before it is stored.
            SammelAnschlussHeight = rbzConfig.Abwasser.Leitungsführung.SammelAnschlussHeightBodenFt / 100;
            // Inverted config flag, so BodenEnabledFt set to false disables this strategy.
            IsDisabled = !rbzConfig.Abwasser.Leitungsführung.BodenEnabledFt;
        }

        public override double SammelAnschlussHeight { get; }

        public override bool IsDisabled { get; }

        public override bool AllowUmlüftung => false;

        public override bool IsMatchingComponentConnection(CntComponentConnection componentConnection, double bottomYposition)
        {
            // Passes only the connection and bottom position; unlike the upper variant, no minimum
            // connection height is involved.
            return OnFloorStrategy.IsMatchingComponentConnection(componentConnection, bottomYposition);
        }
    }
}
