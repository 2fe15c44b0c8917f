/*
 * Immutable entry of an accessory rule: which article, its kind and description, how many pieces
 * and which rounding to apply. AccessoryRule merges entries whose link and rounding match by
 * adding their counts.
 */
using Talrovel.Material.Articles.Contract.Model;

namespace Talrovel.Material.Articles.Model.Accessories
{
    public class AccessoryArticle
    {
        public ArticleLink ArticleLink { get; }
        public ArticleKind Kind { get; }
        public string Description { get; }
        public decimal Count { get; }
        public RoundingType Round { get; }

        public AccessoryArticle(
            ArticleLink articleLink,
            ArticleKind kind,
            string description,
            decimal count,
            RoundingType roundingType)
        {
            ArticleLink = articleLink;
            Kind = kind;
            Description = description;
            Count = count;
            Round = roundingType;
        }
    }
}
