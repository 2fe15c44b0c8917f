/*
 * Strategy producing an EinzelAnschlussRenderPaths for a CntRoom, which is the input type the
 * SammelAnschluss strategies take.
 */
using Talrovel.Core.Rbz.LeitungsModelierung.Abwasser.Ergebnisse;
using Talrovel.Core.Rbz.LeitungsModelierung.Shared;

namespace Talrovel.Core.Rbz.LeitungsModelierung.Abwasser.Base
{
    public interface IVerzugStrategy
    {
        EinzelAnschlussRenderPaths TryGetVerzugsAnschlussErgebnis(CntRoom cntRoom);
    }
}
