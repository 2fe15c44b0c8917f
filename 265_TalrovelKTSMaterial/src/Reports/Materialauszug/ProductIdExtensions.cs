/*
 * Turns a ProductId into a parts-list Stück that carries the product's DatanormLink and quantity,
 * and fills it with article data looked up in the material repository.
 */
using Talrovel.Common.Partslist.Extensions;
using Talrovel.Common.Partslist.Model;
using Talrovel.Core.Material.Contracts;
using Talrovel.Core.Material.Extensions;
using Talrovel.KTS.Material.Contracts;
using Talrovel.Material.Articles.Extensions;

namespace Talrovel.KTS.Material.Reports.Materialauszug
{
    public static class ProductIdExtensions
    {
        public static Stück ErzeugeStückMitArtikelDaten(this ProductId productId, IMaterialRepository materialRepository)
        {
            var material = materialRepository.TryGetArticle(productId.DatanormLink.ToArticleLink());
            var stueck = new Stück
            {
                DatanormLink = productId.DatanormLink,
                Menge = productId.Anzahl,
            };
            // If no article is found, SetArtikelDaten gets a null material, and any null along the
            // price-history chain makes the price 0.
            stueck.SetArtikelDaten(material, material?.PriceHistory?.ToReadOnlyDictionary()?.TryGetPrice() ?? 0);
            return stueck;
        }
    }
}
