/*
 * Yields the enabled products of a product series, in their stored order, and their Datanorm
 * links.
 */
using System.Collections.Generic;
using System.Linq;
using Talrovel.Common.Domaintypes;
using Talrovel.Material.ProductSeries.Contracts;

namespace Talrovel.Core.Hydraulic.Services.Extensions
{
    public static class ProduktfolgeExtensions
    {
        /// <summary>
        /// Projects each enabled product to its Datanorm link, lazily and in the same order.
        /// </summary>
        public static IEnumerable<DatanormLink> CreateOrderedDatanormLinks(this IProduktfolge produktfolge)
        {
            return OrderedProducts(produktfolge).Select(p => p.DatanormLink);
        }

        public static IEnumerable<IProduktfolgeItem> OrderedProducts(this IProduktfolge produktfolge)
        {
            // A null series yields null, not an empty sequence, so callers must check before
            // enumerating.
            if (produktfolge == null)
                return null;
            return produktfolge.Produkte.Where(p => p.IsEnabled);
        }
    }
}
