/*
 * Compares family instance wrappers by the family id of their wrapped instance, so instances of
 * one family count as duplicates; identical references are equal, and a null wrapper equals only
 * null.
 */
using System.Collections.Generic;
using CallHydraConnect.UpwConverter.FamilyMappings.Implementation;

namespace CallHydraConnect.UpwConverter.Extensions
{
    public class FamilyInstanceWrapperEqualFamilyComparer: IEqualityComparer<FamilyInstanceWrapper>
    {
        public bool Equals(FamilyInstanceWrapper x, FamilyInstanceWrapper y)
        {
            if (ReferenceEquals(x, y))
                return true;

            if (x == null)
                return false;

            if (y == null)
                return false;

            if (x.FamilyInstance.GetFamilyId() != y.FamilyInstance.GetFamilyId())
                return false;

            return true;
        }

        public int GetHashCode(FamilyInstanceWrapper obj)
        {
            // A null family id hashes to 0, which agrees with Equals treating two null ids as
            // equal.
            return obj.FamilyInstance.GetFamilyId()?.GetHashCode() ?? 0;
        }
    }
}
