/*
 * Serialized form of one .productseries file, holding the data copied into the model Produktfolge
 * plus the group entries that only this layer keeps.
 */
using System.Collections.Generic;

namespace Talrovel.Material.ProductSeries.Model.Produktfolgen.Persistence
{
    // In der Persistence-Schicht gibt es keine gemeinsame Liste von Produktfolgen mehr
    // Die Produktfolgen sind a priori mehrfach vorhanden
    public class Produktfolge
    {
        public string Id { get; set; }
        public string Name { get; set; }
        public string Derivate { get; set; }
        /// <summary>
        /// One entry per group the file belongs to; Load adds the Produktfolge to each listed
        /// group.
        /// </summary>
        public List<ProdukfolgenInfo> ProduktfolgenInfos { get; set; } = new List<ProdukfolgenInfo>();
        public List<ProduktfolgeItem> Produkte { get; set; } = new List<ProduktfolgeItem>();

        public override string ToString()
        {
            return Name;
        }
    }
}
