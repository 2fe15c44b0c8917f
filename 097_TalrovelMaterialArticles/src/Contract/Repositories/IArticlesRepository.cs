using Talrovel.Material.Articles.Contract.Model;
using System;
using System.Collections.Generic;

namespace Talrovel.Material.Articles.Contract.Repositories
{
	public interface IArticlesRepository
	{
		/// <summary>
		/// Filters all articles of the assortment.
		/// </summary>
		IEnumerable<IArticle> GetArticles(Predicate<IArticle> predicate);

		/// <summary>
		/// Returns only articles existing in this assortment.
		/// (Missing articles are NOT included in the result.)
		/// </summary>
		IEnumerable<IArticle> GetArticles(IEnumerable<ArticleLink> articleLinks); 
	}
}
