/*
 * Identifies a hydraulic network by its pump: two networks of the same runtime type are equal only
 * when they reference the very same Pumpe instance.
 */
using System.Collections.Generic;
using Talrovel.Core.Hydraulic.Fluid.Contracts;

namespace Talrovel.Core.Hydraulic.Heizung.Services.Auslegung.Comparer
{
    internal class HydraulischesNetzEqualityComparer : IEqualityComparer<IHydraulischesNetz>
    {
        public bool Equals(IHydraulischesNetz x, IHydraulischesNetz y)
        {
            if (ReferenceEquals(x, y)) return true;
            if (ReferenceEquals(x, null)) return false;
            if (ReferenceEquals(y, null)) return false;
            if (x.GetType() != y.GetType()) return false;
            return ReferenceEquals(x.Pumpe, y.Pumpe);
        }

        public int GetHashCode(IHydraulischesNetz obj)
        {
            // The same Pumpe instance means the same HauptBauteil, so equal networks hash alike; a
            // null Pumpe throws here.
            return obj.Pumpe.HauptBauteil.ObjectId.GetHashCode();
        }
    }
}
