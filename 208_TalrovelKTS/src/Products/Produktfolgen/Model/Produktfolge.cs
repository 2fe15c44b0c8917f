/*
 * The KTS excerpt of a product series, as written to and read from *.productseries files: its id,
 * name, the group it belongs to, its place within that group and the Datanorm links of its products.
 */
using System.Collections.Generic;
using Talrovel.Common.Domaintypes;

namespace Talrovel.KTS.Products.Produktfolgen.Model
{
    public class Produktfolge
    {
        public string Id { get; set; }

        public string Name { get; set; }

        public string ProduktfolgenGruppenId { get; set; }

        public int Order { get; set; }

        public List<DatanormLink> Produkte { get; set; } = new List<DatanormLink>();

        public override string ToString()
        {
            return Name;
        }
    }
}
