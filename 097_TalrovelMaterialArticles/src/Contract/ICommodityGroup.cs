/*
 * A commodity group: an id, a description and the ids of the articles assigned to it.
 */
using System.Diagnostics.CodeAnalysis;
using Talrovel.Material.Articles.Utils;

namespace Talrovel.Material.Articles.Contract
{
	public interface ICommodityGroup
	{
		string    Id           { get; }
		string    Description  { get; }
		string[]  ArticleIds   { get; }
	}
}
