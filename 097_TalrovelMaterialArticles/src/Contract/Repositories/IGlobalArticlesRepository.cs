/*
 * Enumerates global articles matching a predicate, mirroring the predicate query of
 * IArticlesRepository.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;

namespace Talrovel.Material.Articles.Contract.Repositories
{
	public interface IGlobalArticlesRepository
    {
	    IEnumerable<IGlobalArticle> GetArticles(Predicate<IGlobalArticle> predicate);
    }
}
