/*
 * A main commodity group with an id, a description and its sub-groups, forming a two-level
 * hierarchy whose lower level lists article ids.
 */
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using Talrovel.Material.Articles.Utils;

namespace Talrovel.Material.Articles.Contract
{
	public interface IMainCommodityGroup
	{
		string                         Id                    { get; }
		string                         Description           { get; }
		IEnumerable<ICommodityGroup>   SubCommodityGroups    { get; }
	}
}
