/*
 * Holds one language's texts for an article, together with the language to fall back on, as
 * immutable values set once through the constructor. Only the discount group is normalised; every
 * other text is stored exactly as passed, so empty strings and nulls both survive.
 */
using Talrovel.Material.Articles.Contract.Model;

namespace Talrovel.Material.Articles.Model
{
    public class ArticleLanguageData
    {
        public ArticleLanguageData(
            string shortText1, string shortText2, string longText, string dimensionText, string mainCommodityGroupText, string commodityGroupText, string discountGroup,
            LanguageId fallbackLanguageId)
        {
            ShortText1 = shortText1;
            ShortText2 = shortText2;
            LongText = longText;
            DimensionText = dimensionText;
            MainCommodityGroupText = mainCommodityGroupText;
            CommodityGroupText = commodityGroupText;
            // Blank discount groups become null, so "" and "   " both read back as null and
            // callers need to test only for null.
            DiscountGroup = string.IsNullOrWhiteSpace(discountGroup)?null:discountGroup;
            FallbackLanguageId = fallbackLanguageId;
        }

        public string ShortText1 { get; }
        public string ShortText2 { get; }
        public string LongText { get; }
        public string DimensionText { get; }
        public string MainCommodityGroupText { get; }
        public string CommodityGroupText { get; }
        public string DiscountGroup { get; }
        public LanguageId FallbackLanguageId { get; }
    }
}
