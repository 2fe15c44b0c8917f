using System.Collections.Generic;
using System.Linq;

namespace Talrovel.Common.Utilities.Linq
{
    public static class EnumerableExtensions
    {
        /// <summary>
        /// Leaves out the null references of a sequence.
        /// </summary>
        public static IEnumerable<T> RemoveEmptyReferences<T>(this IEnumerable<T> source) where T : class
        {
            return source.Where(item => item != null);
        }
    }
}
