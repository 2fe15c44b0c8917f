using System;
using System.Linq;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Core.Hydraulic.Services.RohrFolgen;
using Talrovel.Core.Hydraulic.Teilstrecken;

namespace Talrovel.Core.Hydraulic.Heizung.Rohrfolgen
{
    /// <summary>
    /// Heating pipe sequence provider. Symbol ids are the base's type-and-medium ids; a group
    /// holds pipes when its id is such an id of a heating section type.
    /// </summary>
    public class HeizungsRohrfolgeProvider : RohrfolgeProvider
    {
        protected override bool IsRohrFolgeSymbolId(string symbolId)
        {
            return TeilstreckenTyp.HeizungsTeilstreckenTypen.Any(typ =>
                Enum.GetValues(typeof(Medium)).Cast<Medium>().Any(medium => GetSymbolId(typ, medium) == symbolId));
        }
    }
}
