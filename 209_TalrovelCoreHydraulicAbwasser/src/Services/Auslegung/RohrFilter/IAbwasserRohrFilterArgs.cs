/*
 * Extends the general pipe-filter arguments with the wastewater flow paths and section options. It
 * adds three flags: start-up condition as a filter, start-up condition by simulation, and pipe
 * narrowing in a single connection.
 */
using System.Collections.Generic;
using Talrovel.Core.Hydraulic.Abwasser.Model;
using Talrovel.Core.Hydraulic.Services.Auslegung.RohrFilter;
using Talrovel.Core.Hydraulic.Abwasser.Contracts.Optionen.Immutable;

namespace Talrovel.Core.Hydraulic.Abwasser.Services.Auslegung.RohrFilter
{
    public interface IAbwasserRohrFilterArgs : IRohrFilterArgs
    {
        IEnumerable<IAbwassersystemFließweg> Fließwege { get; }

        AbwasserTeilstreckenOptionen AbwasserTeilstreckenOptionen { get; }
        bool AnlaufBedingungAlsRohrFilter { get; }
        bool AnlaufBedingungDurchSimulation { get; }
        bool RohrverjüngungInEinzelanschluss { get; }
    }

}
