/*
 * Immutable commodity group with an id, a description and the ids of its articles; the article id
 * array is kept as passed, not copied.
 */
using Talrovel.Material.Articles.Contract;

namespace Talrovel.Material.Articles.Model
{
    public class CommodityGroup : ICommodityGroup
    {
        /// <inheritdoc />
        public string Id { get; }
        /// <inheritdoc />
        public string Description { get; }
        /// <inheritdoc />
        public string[] ArticleIds { get; }

        public CommodityGroup(string id, string description, string[] articleIds)
        {
            Id = id;
            Description = description;
            ArticleIds = articleIds;
        }
    }
}
