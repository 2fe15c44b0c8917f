/*
 * Looks up the accessory rules that apply to one parts-list piece.
 */
using System.Collections.Generic;
using Talrovel.Common.Partslist.Model;
using Talrovel.Material.Articles.Model.Accessories;

namespace Talrovel.Common.Partslist.Services.Zubehör
{
    public interface IRegelRepository
    {
        IEnumerable<AccessoryRule> GetRules(Stück stück);
    }
}
