/*
 * Declares the step that turns the collected connection results of one room into a single riser
 * connection result.
 */
using Talrovel.Core.Rbz.Cnt;
using Talrovel.Core.Rbz.CntStrategies.Results;
using System.Collections.Generic;

namespace Talrovel.Core.Rbz.CntStrategies.Base
{
    /// <summary>
    /// Interfaceklasse der Strang-Anschlussstrategy
    /// </summary>
    public interface IStrangStrategy
    {
        StrangAnschlussErgebnis TryGetStrangAnschlussErgebnis(List<SammelAnschlussErgebnis> sammelAnschlussErgebnisse, CntRoom cntRoom);
    }
}
