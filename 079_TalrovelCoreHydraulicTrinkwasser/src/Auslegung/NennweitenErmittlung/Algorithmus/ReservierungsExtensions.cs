using System.Collections.Generic;
using System.Linq;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Core.Hydraulic.Fluid.Contracts;

namespace Talrovel.Core.Hydraulic.Trinkwasser.Services.Auslegung.NennweitenErmittlung.Algorithmus
{
    internal static class ReservierungsExtensions
    {
        /// <summary>
        /// True when one of the earlier reservations holds the same flow paths with the same
        /// reserved losses as this one.
        /// </summary>
        public static bool IsContained(this IDictionary<IFluidFließweg, DruckVerlust> reservierung, IEnumerable<IDictionary<IFluidFließweg, DruckVerlust>> bisherigeReservierungen)
            => bisherigeReservierungen.Any(bisherige => bisherige.Count == reservierung.Count
                && reservierung.All(eintrag => bisherige.TryGetValue(eintrag.Key, out var druckVerlust) && druckVerlust == eintrag.Value));
    }
}
