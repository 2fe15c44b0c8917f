/*
 * Strategy that builds StrangVerbindungsRenderPaths from a StrangAnschlussRenderPaths, a CntRoom
 * and a gewerkLayer string.
 */
using Talrovel.Core.Rbz.LeitungsModelierung.Abwasser.Ergebnisse;
using Talrovel.Core.Rbz.LeitungsModelierung.Shared;

namespace Talrovel.Core.Rbz.LeitungsModelierung.Abwasser.Base
{
    public interface IStrangVerbindungsStrategy
    {
        StrangVerbindungsRenderPaths TryGetStrangVerbindungsErgebnis(StrangAnschlussRenderPaths strangAnschlussRenderPaths, CntRoom cntRoom, string gewerkLayer);
    }
}
