/*
 * Maps each connection of a product, in order, to an Anschluss holding its minimal connection
 * diameter in millimetres, cast to int so any fractional part is dropped.
 */
using System.Linq;
using Talrovel.Material.ComponentData.Contracts.Components;
using Talrovel.Material.TechnicalData;

namespace Talrovel.Material.ComponentData.Converters
{
    internal static class ProduktExtensions
    {
        public static Anschluss[] GetAnschlüsse(this IProduktMitAnschlüssen produkt)
        {
            return produkt.Anschlüsse
                .Select(
                    a => new Anschluss((int)a.MinimalerVerbindungsdurchmesserInMillimeter))
                .ToArray();
        }
    }
}
