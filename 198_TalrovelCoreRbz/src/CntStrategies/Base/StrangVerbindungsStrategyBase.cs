/*
 * Base for riser link strategies: subclasses decide whether they are valid and implement the whole
 * link step. The constructor only passes the configuration and the shared message list on to
 * CntStrategy.
 */
using Talrovel.Core.Rbz.Cnt;
using Talrovel.Core.Rbz.CntStrategies.Results;
using Talrovel.Core.Rbz.Services.Configuration;
using System.Collections.Generic;

namespace Talrovel.Core.Rbz.CntStrategies.Base
{
    /// <summary>
    /// Basisklasse für Strang-Verbindlungsstrategien
    /// </summary>
    public abstract class StrangVerbindungsStrategyBase : CntStrategy, IStrangVerbindungsStrategy
    {
        public abstract bool IsValidStrategy { get; }
        public abstract StrangVerbindungsErgebnis TryGetStrangVerbindungsErgebnis(StrangAnschlussErgebnis strangAnschlussErgebnis, CntRoom cntRoom, string gewerkLayer);

        protected StrangVerbindungsStrategyBase(RbzConfig rbzConfigNew, List<RbzMessage> messages) : base(rbzConfigNew, messages)
        {
        }
    }
}
