/*
 * Joins the collector base strategy to the IVerzugSammelAnschlussStrategy interface, adding only a
 * constructor that passes the configuration and message list to the base.
 */
using Talrovel.Core.Rbz.Configuration;
using Talrovel.Core.Rbz.LeitungsModelierung.Abwasser.Ergebnisse;
using Talrovel.Core.Rbz.LeitungsModelierung.Shared;
using Talrovel.Core.Rbz.RaumErfassung.RbzComponents;

using System.Collections.Generic;

namespace Talrovel.Core.Rbz.LeitungsModelierung.Abwasser.Base
{
    public abstract class VerzugsSammelStrategyBase : SammelAnschlussStrategyBase, IVerzugSammelAnschlussStrategy
    {
        protected VerzugsSammelStrategyBase(RbzConfig rbzConfig, List<RbzMessage> messages) : base(rbzConfig, messages)
        {

        }
    }
}
