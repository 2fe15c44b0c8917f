/*
 * A product of the ralmeria service (manufacturer id and article number) with the quantity a
 * project needs of it.
 */
namespace Talrovel.ralmeria.Export.Contracts
{
    public class ProductLink
    {
        public string ManufacturerId { get; }

        public string ArticleNumber { get; }

        public double Count { get; }

        public ProductLink(string manufacturerId, string articleNumber, double count)
        {
            ManufacturerId = manufacturerId;
            ArticleNumber = articleNumber;
            Count = count;
        }

        public override string ToString()
        {
            return ManufacturerId + " " + ArticleNumber;
        }
    }
}
