/*
 * Returns an integer rank for an article given by its link.
 */
using Talrovel.Material.Articles.Contract.Model;

namespace Talrovel.Material.Articles.Contract.Repositories
{
    public interface IArticleRanking
    {
        int GetRank(ArticleLink articleLink);
    }
}
