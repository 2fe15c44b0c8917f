/*
 * Binds a product-info repository to one language, so callers ask for product texts by
 * DatanormLink and importance flag alone.
 */
using Talrovel.Common.Domaintypes;
using Talrovel.KTS.Material.ArticleInfo;

namespace Talrovel.KTS.Material
{
    public class LanguageProductInfo
    {
        public LanguageProductInfo(IProductInfoRepository productInfoRepository, string languageId)
        {
            LanguageId = languageId;
            _productInfoRepository = productInfoRepository;
        }

        public string LanguageId { get; }

        private readonly IProductInfoRepository _productInfoRepository;

        /// <summary>
        /// Passes the call to the repository and adds the stored LanguageId.
        /// </summary>
        public ProductInfo GetProductInfo(DatanormLink datanormLink, bool isImportantInfo)
        {
            return _productInfoRepository.GetProductText(datanormLink, LanguageId, isImportantInfo);
        }
    }
}
