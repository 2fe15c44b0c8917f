/*
 * Splits an array into consecutive, lazily evaluated chunks of at most size elements; for 10 items
 * and size 4 the float bound 2.5 gives chunks of 4, 4 and 2.
 */
using System.Collections.Generic;
using System.Linq;

namespace Talrovel.Vdi3805.Editor.UI.Controls.Services
{
    public static class MyArrayExtensions
    {
        public static IEnumerable<IEnumerable<T>> Split<T>(
            this T[] array,
            int size
        ) {
            for (var i = 0; i < (float)array.Length / size; i++) {
                yield return array.Skip(i * size).Take(size);
            }
        }
    }
}
