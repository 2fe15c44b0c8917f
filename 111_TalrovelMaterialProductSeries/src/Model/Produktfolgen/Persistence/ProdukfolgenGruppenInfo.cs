/*
 * One entry of the group info file: a group id with its sort Order and Displayname.
 */
namespace Talrovel.Material.ProductSeries.Model.Produktfolgen.Persistence
{
    public class ProdukfolgenGruppenInfo
    {
        public string ProduktfolgenGruppenId { get; set; }
        public int Order { get; set; }
        public string Displayname { get; set; }
    }
}
