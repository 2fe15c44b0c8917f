/*
 * Assigns one article (manufacturer id and article number) to a node of the product group tree.
 */
namespace Talrovel.Common.Partslist.Services.Gruppierung.Model
{
    public class ProductGroupItem
    {
        public string HerstellerId { get; set; }

        public string ArtikelId { get; set; }

        public virtual ProductGroup ProductGroup { get; set; }
    }
}
