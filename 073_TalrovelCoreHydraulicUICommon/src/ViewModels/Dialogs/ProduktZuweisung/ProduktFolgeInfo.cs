/*
 * Pairs a product series with its display name and the articles offered in it, and the debugger
 * shows the name and series Id.
 */
using Talrovel.Material.ProductSeries.Contracts;
using System.Collections.Generic;
using System.Diagnostics;

namespace Talrovel.Core.Hydraulic.UI.Common.ViewModels.Dialogs.ProduktZuweisung
{
    [DebuggerDisplay("{Name}, Id='{Produktfolge.Id}'")]
    internal class ProduktFolgeInfo
    {
        public required IProduktfolge Produktfolge { get; set; }

        public required string Name { get; set; }

        /// <summary>
        /// Starts as an empty list, so readers get an empty sequence unless the property is set,
        /// even to null.
        /// </summary>
        public IEnumerable<ProduktFolgeArtikel>? AvailableProduktfolgenArtikel { get; set; } = new List<ProduktFolgeArtikel>();
    }
}
