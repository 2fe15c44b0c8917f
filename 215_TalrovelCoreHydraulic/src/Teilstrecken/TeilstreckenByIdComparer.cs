/*
 * Compares Teilstrecke objects, or a subtype, only by TeilstreckenId, so sets and dictionaries
 * treat two instances with the same id as one.
 */
using System.Collections.Generic;

namespace Talrovel.Core.Hydraulic.Teilstrecken
{
    public class TeilstreckenByIdComparer<T> : IEqualityComparer<T> where T : Teilstrecke
    {
        private static TeilstreckenByIdComparer<T> _instance;

        /// <summary>
        /// Created on first access without locking; each closed generic type T gets its own static
        /// instance.
        /// </summary>
        public static TeilstreckenByIdComparer<T> Instance => _instance ?? (_instance = new TeilstreckenByIdComparer<T>());

        public bool Equals(T obj, T other)
        {
            // Reference check first, so two nulls are equal, while one null is never equal to a
            // non-null.
            if (other == obj)
                return true;
            if (other == null)
                return false;
            if (obj == null)
                return false;
            if (obj.TeilstreckenId != other.TeilstreckenId)
                return false;
            return true;
        }
        

        public int GetHashCode(T obj)
        {
            if (obj == null)
                return 0;
            return obj.TeilstreckenId.GetHashCode();
        }
    }
}
