/*
 * Editable model of one Produktfolge with its id, name, Derivate and items, exposed read-only
 * through IProduktfolge; ToString shows the name.
 */
using System.Collections.Generic;
using Talrovel.Material.ProductSeries.Contracts;

namespace Talrovel.Material.ProductSeries.Model.Produktfolgen
{

    public class Produktfolge : IProduktfolge
    {
        public string Id { get; set; }

        public string Name { get; set; }

        public string Derivate { get; set; }

        public List<ProduktfolgeItem> Produkte { get; set; } = new List<ProduktfolgeItem>();

        IEnumerable<IProduktfolgeItem> IProduktfolge.Produkte => Produkte;

        public override string ToString()
        {
            return Name;
        }

        /// <summary>
        /// Only ProduktfolgeItem instances match; the as cast turns any other IProduktfolgeItem
        /// into null, which is then removed or added as null.
        /// </summary>
        public void Remove(IProduktfolgeItem produktfolgeItem)
        {
            Produkte.Remove(produktfolgeItem as ProduktfolgeItem);
        }

        public void Add(IProduktfolgeItem produktfolgeItem)
        {
            Produkte.Add(produktfolgeItem as ProduktfolgeItem);
        }

    }


    
}
