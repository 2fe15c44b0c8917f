/*
 * Sums volumes the way Talrovel.Common.Domaintypes sums Volumenstrom and DruckVerlust
 * (Volumenstrom.Sum, DruckVerlust.Sum); LorrivanSimulation sums section and step volumes with it.
 * Its place is beside Volumen in Talrovel.Common.Domaintypes (part 164).
 */
using System;
using System.Collections.Generic;
using Talrovel.Common.Domaintypes.Geometrie;

namespace Talrovel.Lorrivan.Simulation
{
    internal static class VolumenExtensions
    {
        public static Volumen Sum<TSource>(this IEnumerable<TSource> source, Func<TSource, Volumen> selector)
        {
            var sum = Volumen.Zero;
            foreach (var item in source)
                sum += selector(item);
            return sum;
        }
    }
}
