using Talrovel.Common.Domaintypes;

namespace Talrovel.KTS.Material.Contracts
{
    public class ProductId
    {
        public double Anzahl { get; set; }
        public DatanormLink DatanormLink { get; set; }
    }
}
