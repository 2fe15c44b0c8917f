/*
 * Reads and replaces the main commodity groups of one manufacturer, identified by a plain id
 * string.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using Talrovel.Material.Articles.Utils;

namespace Talrovel.Material.Articles.Contract.Repositories
{
    public interface ICommodityGroupRepository
    {
        IMainCommodityGroup[] GetCommodityGroups(String manufacturerId);
		void UpdateCommodityGroups(String manufacturerId, IMainCommodityGroup[] mainCommodityGroups);
	}
}
