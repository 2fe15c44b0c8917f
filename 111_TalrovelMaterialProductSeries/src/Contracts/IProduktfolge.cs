/*
 * Read-only view of a Produktfolge; the model Produktfolge implements it and exposes its item list
 * as IProduktfolgeItem.
 */
using System.Collections.Generic;

namespace Talrovel.Material.ProductSeries.Contracts
{
    // temporäre Produktfolge wird nur zum Übergeben zwischen Viewmodel und Manager verwandt
    public interface IProduktfolge
    {
        string Name { get; }

        IEnumerable<IProduktfolgeItem> Produkte { get; }
        
        string Id { get; }
        string Derivate { get; }
    }
}
