/*
 * SparePartLink wraps an ArticleLink built from its two parts, so a null part throws as in
 * ArticleLink; SparePartInfo pairs such a link with a position string.
 */
using Talrovel.Common.Utilities.Attributes;
using Talrovel.Material.Articles.Utils;
using System.Diagnostics.CodeAnalysis;
using Talrovel.Common.Utilities;
using Talrovel.Material.Articles.Contract.Model;
using Newtonsoft.Json;
using System.Text.Json.Serialization;

namespace Talrovel.Material.Articles.Contract.Repositories
{
	public class SparePartLink : StrongType<ArticleLink>
	{
		public SparePartLink(string manufacturerId, string articleNumber) : base(new ArticleLink(manufacturerId, articleNumber))
		{
		}
	}

	[SuppressMessage("ReSharper", "ClassNeverInstantiated.Global")]
	public class SparePartInfo
	{
		public SparePartLink   SparePartLink { get; }
		public string            Position       { get; }
		/// <summary>
		/// Neither argument is checked, so both properties may hold null.
		/// </summary>
		public SparePartInfo(SparePartLink sparePartLink, string position)
		{
			SparePartLink = sparePartLink;
			Position      = position;
		}
	}
}
