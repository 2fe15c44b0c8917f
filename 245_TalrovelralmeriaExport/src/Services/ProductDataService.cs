/*
 * Asks the ralmeria service for the products of a project's product links, in one call for all
 * links, and hands each back with the quantity of its link. The backend address is
 * ConfigurationSettings.BackEndUrl.
 */
using System.Collections.Generic;
using System.Linq;
using Talrovel.ralmeria.Export.Contracts;
using Talrovel.ralmeria.wrapper.Api;
using Talrovel.ralmeria.wrapper.Model;

namespace Talrovel.ralmeria.Export.Services
{
    public class ProductDataService
    {
        private readonly string _localeId;

        public ProductDataService(string localeId = "de")
        {
            _localeId = localeId;
        }

        /// <summary>
        /// The products of the links, in the order of the links. With stopIfNotFound false a link
        /// that the assortment does not hold gives null in its place; with true the call fails
        /// with an ApiException.
        /// </summary>
        public IEnumerable<ProductData> GetSortedProducts(IEnumerable<ProductLink> productLinks, string assortmentId, bool stopIfNotFound, string clientName, string clientVersion)
        {
            var links = productLinks.ToArray();
            if (links.Length == 0)
            {
                return new ProductData[0];
            }

            var backend = ConfigurationSettings.BackEndUrl;
            var articles = new ArticleApi(backend).ApiV10ArticleArticlesByLinksPost(
                returnNullIfNotFound: stopIfNotFound,
                assortmentId: assortmentId,
                localeId: _localeId,
                articleLink: links.Select(l => new ArticleLink(l.ManufacturerId, l.ArticleNumber)).ToList());

            return links.Select((link, i) => ToProductData(link, articles[i], backend)).ToArray();
        }

        private static ProductData ToProductData(ProductLink link, Article article, string backend)
        {
            if (article == null)
            {
                return null;
            }
            return new ProductData(
                link,
                article.ShortText1,
                article.ShortText2,
                (article.FileReferences ?? new List<FileReference>())
                    .Select(f => new DocumentReference(f.ReferenceType?.ToString(), f.RelativePath, f.Description))
                    .ToArray(),
                article.ImageSource,
                backend.TrimEnd('/') + "/api/v1.0/data/" + link.ManufacturerId + "/logo/logo.png");
        }
    }
}
