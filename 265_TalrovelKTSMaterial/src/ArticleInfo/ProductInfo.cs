/*
 * Immutable carrier for an article's two short texts, long text and price, all set once through
 * the constructor and readable only afterwards.
 */
namespace Talrovel.KTS.Material.ArticleInfo
{
    public class ProductInfo
    {
        public ProductInfo(string shortText1, string shortText2, decimal price, string longText)
        {
            ShortText1 = shortText1;
            ShortText2 = shortText2;
            Price = price;
            LongText = longText;
        }

        public decimal Price { get; }

        public string ShortText1 { get; }

        public string ShortText2 { get; }

        public string LongText { get; }
    }
}
