/*
 * Sums Fluidstrom sequences by folding them with the + operator. Aggregate throws on an empty
 * sequence, and mixed fluids throw from the operator.
 */
using System.Collections.Generic;
using System.Linq;

namespace Talrovel.Common.Physics.Hydraulics
{
    public static class WasserstromExtensions
    {
        public static Fluidstrom Sum(this IEnumerable<Fluidstrom> wasserströme) => wasserströme.Aggregate((x, y) => x + y);

        public static Fluidstrom Sum<T>(this IEnumerable<T> source, System.Func<T, Fluidstrom> selector) => source.Select(selector).Aggregate((x, y) => x + y);
    }
}
