/*
 * Declares the step that takes a room's riser connection result, plus a layer name, and produces a
 * riser link result.
 */
using Talrovel.Core.Rbz.Cnt;
using Talrovel.Core.Rbz.CntStrategies.Results;

namespace Talrovel.Core.Rbz.CntStrategies.Base
{
    /// <summary>
    /// Interfaceklasse der Strangverbindungsstrategy
    /// </summary>
    public interface IStrangVerbindungsStrategy
    {
        StrangVerbindungsErgebnis TryGetStrangVerbindungsErgebnis(StrangAnschlussErgebnis strangAnschlussErgebnis, CntRoom cntRoom, string gewerkLayer);
    }
}
