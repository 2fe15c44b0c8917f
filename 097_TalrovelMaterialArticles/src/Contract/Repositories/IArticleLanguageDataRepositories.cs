/*
 * Looks up, for one language id, a map from article link to that article's language data.
 */
using Talrovel.Material.Articles.Model;
using System.Collections.Generic;
using Talrovel.Material.Articles.Contract.Model;

namespace Talrovel.Material.Articles.Contract.Repositories
{
    public interface IArticleLanguageDataRepositories
    {
        IDictionary<ArticleLink, ArticleLanguageData> TryGetLanguageData(LanguageId languageId);
    }
}
