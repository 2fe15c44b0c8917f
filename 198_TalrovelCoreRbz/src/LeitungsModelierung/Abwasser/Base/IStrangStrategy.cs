/*
 * Strategy that builds one StrangAnschlussRenderPaths from a list of SammelAnschlussRenderPaths
 * within a CntRoom.
 */
using Talrovel.Core.Rbz.LeitungsModelierung.Abwasser.Ergebnisse;
using Talrovel.Core.Rbz.LeitungsModelierung.Shared;
using System.Collections.Generic;

namespace Talrovel.Core.Rbz.LeitungsModelierung.Abwasser.Base
{
    public interface IStrangStrategy
    {
        StrangAnschlussRenderPaths TryGetStrangAnschlussErgebnis(List<SammelAnschlussRenderPaths> sammelAnschlussErgebnisse, CntRoom cntRoom);
    }
}
