/*
 * One product entry of a Produktfolge, linked by DatanormLink, with a remark and an enabled flag
 * that starts true.
 */
using Talrovel.Common.Domaintypes;
using Talrovel.Material.ProductSeries.Contracts;

namespace Talrovel.Material.ProductSeries.Model.Produktfolgen
{
    public class ProduktfolgeItem : IProduktfolgeItem
    {
        public DatanormLink DatanormLink { get; set; }
        public string Bemerkung { get; set; }
        public bool IsEnabled { get; set; } = true;

        public string Derivate { get; set; }
    }
}
