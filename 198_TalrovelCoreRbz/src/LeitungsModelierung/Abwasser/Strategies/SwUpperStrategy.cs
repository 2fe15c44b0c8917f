/*
 * Upper case of the Sw Einzel connection. The minimum connection height, collective height and
 * disabled flag are read from the Oben Sw settings, and matching is delegated to UpperStrategy
 * together with that minimum height.
 */
using System.Collections.Generic;
using Talrovel.Core.Rbz.Configuration;
using Talrovel.Core.Rbz.LeitungsModelierung.Abwasser.Base;
using Talrovel.Core.Rbz.LeitungsModelierung.Shared;
using Talrovel.Core.Rbz.RaumErfassung.RbzComponents;

namespace Talrovel.Core.Rbz.LeitungsModelierung.Abwasser.Strategies
{
    public class SwUpperStrategy : SwEinzelAnschlussStrategy
    {
        public SwUpperStrategy(RbzConfig rbzConfig, string gewerklayerId, List<RbzMessage> messages) : base(rbzConfig, gewerklayerId, messages)
        {
            // Both heights are divided by 100 when read, so the values handed on to matching and
            // to the base class are already scaled.
            MinConnectionHeight = rbzConfig.Abwasser.Leitungsführung.MinConnectionHeightSw / 100;
            SammelAnschlussHeight = rbzConfig.Abwasser.Leitungsführung.SammelAnschlussHeightObenSw / 100;
            // Inverted config flag, so ObenEnabledSw set to false disables this strategy.
            IsDisabled = !rbzConfig.Abwasser.Leitungsführung.ObenEnabledSw;
        }

        public override double SammelAnschlussHeight { get; }

        public override bool IsDisabled{ get; }

        /// <summary>
        /// Set once in the constructor, and the only input UpperStrategy receives beyond the
        /// connection and the bottom position.
        /// </summary>
        public double MinConnectionHeight { get; }

        public override bool AllowUmlüftung => false;

        public override bool IsMatchingComponentConnection(CntComponentConnection componentConnection, double bottomYposition)
        {
            return UpperStrategy.IsMatchingComponentConnection(componentConnection, bottomYposition, MinConnectionHeight);
        }
    }
}
