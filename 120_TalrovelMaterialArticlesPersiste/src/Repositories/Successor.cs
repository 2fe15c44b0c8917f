/*
 * Mutable pair of an article link and the link of the article that succeeds it.
 */
using Talrovel.Material.Articles.Contract.Model;

namespace Talrovel.Material.Articles.Persistence.Repositories
{
    public class Successor
    {
        public ArticleLink ArtikelLink { get; set; } = default!;
        public ArticleLink FolgeArtikelLink { get; set; } = default!;
    }
}
