using Talrovel.Common.Domaintypes;

namespace Talrovel.KTS.Material.Contracts
{
    public class ProductId
    {
        public double Anzahl { get; set; }
        public DatanormLink DatanormLink { get; set; }

        // The KTS tables (columns Hersteller, ArtikelNr) and the placement rules name a product by these two parts of its DatanormLink.
        public string Hersteller { get => DatanormLink?.HerstellerId; set => DatanormLink = new DatanormLink(value, DatanormLink?.ArtikelId ?? string.Empty); }
        public string ArtikelNr { get => DatanormLink?.ArtikelId; set => DatanormLink = new DatanormLink(DatanormLink?.HerstellerId ?? string.Empty, value); }
    }
}
