using System.Collections.Generic;
using Talrovel.Common.Partslist.Services.Gruppierung.Model;

namespace Talrovel.Common.Partslist.Services.Gruppierung
{
    /// <summary>
    /// Liefert einen Produktgruppenbaum und die Zuordnung der Artikel zu seinen Knoten.
    /// </summary>
    public interface IGliederungsRepository
    {
        string Displayname { get; }

        IEnumerable<ProductGroup> ProductGroups { get; }

        IEnumerable<ProductGroupItem> ProductGroupItems { get; }
    }
}
