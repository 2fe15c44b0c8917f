/*
 * Read-only view of one item, implemented by ProduktfolgeItem, which also carries Derivate and
 * whose IsEnabled starts true.
 */
using Talrovel.Common.Domaintypes;

namespace Talrovel.Material.ProductSeries.Contracts
{
    // temporäres Produktfolgeitem wird nur zum Übergeben zwischen Viewmodel und Manager verwandt
    public interface IProduktfolgeItem
    {
        DatanormLink DatanormLink { get; }
        string Bemerkung { get; }

        bool IsEnabled { get; }
    }
}
