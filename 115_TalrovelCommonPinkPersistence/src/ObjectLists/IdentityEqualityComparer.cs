/*
 * Compares by object identity: RuntimeHelpers.GetHashCode ignores any overridden GetHashCode, so
 * two equal but distinct instances are different keys.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace Talrovel.Common.PinkPersistence.ObjectLists
{
    public class IdentityEqualityComparer<T>  : IEqualityComparer<T> where T : class 
    {
        public int GetHashCode(T value)
        {
            return RuntimeHelpers.GetHashCode(value);
        }

        public bool Equals(T left, T right)
        {
            return ReferenceEquals(left, right);
        }
    }
}
