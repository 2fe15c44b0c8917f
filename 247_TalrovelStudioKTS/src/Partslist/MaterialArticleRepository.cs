/*
 * Finds the article for a DatanormLink. It turns the link's manufacturer and article ids into an
 * ArticleLink. It returns the first article in the repository with an equal link, or null when
 * none matches.
 */
using System.Linq;
using Talrovel.Common.Domaintypes;
using Talrovel.Material.Articles.Contract;
using Talrovel.Material.Articles.Contract.Model;
using Talrovel.Material.Articles.Contract.Repositories;

namespace Talrovel.Studio.KTS.Partslist
{
    internal class MaterialArticleRepository
    {
        public IArticlesRepository ArticlesRepository { get; }

        public MaterialArticleRepository(IArticlesRepository articlesRepository)
        {
            ArticlesRepository = articlesRepository;
        }

        public IArticle GetArticle(DatanormLink datanormLink)
        {
            var articleLink = new ArticleLink(datanormLink.HerstellerId, datanormLink.ArtikelId);
            return ArticlesRepository
                .GetArticles(a => a.ArticleLink.Equals(articleLink))
                .FirstOrDefault();
        }
    }
}
