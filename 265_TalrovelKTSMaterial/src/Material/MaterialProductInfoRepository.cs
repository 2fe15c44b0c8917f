/*
 * Looks up product texts and price in the material article repository. It converts the Datanorm
 * link into an article link and uses the first article returned.
 */
using System.Linq;
using Talrovel.Common.Domaintypes;
using Talrovel.KTS.Material.ArticleInfo;
using Talrovel.Material.Articles.Contract.Model;
using Talrovel.Material.Articles.Contract.Repositories;
using Talrovel.Material.Articles.Extensions;

namespace Talrovel.KTS.Material.Material
{
    public class MaterialProductInfoRepository : IProductInfoRepository
    {
        private readonly IArticlesRepository _articlesRepository;

        public MaterialProductInfoRepository(IArticlesRepository articlesRepository)
        {
            _articlesRepository = articlesRepository;
        }

        public ProductInfo GetProductText(DatanormLink datanormLink, string localeId, bool isImportantInfo = true)
        {
            var articleLink = new ArticleLink(datanormLink.HerstellerId, datanormLink.ArtikelId);
            // FirstOrDefault yields null when no article matches. The null-conditional accesses
            // below then produce null texts and a price of 0 rather than an exception.
            var acProduct = _articlesRepository.GetArticles(new[] { articleLink }).FirstOrDefault();
            var productInfo = new ProductInfo(
                acProduct?.ShortText1,
                acProduct?.ShortText2,
                acProduct?.PriceHistory?.ToReadOnlyDictionary()?.TryGetPrice() ?? 0,
                acProduct?.LongText
            );
            return productInfo;
        }
    }
}
