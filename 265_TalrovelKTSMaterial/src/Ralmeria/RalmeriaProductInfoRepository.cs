/*
 * Fetches product texts and price from a remote article API and caches each result per Datanorm
 * link and locale for the lifetime of the instance. The first call for a key performs the request,
 * and later calls return the cached ProductInfo. After an API error a blank placeholder is cached,
 * so that lookup is not retried.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Talrovel.Common.Domaintypes;
using Talrovel.KTS.Material.ArticleInfo;
using Talrovel.ralmeria.wrapper.Api;
using Talrovel.ralmeria.wrapper.Client;

namespace Talrovel.KTS.Material.Ralmeria
{
    public class RalmeriaProductInfoRepository : IProductInfoRepository
    {
        private readonly ArticleApi _acArticleApi;
        /// <summary>
        /// Tuple keys compare both items by value, so cache hits depend on how DatanormLink defines
        /// equality.
        /// </summary>
        private readonly Dictionary<Tuple<DatanormLink, string>, ProductInfo> _productInfos = new Dictionary<Tuple<DatanormLink, string>, ProductInfo>();

        public RalmeriaProductInfoRepository(string ralmeriaBackendUrl)
        {
            _acArticleApi = new ArticleApi(ralmeriaBackendUrl);
        }

        public ProductInfo GetProductText(DatanormLink datanormLink, string localeId, bool isImportantInfo = true)
        {
            var normLinkAndLanguage = new Tuple<DatanormLink, string>(datanormLink, localeId);
            if (!_productInfos.ContainsKey(normLinkAndLanguage))
            {
                try
                {
                    var ralmeriaProduct = _acArticleApi.ApiV10ArticleArticleGet(datanormLink.HerstellerId, datanormLink.ArtikelId, null, localeId);
                    // The price is the first price-history entry's value. A missing history or
                    // missing values collection gives 0.
                    var productInfo = new ProductInfo(
                        ralmeriaProduct.ShortText1,
                        ralmeriaProduct.ShortText2,
                        (decimal)(ralmeriaProduct.PriceHistory?.Values?.FirstOrDefault().Value).GetValueOrDefault(),
                        ralmeriaProduct.LongText
                    );
                    _productInfos.Add(normLinkAndLanguage, productInfo);
                }
                catch (ApiException e)
                {
                    // isImportantInfo only controls the console message; the placeholder is cached
                    // either way. Only ApiException is caught, so any other exception propagates
                    // and nothing is cached for the key.
                    if (isImportantInfo)
                    {
                        Console.WriteLine($"Error while get article with datanorm: {datanormLink}. Exception: {e.Message}");
                    }

                    _productInfos.Add(normLinkAndLanguage, new ProductInfo("", "", 0, ""));
                }
            }

            return _productInfos[normLinkAndLanguage];
        }
    }
}
