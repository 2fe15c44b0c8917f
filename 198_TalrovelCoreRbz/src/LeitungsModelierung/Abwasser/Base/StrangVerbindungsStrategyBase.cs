/*
 * Base for strategies that turn strang connection results into strang linking results for a room
 * and a gewerkLayer. It passes the configuration and message list on to CntStrategy and leaves
 * both the validity check and the computation to derived classes.
 */
using Talrovel.Core.Rbz.Configuration;
using Talrovel.Core.Rbz.LeitungsModelierung.Abwasser.Ergebnisse;
using Talrovel.Core.Rbz.LeitungsModelierung.Shared;
using Talrovel.Core.Rbz.RaumErfassung.RbzComponents;

using System.Collections.Generic;

namespace Talrovel.Core.Rbz.LeitungsModelierung.Abwasser.Base
{
    public abstract class StrangVerbindungsStrategyBase : CntStrategy, IStrangVerbindungsStrategy
    {
        protected StrangVerbindungsStrategyBase(RbzConfig rbzConfig, List<RbzMessage> messages) : base(rbzConfig, messages)
        {

        }

        public abstract bool IsValidStrategy { get;}

        public abstract StrangVerbindungsRenderPaths TryGetStrangVerbindungsErgebnis(
            StrangAnschlussRenderPaths strangAnschlussRenderPaths, CntRoom cntRoom, string gewerkLayer);
    }
}
