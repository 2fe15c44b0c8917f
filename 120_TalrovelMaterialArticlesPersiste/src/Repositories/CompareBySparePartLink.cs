/*
 * Compares spare-part infos by their SparePartLink only, so entries differing just in position
 * count as duplicates; SparePartsRepository uses it with Distinct, which keeps the first position
 * listed.
 */
using System.Collections.Generic;
using Talrovel.Common.Utilities;
using Talrovel.Material.Articles.Contract.Model;
using Talrovel.Material.Articles.Contract.Repositories;

namespace Talrovel.Material.Articles.Persistence.Repositories
{
    public class CompareBySparePartLink : IEqualityComparer<SparePartInfo>
    {
        public bool Equals(SparePartInfo? x, SparePartInfo? y)
        {
            if (ReferenceEquals(x, y)) return true;
            if (ReferenceEquals(x, null)) return false;
            if (ReferenceEquals(y, null)) return false;
            // Objects of different runtime types are never equal, even with the same link.
            if (x.GetType() != y.GetType()) return false;
            return EqualityComparer<SparePartLink>.Default.Equals(x.SparePartLink, y.SparePartLink);
        }

        public int GetHashCode(SparePartInfo obj)
        {
            return obj.SparePartLink != null ? obj.SparePartLink.GetHashCode() : 0;
        }
    }
}
