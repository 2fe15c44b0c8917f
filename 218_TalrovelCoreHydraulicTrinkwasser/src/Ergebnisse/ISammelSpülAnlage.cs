/*
 * Groups the flushing flow paths of one collective flushing system together with its extraction
 * flush valve B.
 */
using System.Collections.Generic;

using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Reihenbauteile.Spülventil;

namespace Talrovel.Core.Hydraulic.Trinkwasser.Contracts.Ergebnisse
{
    public interface ISammelSpülAnlage
    {
        IEnumerable<ISpülAnlagenFließweg> SpülFließwege { get; }
        EntnahmeSpülventilB EntnahmeSpülventilB { get; }
    }
}
