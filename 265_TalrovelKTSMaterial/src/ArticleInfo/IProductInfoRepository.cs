/*
 * Contract for fetching an article's texts and price by Datanorm link and locale.
 */
using Talrovel.Common.Domaintypes;

namespace Talrovel.KTS.Material.ArticleInfo
{
    public interface IProductInfoRepository
    {
        ProductInfo GetProductText(DatanormLink datanormLink, string localeId, bool isImportantInfo = true);
    }
}
