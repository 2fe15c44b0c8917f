/*
 * Turns a non-generic IList into a typed array, either for an element type known at compile time
 * or, through reflection, for one known only at run time.
 */
using System;
using System.Collections;
using System.Linq;
using System.Reflection;

namespace Talrovel.Core.PinkPersistence.Helper
{
    public static class ListExtensions
    {
        public static T[] ConvertToArray<T>(this IList list)
        {
            return list.Cast<T>().ToArray();
        }

        public static Array ConvertToArray(this IList list, Type elementType)
        {
            // Finds the generic overload by its single IList parameter, closes it over elementType
            // and invokes it. If an element can't be cast, the exception arrives wrapped by
            // Invoke.
            return (Array)typeof(ListExtensions)
              .GetMethod("ConvertToArray", BindingFlags.Static | BindingFlags.Public, null, new[]{typeof(IList) }, null)
              .MakeGenericMethod(elementType)
              .Invoke(null, new object[] { list });
        }
    }
}
