/*
 * A designed flow path that also exposes the wastewater pipe sections it runs through.
 */
using System.Collections.Generic;
using Talrovel.Core.Hydraulic.Abwasser.Bauteile.Teilstrecken;
using Talrovel.Core.Hydraulic.Fließwege;

namespace Talrovel.Core.Hydraulic.Abwasser.Model
{
    public interface IAbwasserFließweg : IAusgelegterFließweg
    {
        IEnumerable<AbwasserTeilstrecke> Teilstrecken { get; }
    }

}
