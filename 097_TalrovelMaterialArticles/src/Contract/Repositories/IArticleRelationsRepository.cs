/*
 * Successor and predecessor links of an article, plus the whole successor relation as a mutable
 * dictionary of link sets, which relies on ArticleLink's value equality for keys and set members.
 */
using Talrovel.Material.Articles.Contract.Model;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;

namespace Talrovel.Material.Articles.Contract.Repositories
{
	public interface IArticleRelationsRepository
	{
		ArticleLink[] GetSuccessorsArticleLinks(ArticleLink articleLink);
		ArticleLink[] GetPredecessorsArticleLinks(ArticleLink articleLink);
		Dictionary<ArticleLink, HashSet<ArticleLink>> SuccessorsArticleLinkRelations { get; }
	}
}
