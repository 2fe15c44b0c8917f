/*
 * Strategy that derives SammelAnschlussRenderPaths from an EinzelAnschlussRenderPaths result.
 */
using Talrovel.Core.Rbz.LeitungsModelierung.Abwasser.Ergebnisse;

namespace Talrovel.Core.Rbz.LeitungsModelierung.Abwasser.Base
{
    public interface ISammelAnschlussStrategy
    {
        SammelAnschlussRenderPaths TryGetSammelAnschlussErgebnis(EinzelAnschlussRenderPaths einzelAnschlussRenderPaths);
    }
}
