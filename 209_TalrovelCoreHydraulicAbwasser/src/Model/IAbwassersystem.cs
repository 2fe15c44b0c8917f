/*
 * A numbered wastewater system of a given type with its flow paths and pipe sections. Systems form
 * a chain in which several predecessors can feed one successor, and each system names a shared
 * final section.
 */
using System.Collections.Generic;
using Talrovel.Core.Hydraulic.Abwasser.Bauteile.Teilstrecken;
using Talrovel.Common.Domaintypes.Geometrie;

namespace Talrovel.Core.Hydraulic.Abwasser.Model
{
    public interface IAbwassersystem
    {
        int Nummer { get; }

        AbwassersystemTyp AbwassersystemTyp { get; }

        IEnumerable<IAbwassersystemFließweg> Fließwege { get; }

        IEnumerable<AbwasserTeilstrecke> Teilstrecken { get; }

        IEnumerable<IAbwassersystem> Vorgänger { get; }

        IAbwassersystem Nachfolger { get; }

        AbwasserTeilstrecke GemeinsameEndTeilstrecke { get; }

        void SortiereFließwegeNachDruckGefälle();

    }
}
