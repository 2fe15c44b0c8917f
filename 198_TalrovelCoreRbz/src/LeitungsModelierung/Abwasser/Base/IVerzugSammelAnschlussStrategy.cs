/*
 * Same method shape as ISammelAnschlussStrategy but a separate type, so implementations of one do
 * not satisfy the other.
 */
using Talrovel.Core.Rbz.LeitungsModelierung.Abwasser.Ergebnisse;

namespace Talrovel.Core.Rbz.LeitungsModelierung.Abwasser.Base
{
    public interface IVerzugSammelAnschlussStrategy
    {
        SammelAnschlussRenderPaths TryGetSammelAnschlussErgebnis(EinzelAnschlussRenderPaths einzelAnschlussRenderPaths);
    }
}
