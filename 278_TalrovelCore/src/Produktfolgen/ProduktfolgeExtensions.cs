using System.Collections.Generic;
using System.Linq;
using Talrovel.Common.Domaintypes;
using Talrovel.Material.ProductSeries.Contracts;

namespace Talrovel.Core.Produktfolgen
{
    public static class ProduktfolgeExtensions
    {
        /// <summary>
        ///     Erstellt eine Liste von DatanormLinks, die der Reihenfolge der aktivierten Produkte der Produktfolge entsprechen
        /// </summary>
        /// <param name="produktfolge">Zu verwendende Produktfolge</param>
        /// <returns>Geordnete Liste der DatanormLinks. Wird NULL, wenn die Produktfolge NULL ist</returns>
        public static IEnumerable<DatanormLink> CreateOrderedDatanormLinks(this IProduktfolge produktfolge)
        {
            // Order follows the enabled products; a null sequence yields null rather than an empty
            // list.
            return OrderedProducts(produktfolge)?.Select(p => p.DatanormLink);
        }

        /// <summary>
        ///     Filtert die Produktfolge nach Produkten, die aktiviert sind
        /// </summary>
        /// <param name="produktfolge">Zu filternde Produktfolge</param>
        /// <returns>Gefilterte Produktliste. Wird NULL, wenn die Produktfolge NULL ist</returns>
        public static IEnumerable<IProduktfolgeItem> OrderedProducts(this IProduktfolge produktfolge)
        {
            // Null is passed through so callers can tell a missing sequence from one with no
            // enabled products.
            if (produktfolge == null)
                return null;
            // Deferred query: enabled flags are read on enumeration, not at this call.
            return produktfolge.Produkte.Where(p => p.IsEnabled);
        }
    }
}
