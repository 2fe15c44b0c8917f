/*
 * Compares hydraulic circuits by runtime type and by their ordered Teilstrecken sequence, so two
 * distinct circuit objects covering the same Teilstrecken in the same order count as one.
 */
using System.Collections.Generic;
using System.Linq;
using Talrovel.Core.Hydraulic.Heizung.Model;

namespace Talrovel.Core.Hydraulic.Heizung.Services.Auslegung.Comparer
{
    internal class HydraulischerKreisEqualityComparer : IEqualityComparer<IHydraulischerKreis>
    {
        public bool Equals(IHydraulischerKreis x, IHydraulischerKreis y)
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

        public int GetHashCode(IHydraulischerKreis obj)
        {
            var teilstrecken = obj.TeilstreckenInFließrichtung.ToArray();
            // The key joins the first and last Teilstrecke IDs with an underscore; a circuit with
            // no Teilstrecken makes First() throw.
            return (teilstrecken.First().TeilstreckenId + "_" + teilstrecken.Last().TeilstreckenId).GetHashCode();
        }
    }
}
