/*
 * Declares the contract for deriving IDruckstufe results from drinking-water flow paths, ring
 * mains and pipe options, with the results returned as a sequence.
 */
using System.Collections.Generic;

using Talrovel.Core.Hydraulic.Trinkwasser.Contracts.Ergebnisse;
using Talrovel.Core.Hydraulic.Trinkwasser.Contracts.Fließwege;
using Talrovel.Core.Hydraulic.Trinkwasser.Contracts.Teilstrecken;
using Talrovel.Core.Hydraulic.Contracts.Optionen.Immutable;

namespace Talrovel.Core.Hydraulic.Trinkwasser.Contracts.Auslegung
{
    public interface IDruckstufenErmittlungsService
    {
        IEnumerable<IDruckstufe> ErmittleDruckstufen(IEnumerable<ITrinkwasserFließweg> fließwege, IEnumerable<Ringleitung> ringleitungen, RohrOptions rohrOptions);
    }
}
