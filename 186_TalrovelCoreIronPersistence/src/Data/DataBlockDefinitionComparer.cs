/*
 * Treats two definition attributes as equal when the name and both version parts match, so the
 * registry can find a type from a freshly built attribute; Name must not be null for hashing.
 */
using System.Collections.Generic;

namespace Talrovel.Core.IronPersistence.Data
{
    internal class DataBlockDefinitionComparer : IEqualityComparer<DataBlockDefinitionAttribute>
    {
        public bool Equals(DataBlockDefinitionAttribute x, DataBlockDefinitionAttribute y)
        {
            return x.MajorVersion == y.MajorVersion && x.MinorVersion == y.MinorVersion && x.Name == y.Name;
        }

        public int GetHashCode(DataBlockDefinitionAttribute obj)
        {
            return obj.MajorVersion.GetHashCode() ^ obj.MinorVersion.GetHashCode() ^ obj.Name.GetHashCode();
        }
    }
}
