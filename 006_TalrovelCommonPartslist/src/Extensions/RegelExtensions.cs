/*
 * Turns an accessory rule into parts-list items, one Stück per accessory article the rule
 * enumerates. Each quantity is scaled by the factor and rounded by that article's own setting.
 */
using System.Linq;
using Talrovel.Common.Partslist.Model;
using Talrovel.Material.Articles.Model.Accessories;
using Talrovel.Material.Articles.Utils;
using Talrovel.Common.Domaintypes;

namespace Talrovel.Common.Partslist.Extensions
{
    public static class RegelExtensions
    {
        public static Stück[] CreateZubehörStücke(this AccessoryRule regel, decimal factor)
        {
            // Only the description, the article link and the quantity are set. All other fields
            // keep the Stück constructor's defaults.
            return regel
                .EnumerateAccessoryArticles()
                .Select(article => new Stück
                {
                    ArtikelBezeichnung = article.Description,
                    DatanormLink = new DatanormLink(article.ArticleLink.ManufacturerId, article.ArticleLink.ArticleNumber),
                    // der 'factor' gibt pro (evtl. runder) Menge des Hauptbauteils die Anzahl (die ebenfalls gerundet wird) des jeweiligen Zubehör-artikels an.
                    Menge = Round(factor, article)
                })
                .ToArray();
        }

        /// <summary>
        /// The quantity is the article's Count times the factor, rounded by MathUtils.Round using
        /// the article's Round setting. For example, a count of 2 and a factor of 3.5 give 7 before
        /// rounding. The result is cast to double because Stück.Menge is a double.
        /// </summary>
        private static double Round(decimal factor, AccessoryArticle article)
        {
            decimal unRounded = article.Count * factor;
            return (double)MathUtils.Round(unRounded, article.Round);
        }
    }
}
