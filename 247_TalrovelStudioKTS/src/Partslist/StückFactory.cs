/*
 * Builds one parts-list item from a computed product. The link and quantity come from the
 * ProductId, and its dynamic properties are copied over. Article data and a price are then added
 * from the articles repository.
 */
using Talrovel.Common.Partslist.Extensions;
using Talrovel.Common.Partslist.Model;
using Talrovel.KTS.Exports;
using Talrovel.Material.Articles.Contract.Repositories;
using Talrovel.Material.Articles.Extensions;

namespace Talrovel.Studio.KTS.Partslist
{
    internal class StückFactory
    {
        private readonly MaterialArticleRepository _materialArticleRepository;

        public StückFactory(IArticlesRepository articlesRepository)
        {
            _materialArticleRepository = new MaterialArticleRepository(articlesRepository);
        }

        public Stück ErzeugeStückMitArtikelDaten(ProductId productId)
        {
            var article = _materialArticleRepository.GetArticle(productId.DatanormLink);

            var element = new Stück
            {
                DatanormLink = productId.DatanormLink,
                Menge = productId.Anzahl
            };
            foreach (var property in productId.DynamicProperties)
            {
                element.SetProperty(property.Key, property.Value);
            }
            // If no article is found, or it has no price history or no price, the item gets a null
            // article and a price of 0.
            element.SetArtikelDaten(article, article?.PriceHistory?.ToReadOnlyDictionary()?.TryGetPrice() ?? default(decimal));

            return element;
        }
    }
}
