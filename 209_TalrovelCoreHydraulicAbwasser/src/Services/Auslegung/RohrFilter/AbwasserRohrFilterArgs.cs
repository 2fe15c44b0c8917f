/*
 * Immutable carrier of the inputs that the wastewater pipe filters and the pipe determination rule
 * read: the flow paths, the section options and three flags. Every value is set once in the
 * constructor and exposed read-only. The flow-path sequence is stored as the caller passes it and
 * is not enumerated or copied here.
 */
using System.Collections.Generic;
using Talrovel.Core.Hydraulic.Services.Auslegung.RohrFilter;
using Talrovel.Core.Hydraulic.Abwasser.Model;
using Talrovel.Core.Hydraulic.Abwasser.Contracts.Optionen.Immutable;

namespace Talrovel.Core.Hydraulic.Abwasser.Services.Auslegung.RohrFilter
{
    public class AbwasserRohrFilterArgs : IAbwasserRohrFilterArgs
    {
        public IEnumerable<IAbwassersystemFließweg> Fließwege { get; }

        public AbwasserTeilstreckenOptionen AbwasserTeilstreckenOptionen { get; }
        public bool AnlaufBedingungAlsRohrFilter { get; }
        public bool AnlaufBedingungDurchSimulation { get; }

        /// <summary>
        /// Read at the start of each public entry point of the determination rule, which keeps it
        /// in a field for its diameter and message-level hooks.
        /// </summary>
        public bool RohrverjüngungInEinzelanschluss { get; }

        public AbwasserRohrFilterArgs(IEnumerable<IAbwassersystemFließweg> fließwege,
                                      AbwasserTeilstreckenOptionen abwasserTeilstreckenOptions,
                                      bool anlaufBedingungAlsRohrFilter,
                                      bool anlaufBedingungDurchSimulation,
                                      bool rohrverjüngungInEinzelanschluss)
        {
            Fließwege = fließwege;
            AbwasserTeilstreckenOptionen = abwasserTeilstreckenOptions;
            AnlaufBedingungAlsRohrFilter = anlaufBedingungAlsRohrFilter;
            AnlaufBedingungDurchSimulation = anlaufBedingungDurchSimulation;
            RohrverjüngungInEinzelanschluss = rohrverjüngungInEinzelanschluss;
        }
    }
}
