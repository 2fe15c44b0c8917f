/*
 * Spare part lookups in both directions: the spare parts of an article, the articles using a given
 * spare part, and all spare parts by article link.
 */
using Talrovel.Material.Articles.Contract.Model;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;

namespace Talrovel.Material.Articles.Contract.Repositories
{
    public interface ISparePartsRepository
    {
        IDictionary<ArticleLink, SparePartInfo[]> AllSpareParts { get; }
        SparePartInfo[] GetSpareParts(ArticleLink articleLink);
        ArticleLink[] GetArticlesHavingArticleAsSparePart(SparePartLink sparePartLink);
    }
}
