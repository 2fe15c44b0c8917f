/*
 * Sums of volumes, as LängeExtensions sums lengths: the drinking-water sizing adds up the contents of sections (079).
 */
using System;
using System.Linq;

namespace Talrovel.Common.Domaintypes.Geometrie
{
    public static class VolumenExtensions
    {
        public static Volumen Sum(this System.Collections.Generic.IEnumerable<Volumen> volumina)
            => volumina.Any() ? volumina.Aggregate((v1, v2) => v1 + v2) : Volumen.Zero;

        public static Volumen Sum<TSource>(this System.Collections.Generic.IEnumerable<TSource> source, Func<TSource, Volumen> selector)
            => source.Select(selector).Sum();
    }
}
