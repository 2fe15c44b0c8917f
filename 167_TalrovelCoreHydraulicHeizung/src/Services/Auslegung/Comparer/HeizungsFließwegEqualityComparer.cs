/*
 * Treats two heating flow paths as equal when they have the same runtime type and the same
 * Teilstrecken in the same flow order.
 */
using System.Collections.Generic;
using System.Linq;
using Talrovel.Core.Hydraulic.Heizung.Model;

namespace Talrovel.Core.Hydraulic.Heizung.Services.Auslegung.Comparer
{
    internal class HeizungsFließwegEqualityComparer : IEqualityComparer<IHeizungsFließweg>
    {
        public bool Equals(IHeizungsFließweg x, IHeizungsFließweg y)
        {
            if (ReferenceEquals(x, y))
                return true;
            if (x == null)
                return false;
            if (y == null)
                return false;
            if (x.GetType() != y.GetType())
                return false;
            return x.TeilstreckenInFließrichtung.SequenceEqual(y.TeilstreckenInFließrichtung);
        }

        public int GetHashCode(IHeizungsFließweg obj)
        {
            var teilstrecken = obj.TeilstreckenInFließrichtung.ToArray();
            // Hashes only the first and last Teilstrecke IDs; for example, IDs 4, 7, 9 give "4_9".
            // Equal paths share both ends, and paths that differ only in between collide but are
            // told apart by Equals. An empty path throws in First().
            return (teilstrecken.First().TeilstreckenId + "_" + teilstrecken.Last().TeilstreckenId).GetHashCode();
        }
    }
}
