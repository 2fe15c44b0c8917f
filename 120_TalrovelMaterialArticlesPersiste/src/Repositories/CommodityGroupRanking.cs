/*
 * Ranks article links by where they first appear in the commodity groups of an ordered list of
 * manufacturers, lower meaning earlier. The constructor flattens each manufacturer's main groups,
 * subgroups and article ids in order and numbers them from zero. GetRank returns that number, or a
 * value near int.MaxValue for links not listed.
 */
namespace Talrovel.Material.Articles.Persistence.Repositories
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using Contract.Model;
    using Contract.Repositories;

    public class CommodityGroupRanking : IArticleRanking
    {
        private readonly string[] _manufacturerIds;
        private readonly Dictionary<ArticleLink, int> _articleLinks;

        public CommodityGroupRanking(string[] manufacturerIds, ICommodityGroupRepository commodityGroupRepository)
        {
            _manufacturerIds = manufacturerIds;
            var articleLinks =
                manufacturerIds.SelectMany(
                    manufacturerId => 
                        commodityGroupRepository.GetCommodityGroups(manufacturerId)
                            .SelectMany(g => g.SubCommodityGroups)
                            .SelectMany(sg => sg.ArticleIds)
                            .Select(x => new ArticleLink(manufacturerId, x)))
                    .ToArray();

            _articleLinks = new Dictionary<ArticleLink, int>();
            for (int i = 0; i < articleLinks.Length; i++)
            {
                // Dictionary.Add throws on a key already present, so a link that occurs twice
                // stops construction.
                _articleLinks.Add(articleLinks[i], i);
            }
        }

        public int GetRank(ArticleLink link)
        {
            int rank;
            if (_articleLinks.TryGetValue(link, out rank))
            {
                return rank;
            }

            var manufacturerIndex = Array.IndexOf(_manufacturerIds, link.ManufacturerId);
            if (manufacturerIndex != -1)
            {
                // Unlisted articles of a known manufacturer sort after every listed one but keep
                // manufacturer order: with three manufacturers, index 0 gives MaxValue-3 and index
                // 2 gives MaxValue-1.
                return int.MaxValue - (_manufacturerIds.Length - manufacturerIndex);
            }

            // Unknown manufacturers, compared by exact string, sort last of all.
            return int.MaxValue;
        }
    }
}
