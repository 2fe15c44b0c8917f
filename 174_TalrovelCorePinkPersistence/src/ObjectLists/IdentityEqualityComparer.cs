/*
 * Counts two references as equal only when they are the same object; it hashes with
 * RuntimeHelpers.GetHashCode, so any override of Equals or GetHashCode on T is bypassed.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace Talrovel.Core.PinkPersistence.ObjectLists
{
    public class IdentityEqualityComparer<T> : IEqualityComparer<T> where T:class
    {

        public int GetHashCode(T value)
        {
            return RuntimeHelpers.GetHashCode(value);
        }

        public bool Equals(T left, T right)
        {
            return Object.ReferenceEquals(left, right);
        }

    }
}
